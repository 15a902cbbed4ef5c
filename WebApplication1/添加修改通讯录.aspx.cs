/*
 * Adds or edits one contact entry, keyed by txname. An empty or missing tn query value means add
 * mode. Otherwise BindData loads the entry with that name on first load, and save updates the
 * entry under the original name from the URL.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace WebApplication1
{
    public partial class 添加修改通讯录 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request keeps the user's edits before they reach
            // btnAdd_Click.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            // 通讯录.aspx sends tn= with an empty value for new entries, and IsNullOrEmpty treats
            // that the same as a missing tn.
            string tn = Request.QueryString["tn"];
            if (!string.IsNullOrEmpty(tn))
            {
                BLL.tel td = new BLL.tel();
                // Doubled quotes keep the name inside the quoted filter. A name not found leaves
                // no rows, and Rows[0] throws.
                System.Data.DataTable tbl = td.select("txname='" + tn.Replace("'", "''") + "'");
                txtName.Text = tbl.Rows[0]["txname"].ToString();
                txtMember.Text = tbl.Rows[0]["txmember"].ToString();
                // txtDepart is filled from the txuser column and saved back to txuser.
                txtDepart.Text = tbl.Rows[0]["txuser"].ToString();
                txtInfro.Text = tbl.Rows[0]["txintro"].ToString();

            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The mode is read again from the URL, not from page state, so a postback keeps the
            // mode the page was opened with.
            string tn = Request.QueryString["tn"];
            if (string.IsNullOrEmpty(tn))
            {
                BLL.tel td = new BLL.tel();
                Model.tel md = new Model.tel();
                md.txname = txtName.Text;
                md.txmember = txtMember.Text;
                md.txuser = txtDepart.Text;
                md.txintro = txtInfro.Text;
                if (td.insert(md))
                    Response.Write("<script>alert('添加成功')</script>");
                else
                    Response.Write("<script>alert('添加失败')</script>");

            }
            else
            {
                BLL.tel td = new BLL.tel();
                Model.tel md = new Model.tel();
                // The model takes the possibly edited name from the box, and tn still names the
                // entry to update, so renaming is possible.
                md.txname = txtName.Text;
                md.txmember = txtMember.Text;
                md.txuser = txtDepart.Text;
                md.txintro = txtInfro.Text;
                if (td.update(md, tn))
                    Response.Write("<script>alert('修改成功')</script>");
                else
                    Response.Write("<script>alert('修改失败')</script>");

            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Returns to the contact list.
            Response.Redirect("通讯录.aspx");
        }
    }
}
