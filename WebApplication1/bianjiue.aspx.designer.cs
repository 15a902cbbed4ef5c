namespace WebApplication1
{
    public partial class bianjiue
    {
        protected global::System.Web.UI.WebControls.TextBox Textid;
        protected global::System.Web.UI.WebControls.TextBox Textname;
        protected global::System.Web.UI.WebControls.DropDownList usersex;
        protected global::System.Web.UI.WebControls.TextBox userbir;
        protected global::System.Web.UI.WebControls.Label label1;
        protected global::System.Web.UI.WebControls.TextBox userzhiwei;
        protected global::System.Web.UI.WebControls.TextBox userschool;
        protected global::System.Web.UI.WebControls.TextBox usertel;
        protected global::System.Web.UI.WebControls.Button btnLogin;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
