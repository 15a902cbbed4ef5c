/*
 * Lists departments in gvwDep from BLL.dept, with deptid as the row key. It searches by exact id,
 * deletes by the key, and sends add and edit requests to 添加修改部门.aspx through the id query value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class 部门管理 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                bindDataGrid();
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty id puts the edit page in add mode.
            Response.Redirect("添加修改部门.aspx?id=");
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("main.aspx");
        }
        protected void btnLogin_Click(object sender, EventArgs e)
        {

            BLL.dept bd = new BLL.dept();

            // Only an exact deptid match is shown, and an empty box searches for an empty id.
            gvwDep.DataSource = bd.select("deptid='"+TextBox2.Text.Replace("'", "''")+"'");
            gvwDep.DataBind();
        }
        public void bindDataGrid()
        {
            BLL.dept bd = new BLL.dept();
            gvwDep.DataSource = bd.select("");
            // deptid is stored as the data key so gvwDep_RowDeleting can read it by row index.
            gvwDep.DataKeyNames = new string[] { "deptid" };
            gvwDep.DataBind();
        }

        protected void gvwDep_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string did = e.CommandArgument.ToString();
            if (e.CommandName == "Edit")
            {
                
                // The command argument becomes id, and the edit page loads that department in edit
                // mode.
                Response.Redirect("添加修改部门.aspx?id="+did);
            }
        }

        protected void gvwDep_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            string did = gvwDep.DataKeys[e.RowIndex].Value.ToString();
            BLL.dept bd = new BLL.dept();
            // Delete's result is not checked. The success alert and rebind always follow.
            bd.delete(did);
            Response.Write("<script>alert('删除成功')</script>");
            bindDataGrid();

        }
    }
}
