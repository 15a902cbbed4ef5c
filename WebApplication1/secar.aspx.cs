/*
 * Lists cars in gvwDep from BLL.CarManager. It also searches by exact c_carID, deletes a row
 * through the grid's data keys, and sends add and edit requests to cars.aspx with the matching m
 * value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication1
{
    public partial class secar : System.Web.UI.Page
    {
        public static SqlConnection conn = null;
        public static SqlCommand cmd = null;
        /// <summary>
        /// Read once, when the class is first used, and shared by all requests.
        /// </summary>
        public static string connstr = System.Configuration.ConfigurationSettings.AppSettings["connstr"];

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first load keeps the grid's view state intact, so postback
            // events such as RowDeleting can still find their row.
            if (!IsPostBack)
            {
                bind();
            }
        }
        public void bind()
        {
            BLL.CarManager bc = new BLL.CarManager();
            gvwDep.DataSource = bc.select("");
            // DataKeyNames makes c_carID available by row index, and gvwDep_RowDeleting reads the
            // key from there.
            gvwDep.DataKeyNames = new string[] { "c_carID" };
            gvwDep.DataBind();
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The button's caption is passed as m, and cars.aspx copies that value onto its own
            // save button as the mode.
            Response.Redirect("cars.aspx?m=" + btnAdd.Text);
        }
        protected void gvwDep_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string did = e.CommandArgument.ToString();
            if (e.CommandName == "Edit")
            {

                // The command argument becomes the ID after the comma, so cars.aspx loads that car
                // in edit mode.
                Response.Redirect("cars.aspx?m=修改," + did);
            }
        }





        protected void Button1_Click(object sender, EventArgs e)
        {
            BLL.CarManager bc = new BLL.CarManager();


            // An empty search box shows all cars again through bind.
            if (TextBox2.Text != "")
            {
                System.Data.DataSet ds = bc.select("c_carID='" + TextBox2.Text.Replace("'", "''") + "'");

                try
                {
                    // If no car matches, Rows[0] throws and the catch shows the not-found alert.
                    // If a row exists, its ToString is never empty, so the grid is filled.
                    if (ds.Tables[0].Rows[0].ToString() != "")
                    {
                        gvwDep.DataSource = bc.select("c_carID='" + TextBox2.Text.Replace("'", "''") + "'");
                        gvwDep.DataKeyNames = new string[] { "c_carID" };
                        gvwDep.DataBind();
                        Response.Write(ds.Tables[0].ToString());
                    }
                }
                catch
                {

                    Response.Write("<script>alert(' 您要查找的车辆不存在','提示')</script>");

                }
            }
            else bind();
        }

        protected void gvwDep_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            BLL.CarManager bc = new BLL.CarManager();
            if (bc.delete(gvwDep.DataKeys[e.RowIndex].Value.ToString()))
            {
                Response.Write("<script>alert(' 删除成功')</script>");
                // Only a successful delete rebinds. After a failure the grid keeps its current
                // rows.
                bind();
            }
            else
                Response.Write("<script>alert(' 删除失败')</script>");

        }
    }
}
