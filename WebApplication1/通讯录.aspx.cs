/*
 * Lists contact entries in gvwTel from BLL tel, with txname as the row key. It searches by exact
 * name, deletes by the key, and sends add and edit requests to 添加修改通讯录.aspx through the tn query
 * value.
 */
using BLL;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class 通讯录 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                bindDataGrid();
            }
        }
            public void bindDataGrid()
        {
            tel td = new tel();
            gvwTel.DataSource = td.select("");
            // Setting txname as the data key lets gvwTel_RowDeleting read the name by row index.
            gvwTel.DataKeyNames = new string[] { "txname" };
            gvwTel.DataBind();
        }

        protected void gvwTel_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string tn = e.CommandArgument.ToString();
            if (e.CommandName == "Edit")
            {

                // The command argument becomes tn, and the edit page loads the entry with that
                // name.
                Response.Redirect("添加修改通讯录.aspx?tn=" + tn);
            }
        }

        protected void gvwTel_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            string tn = gvwTel.DataKeys[e.RowIndex].Value.ToString();
            tel td = new tel();
            // Delete's result is ignored, and the success alert and rebind always follow.
            td.delete(tn);
            Response.Write("<script>alert('删除成功')</script>");
            bindDataGrid();

        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("main.aspx");
        }
        protected void Button1_Click(object sender, EventArgs e)
        {

            tel td = new tel();
            // Only an exact txname match is shown. An empty box searches for an empty name instead
            // of listing everything.
            gvwTel.DataSource = td.select("txname='" + TextBox1.Text.Replace("'", "''") + "'");
            gvwTel.DataBind();
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty tn tells the edit page to start in add mode.
            Response.Redirect("添加修改通讯录.aspx?tn=");
        }
    }
}
