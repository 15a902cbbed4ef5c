namespace WebApplication1
{
    public partial class usermessage
    {
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.GridView gvwDep;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
