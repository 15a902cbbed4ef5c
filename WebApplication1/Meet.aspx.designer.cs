namespace WebApplication1
{
    public partial class Meet
    {
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.WebControls.RadioButton rdb_id1;
        protected global::System.Web.UI.WebControls.RadioButton rdb_id2;
        protected global::System.Web.UI.WebControls.Button btn;
    }
}
