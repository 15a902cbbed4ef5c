namespace WebApplication1
{
    public partial class GeyanCharge
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox geyanTheme;
        protected global::System.Web.UI.WebControls.TextBox geyanContent;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnDle;
    }
}
