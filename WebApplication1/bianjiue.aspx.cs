/*
 * Adds or edits one worker record. The mode comes from the query value m, either a bare mode word
 * or 修改 followed by a comma and a userid. Page_Load copies the mode onto btnLogin's caption, and
 * on the first load in edit mode it fills the form from BLL.worker.select. btnLogin_Click reads
 * the caption back to choose between a validated insert and an unvalidated update keyed by the
 * URL's userid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace WebApplication1
{
    public partial class bianjiue : System.Web.UI.Page
    {
        /// <summary>
        /// A new page instance is built for every request, so bw, mw and f begin fresh on each
        /// postback.
        /// </summary>
        BLL.worker bw = new BLL.worker();
        model.worker mw = new model.worker();
        bool f = false;
        protected void Page_Load(object sender, EventArgs e)
        {
            // For m = 修改,1001, exp is 修改 and ins[1] is 1001. If m is absent, str4 is null and
            // Split throws.
            string str4 = Request.QueryString["m"];
            string[] ins= str4.Split(',');
            string exp=ins[0];
            // The caption is the mode flag, so it is reset from m on every request, postbacks
            // included.
            btnLogin.Text = exp;
            // Loading only when not a postback keeps the user's edits from being overwritten
            // before the click handler runs.
            if((exp == "修改") && !IsPostBack)
            { 
            string id= ins[1];
           // Doubled quotes keep the id inside the quoted filter. An unknown id gives an empty
           // table, and Rows[0] then throws.
           System.Data.DataTable dd= bw.select("userid='" + id.Replace("'", "''") + "'").Tables[0];
            // The code reads columns by position: 0 id, 1 name, 2 sex, 3 birthday, 4 userzhiwei, 5
            // userschool, 6 usertel. Any change to the column order of select breaks this mapping.
            userzhiwei.Text=dd.Rows[0][4].ToString();
            userschool.Text = dd.Rows[0][5].ToString();
            usertel.Text = dd.Rows[0][6].ToString();
            Textid.Text = dd.Rows[0][0].ToString();
             Textname.Text = dd.Rows[0][1].ToString();
            usersex.Text=dd.Rows[0][2].ToString();  
             // The stored birthday is parsed back into a date and shortened, so the box shows only
             // the date, in server-culture format.
             userbir.Text= Convert.ToDateTime(dd.Rows[0][3].ToString()).ToShortDateString();
            }
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {

            // The checks run in this order: id present, name present, birthday present, id length.
            // Only the first failing check shows its alert, and nothing is inserted.
            if (btnLogin.Text=="添加")
            {
                  if (Textid.Text != "")
                  {
                      if (Textname.Text != "")
                      {
                          if (userbir.Text != "")
                          {
                              // Length counts characters, so 123456 passes and 1234567 is
                              // rejected.
                              if (Textid.Text.Length <=6)
                              {
                                  mw.userid = Textid.Text;
                                  mw.username = Textname.Text;
                                  mw.usersex = usersex.Text;
                                  mw.userbirthday = userbir.Text;
                                  mw.userzhiwei = userzhiwei.Text;
                                  mw.userschool = userschool.Text;
                                  mw.usertel = usertel.Text;
                                  f = bw.insert(mw);
                                  if (f)
                                  {
                                      Response.Write("<script>alert(' 添加成功')</script>");
                                      // Only the text boxes are cleared; the usersex drop-down
                                      // keeps its current choice.
                                      Textid.Text = "";
                                  Textname.Text = "";
                                  userbir.Text = "";
                                  userzhiwei.Text = "";
                                  userschool.Text = "";
                                  usertel.Text = "";
                                  }
                                  else
                                  {
                                      Response.Write("<script>alert(' 添加失败')</script>");
                                  }
                              }
                              else
                              {
                                Response.Write("<script>alert(' 编号不能超出六位数！')</script>");
                              }
                          }
                          else
                          {


                              Response.Write("<script>alert(' 出生日期不能为空')</script>");
                          }
                      }
                      else
                      {

                          Response.Write("<script>alert('员工姓名不能为空')</script>");
                      }
                  }
                  else
                  {
                      Response.Write("<script>alert('员工编号不能空')</script>");
                  }

            }
            // This is a separate if, but the caption holds only one mode, so at most one branch
            // runs per click.
            if (btnLogin.Text=="修改")
            {
                string str4 = Request.QueryString["m"];
                string[] ins = str4.Split(',');
                // The URL id selects the row to update, while mw.userid takes the box's value, so
                // changing Textid changes the stored id.
                string id = ins[1];
                mw.userid = Textid.Text;
                mw.username = Textname.Text;
                mw.usersex = usersex.Text;
                mw.userbirthday = userbir.Text;
                mw.userzhiwei = userzhiwei.Text;
                mw.userschool = userschool.Text;
                mw.usertel = usertel.Text;
                f = bw.update(mw, id);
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
            Response.Redirect("usermessage.aspx");
        }
    }
}
