/*
 * Deletes every news row whose chk_id box is checked, using the row's first cell text as the key
 * for BLL.news.delete, then rebinds GridView1.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class 新闻删除 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
          
        

        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            foreach (GridViewRow gv in GridView1.Rows)
            {
                Control ctl = gv.FindControl("chk_id");
                // The cast assumes every row contains a chk_id control; a row without one yields
                // null, and reading Checked throws.
                CheckBox check = (CheckBox)ctl;
                if (check.Checked == true)
                {

                    TableCellCollection tc = gv.Cells;
                    BLL.news nml=new BLL.news();
                    // Each checked row gets its own delete and alert, so a failure on one row does
                    // not stop the others.
                    if (nml.delete(tc[0].Text))
                    {
                        Response.Write("<script>alert('删除成功！')</script>");
                    }
                    else
                    {
                        Response.Write("<script>alert('删除失败！')</script>");

                    }

                }
               
            }
            // Rebinding reloads the grid from its data source after all the deletes.
            GridView1.DataBind();
        }
    }
}
