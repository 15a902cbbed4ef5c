/*
 * Code-behind for a meeting grid. One button deletes every checked row through BLL.T_Meeting and
 * then rebinds the grid. Another button sends exactly one checked meeting on to a viewing page.
 * Both read a row's key from the text of its first cell, but they use different checkboxes: chk_id
 * for deleting and chk_id1 for viewing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class Meeting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #region 按钮1
        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //删除
        protected void Button1_Click(object sender, EventArgs e)
        {
            foreach (GridViewRow gvr in GridView1.Rows)
            {
                System.Web.UI.Control uc = gvr.FindControl("chk_id");
                CheckBox cb = (CheckBox)uc;
                if (cb.Checked == true)
                {
                    System.Web.UI.WebControls.TableCellCollection tc = gvr.Cells;
                    BLL.T_Meeting bll = new BLL.T_Meeting();
                    // The first cell's text is used as the key. One alert is written for each
                    // checked row, so deleting three rows writes three scripts.
                    if (bll.delete(tc[0].Text))
                    {
                        Response.Write("<script>alert('删除成功！')</script>");
                    }
                    else
                    {
                        Response.Write("<script>alert('删除失败！')</script>");
                    }
                }
            }
            // Rebinding after the loop makes the grid show the result of all the deletions at
            // once.
            GridView1.DataBind();
        }

        protected void Button2_Click(object sender, EventArgs e)
        {

        }
        //查看
        protected void Button3_Click(object sender, EventArgs e)
        {
            string s="待开会议";
            int s1 =0;
            string s2 ="";
            foreach (GridViewRow gvr in GridView1.Rows)
            {
                System.Web.UI.Control uc = gvr.FindControl("chk_id1");
                CheckBox cb = (CheckBox)uc;
                if (cb.Checked == true)
                {
                    System.Web.UI.WebControls.TableCellCollection tc = gvr.Cells;

                    s2 = tc[0].Text;
                    s1++;
                }

            }
            // No checked row and several checked rows get the same alert. s2 only keeps the last
            // checked key, which is why exactly one checked row is required.
            if (s1 != 1)
            {
                Response.Write("<script>alert('请选择一条会议进行查看！')</script>");
            }
            else
            {
                // The key and the fixed status text are joined with a space; for example, key 12
                // gives Meet.aspx?index=12 待开会议.
                Response.Redirect("Meet.aspx?index=" + s2 + " " + s);
            }


        }



        #endregion
    }
}
