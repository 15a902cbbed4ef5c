namespace WebApplication1
{
    public partial class 新闻管理
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtTheme;
        protected global::System.Web.UI.WebControls.TextBox txtContent;
        protected global::System.Web.UI.WebControls.TextBox txtPic;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
