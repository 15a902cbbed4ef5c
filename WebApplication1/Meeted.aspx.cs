/*
 * Lists meetings in GridView1, where each row carries two checkboxes. Checking chk_id1 selects a
 * meeting to open in Meet.aspx. Checking chk_id2 marks a meeting for deletion through
 * BLL.T_Meeting. In both cases the meeting key is taken from the text of the row's first cell.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class Meeted : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            
            // t is added after a space to the chosen key. For key 7 the target becomes
            // Meet.aspx?index=7 已开会议.
            string t = "已开会议";
            int c = 0;
            String index="";
            // c counts the checked rows, and index keeps the first cell of the last checked row.
            // Two checked rows give c = 2 and show the alert.
            foreach (GridViewRow gv in GridView1.Rows)
            {
                Control ctl = gv.FindControl("chk_id1");
                // The cast assumes every row contains a chk_id1 control; a row without one yields
                // null and Checked throws.
                CheckBox check = (CheckBox)ctl;
                if (check.Checked == true)
                {

                    TableCellCollection tc = gv.Cells;
                     index = tc[0].Text;
                    c++;
                }
            }
            if (c != 1)
            {
                Response.Write("<script>alert('请选择一条会议进行查看！')</script>");
            }
            else
            {
                Response.Redirect("Meet.aspx?index=" + index + " " + t);
            }
            
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
             
            // Each checked row is deleted on its own and gets its own alert, so one failure does
            // not stop the remaining rows.
            foreach (GridViewRow gv in GridView1.Rows)
            {
                Control ctl = gv.FindControl("chk_id2");
                CheckBox check = (CheckBox)ctl;
                if (check.Checked == true)
                {

                    TableCellCollection tc = gv.Cells;
                    BLL.T_Meeting bml = new BLL.T_Meeting();
                    if (bml.delete(tc[0].Text))
                    {
                        Response.Write("<script>alert('删除成功！')</script>");
                    }
                    else
                    {
                        Response.Write("<script>alert('删除失败！')</script>");

                    }
                }
               
            }
            // Rebinding after the loop reloads the grid from its data source, so deleted meetings
            // drop out of the list.
            GridView1.DataBind();
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
  
            // Goes back to main.aspx and discards any checkbox state.
            Response.Redirect("main.aspx");
           
        
        }

        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        protected void GridView1_RowDeleted(object sender, GridViewDeletedEventArgs e)
        {

        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

        }
    }
}
