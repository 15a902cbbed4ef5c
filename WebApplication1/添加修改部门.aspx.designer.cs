namespace WebApplication1
{
    public partial class 添加修改部门
    {
        protected global::System.Web.UI.WebControls.TextBox txtNum;
        protected global::System.Web.UI.WebControls.TextBox txtNam;
        protected global::System.Web.UI.WebControls.TextBox txtInfo;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
