namespace WebApplication1
{
    public partial class cars
    {
        protected global::System.Web.UI.WebControls.DropDownList area;
        protected global::System.Web.UI.WebControls.TextBox Textid;
        protected global::System.Web.UI.WebControls.TextBox Textpp;
        protected global::System.Web.UI.WebControls.TextBox Textdr;
        protected global::System.Web.UI.WebControls.DropDownList zhuangtai;
        protected global::System.Web.UI.WebControls.Button btnLogin;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
