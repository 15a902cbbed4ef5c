/*
 * Adds or edits one car record. It follows the same m-mode scheme: a bare mode word, or 修改
 * followed by a comma and a c_carID. The car ID is split across two controls, a one-character area
 * drop-down and the Textid box, which are joined again when saving. Edit mode loads the row on
 * first load and saves through BLL.CarManager.update keyed by the URL's ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace WebApplication1
{
    public partial class cars : System.Web.UI.Page
    {
        /// <summary>
        /// The page is rebuilt per request, so bc, mc and f carry nothing between postbacks.
        /// </summary>
        BLL.CarManager bc = new BLL.CarManager();
        model.car mc = new model.car();
        bool f = false;
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing m makes Split throw. Edit mode also requires a second part, or ins[1] is
            // out of range.
            string str4 = Request.QueryString["m"];
            string[] ins= str4.Split(',');
            string exp=ins[0];
            // btnLogin_Click treats the caption as the mode, so it is set on every request.
            btnLogin.Text = exp;
            if((exp == "修改") && !IsPostBack)
            { 
            string cc= ins[1];
           // An ID not found gives an empty table, and Rows[0] then throws.
           System.Data.DataTable dd= bc.select("c_carID='" + cc.Replace("'", "''") + "'").Tables[0];
            // The first character of the stored ID selects the area item, and the rest goes to
            // Textid. A stored A123 puts A in area and 123 in Textid; an empty ID makes Substring
            // throw.
            area.Text = dd.Rows[0][0].ToString().Substring(0,1);
            Textid.Text = dd.Rows[0][0].ToString().Substring(1, (dd.Rows[0][0].ToString().Length)-1);
            // Columns 1 to 3 are the car type, the driver and the status, in that order.
            Textpp.Text=dd.Rows[0][1].ToString();
            Textdr.Text=dd.Rows[0][2].ToString();
            zhuangtai.Text=dd.Rows[0][3].ToString();
            }
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {

            if (btnLogin.Text=="添加")
            {
                  // Checks run in the order plate, brand, driver, and only the first empty field
                  // is reported. Area and status come from drop-downs and are not checked.
                  if (Textid.Text != "")
                  {
                      if (Textpp.Text != "")
                      {
                          if (Textdr.Text != "")
                          {

                              // The area and the typed digits are joined to rebuild the full ID.
                              // Area A with 123 gives A123.
                              mc.c_carID = area.Text + Textid.Text;
                              mc.c_cartype = Textpp.Text;
                              mc.c_driver = Textdr.Text;
                              mc.c_stau = zhuangtai.Text;
                              f = bc.insert(mc);
                              if (f)
                              {
                                  Response.Write("<script>alert(' 添加成功')</script>");
                                  // Text boxes and the status are cleared after a successful
                                  // insert; the area keeps its selection.
                                  Textid.Text = "";
                                  Textpp.Text = "";
                                  Textdr.Text = "";
                                  zhuangtai.Text = "";
                              }
                              else
                              {
                                  Response.Write("<script>alert(' 添加失败')</script>");
                              }
                          }
                          else
                          {


                              Response.Write("<script>alert(' 司机不能为空')</script>");
                          }
                      }
                      else
                      {

                          Response.Write("<script>alert('品牌不能为空')</script>");
                      }
                  }
                  else
                  {
                      Response.Write("<script>alert('车牌号不能空')</script>");
                  }

            }
            // The edit branch saves without any field checks. The URL's cc picks the row, while
            // mc.c_carID is rebuilt from the form, so the ID itself can be changed.
            if (btnLogin.Text=="修改")
            {
                string str4 = Request.QueryString["m"];
                string[] ins = str4.Split(',');
                string cc = ins[1];
                mc.c_carID = area.Text + Textid.Text;
                mc.c_cartype = Textpp.Text;
                mc.c_driver = Textdr.Text;
                mc.c_stau = zhuangtai.Text;
                f = bc.update(mc, cc);
                if (f)
                {
                    Response.Write("<script>alert(' 修改成功')</script>");

                }
                else
                {
                    Response.Write("<script>alert(' 修改失败')</script>");

                }

            }


            
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Returns to secar.aspx, the car list.
            Response.Redirect("secar.aspx");
        }
    }
}
