/*
 * Adds and deletes geyan records. Adding builds a MODEL.geyan from the two text boxes plus today's
 * date and hands it to BLL.geyan.insert. Deleting takes its key from the page URL, not from the
 * form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class GeyanCharge : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {

            BLL.geyan gy = new BLL.geyan();
            MODEL.geyan mgy = new MODEL.geyan();
            mgy.a_theme = geyanTheme.Text;
            mgy.a_content = geyanContent.Text;
            // ToShortDateString uses the server's current culture, so the stored date text takes
            // that culture's format.
            mgy.a_time = System.DateTime.Now.ToShortDateString();
            gy.insert(mgy);
            // The alert is written after insert returns, and insert's result is not examined.
            Response.Write("<script>alert('添加成功')</script>");
        }

        protected void btnDle_Click(object sender, EventArgs e)
        {
            // The record deleted is the one named by the id in the URL the page was opened with.
            // The two boxes are cleared afterwards, whatever delete did.
            string id = Request.QueryString["id"];
            BLL.geyan gy = new BLL.geyan();
            gy.delete(id);
            Response.Write("<script>alert('删除成功')</script>");
            geyanTheme.Text = "";
            geyanContent.Text = "";
        }
        }
}
