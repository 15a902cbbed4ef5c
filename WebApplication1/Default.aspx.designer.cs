namespace WebApplication1
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox Text_User;
        protected global::System.Web.UI.WebControls.TextBox Text_Pwd;
        protected global::System.Web.UI.WebControls.Button bton1;
    }
}
