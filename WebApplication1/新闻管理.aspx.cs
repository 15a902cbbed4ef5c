/*
 * Adds a news item. The theme, content and picture text come from the boxes, the date is today's
 * short date, and the item goes to BLL.news.insert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace WebApplication1
{
    public partial class 新闻管理 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            BLL.news bllNews = new BLL.news();
            MODEL.news modelNews = new MODEL.news();
            modelNews.n_theme = txtTheme.Text;
            // The date text follows the server's current culture.
            modelNews.n_time = System.DateTime.Now.ToShortDateString();
            modelNews.n_content = txtContent.Text;
            modelNews.n_picture = txtPic.Text;
            // The success alert is written after insert returns, without checking any result.
            bllNews.insert(modelNews);
            Response.Write("<script>alert('添加成功')</script>");
        }

        protected void btnDle_Click(object sender, EventArgs e)
        {

        }

        protected void btnRet_Click(object sender, EventArgs e)
        {
            
        }
    }
}
