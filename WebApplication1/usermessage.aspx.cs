/*
 * Lists workers in gvwDep from BLL.worker. It also searches by exact userid, deletes a row through
 * the grid's data keys, and sends add and edit requests to bianjiue.aspx with the matching m
 * value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication1
{
    public partial class usermessage : System.Web.UI.Page
    {
        public static SqlConnection conn=null;
        public static SqlCommand cmd=null;
        /// <summary>
        /// Read once, when the class is first used, and shared by all requests.
        /// </summary>
        public static string connstr = System.Configuration.ConfigurationSettings.AppSettings["connstr"];
   
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first load keeps the grid's view state, so row events can still
            // find their rows on postback.
            if (!IsPostBack)
            {
                bind();
            }
        }
        public void bind()
        {
        BLL.worker bw = new BLL.worker();
        gvwDep.DataSource = bw.select("");
        // userid is stored as the data key, which gvwDep_RowDeleting looks up by row index.
        gvwDep.DataKeyNames = new string[] { "userid" };
        gvwDep.DataBind();
    }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // bianjiue.aspx takes the button's caption as its mode, so the caption must match the
            // add word it checks for.
            Response.Redirect("bianjiue.aspx?m=" + btnAdd.Text);
        }
        protected void gvwDep_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string did = e.CommandArgument.ToString();
            if (e.CommandName == "Edit")
            {

                // 修改 followed by the userid sends bianjiue.aspx into edit mode for that worker.
                Response.Redirect("bianjiue.aspx?m=修改," + did );
            }
        }





        protected void Button1_Click(object sender, EventArgs e)
        {
            BLL.worker bw = new BLL.worker();
          

            if (TextBox2.Text != "")
            {
                System.Data.DataSet ds = bw.select("userid='" + TextBox2.Text.Replace("'", "''") + "'");

                try
                {
                    // An empty result makes Rows[0] throw, and the catch writes the not-found
                    // alert. Any existing row makes the test true.
                    if (ds.Tables[0].Rows[0].ToString() != "")
                    {
                        gvwDep.DataSource = ds;
                        gvwDep.DataKeyNames = new string[] { "userid" };
                        gvwDep.DataBind();
                    }
                }
                catch
                {

                    Response.Write("<script>alert('您要查找的员工不存在',48)</script>");

                }
            }
            else bind();

            


        }

        protected void gvwDep_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            BLL.worker bw = new BLL.worker();
            if (bw.delete(gvwDep.DataKeys[e.RowIndex].Value.ToString()))
            {
                Response.Write("<script>alert(' 删除成功')</script>");
            // The grid is rebound only after a successful delete.
            bind();

            }

            else
                Response.Write("<script>alert(' 删除失败')</script>");

        }
    }
}
