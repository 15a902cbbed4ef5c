/*
 * Binds every row that bll.select returns for an empty filter to Repeater1 on every request,
 * postbacks included.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace WebApplication1
{
    public partial class 模板 : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            BLL.news bll = new BLL.news();

            System.Data.DataTable dt = bll.select("");

            this.Repeater1.DataSource = dt;
            this.Repeater1.DataBind();


        }
    }
}
