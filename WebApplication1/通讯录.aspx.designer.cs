namespace WebApplication1
{
    public partial class 通讯录
    {
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.GridView gvwTel;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
