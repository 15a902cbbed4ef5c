namespace WebApplication1
{
    public partial class 添加修改通讯录
    {
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.TextBox txtMember;
        protected global::System.Web.UI.WebControls.TextBox txtDepart;
        protected global::System.Web.UI.WebControls.TextBox txtInfro;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
