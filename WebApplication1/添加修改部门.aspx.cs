/*
 * Adds or edits one department, keyed by deptid. An empty or missing id query value means add
 * mode. Otherwise the department is loaded on first load and updated under the id from the URL.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace WebApplication1
{
    public partial class 添加修改部门 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request keeps typed changes from being overwritten.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            // 部门管理.aspx sends id= with an empty value for new departments, which IsNullOrEmpty
            // treats as add mode.
            string did = Request.QueryString["id"];
            if (!string.IsNullOrEmpty(did))
            {
                BLL.dept dt=new BLL.dept();
                // An unknown id gives an empty table, and Rows[0] then throws.
                System.Data.DataTable tbl = dt.select("deptid='"+did.Replace("'", "''")+"'");
                txtNum.Text = tbl.Rows[0]["deptid"].ToString();
                txtNam.Text = tbl.Rows[0]["deptname"].ToString();
                txtInfo.Text= tbl.Rows[0]["deptintro"].ToString();

            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The mode comes from the URL again, so the choice between insert and update stays the
            // same across postbacks.
            string did = Request.QueryString["id"];
            if (string.IsNullOrEmpty(did))
            {
                BLL.dept dt = new BLL.dept();
                Model.dept md = new Model.dept();
                md.deptid = txtNum.Text;
                md.deptname = txtNam.Text;
                md.deptintro = txtInfo.Text;
                if (dt.insert(md))
                    Response.Write("<script>alert('添加成功')</script>");
                else
                    Response.Write("<script>alert('添加失败')</script>");

            }
            else
            {
                BLL.dept dt = new BLL.dept();
                Model.dept md = new Model.dept();
                // The model's deptid comes from the box, and did still picks the row, so an edit
                // can change the department's id.
                md.deptid = txtNum.Text;
                md.deptname = txtNam.Text;
                md.deptintro = txtInfo.Text;
                if (dt.update(md,did))
                    Response.Write("<script>alert('修改成功')</script>");
                else
                    Response.Write("<script>alert('修改失败')</script>");

            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Returns to the department list.
            Response.Redirect("部门管理.aspx");
        }
    }
}
