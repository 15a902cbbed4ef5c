/*
 * Shows one meeting and lets the user set whether it has been held. Page_Load splits the "index"
 * request parameter into the field s, which holds the meeting id and then a status label. It looks
 * up that meeting's row and sets the radio buttons from column 9 on first load only. It binds the
 * row to Repeater1 on every request. On a postback, btn1_Click runs after Page_Load, so it reads s
 * freshly refilled, saves the radio choice and redirects to the list page that matches the label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class Meet : System.Web.UI.Page
    {
        public string[] s;
        protected void Page_Load(object sender, EventArgs e)
        {
           // The parameter must contain at least one space: "12 已开会议" gives s[0] "12" and s[1]
           // "已开会议".
           s = Request.Params["index"].Split(' ');
           if (s[1] == "已开会议")
           {
               this.rdb_id1.Enabled = false;
           }



               BLL.T_Meeting bll = new BLL.T_Meeting();
               int id;
               // A non-numeric s[0] leaves id at 0.
               int.TryParse(s[0], out id);
               string s1= "m_autoID= '" + id + " '" ;
               System.Data.DataTable dd = bll.select(s1);
               if (!IsPostBack)
               {
                   // Both spellings of false check rdb_id1; any other value checks rdb_id2.
                   if (dd.Rows[0][9].ToString() == "False" || dd.Rows[0][9].ToString() == "false")
                   {
                       rdb_id1.Checked = true;
                   }
                   else
                   {
                       rdb_id2.Checked = true;
                   }
               }
                   this.Repeater1.DataSource = dd;
                   this.Repeater1.DataBind();    
        }

        protected void btn1_Click(object sender, EventArgs e)
        {
            if (rdb_id2.Checked == true)
            {
                BLL.T_Meeting bll = new BLL.T_Meeting();
                Models.T_Meeting ss = new Models.T_Meeting();
                ss.m_statemeeting = true;

                bll.update(ss, int.Parse(s[0]));
                if (s[1] == "已开会议")
                {
                    Response.Redirect("Meeted.aspx");
                }
                else
                {
                    Response.Redirect("Meeting.aspx");
                }
            }
            else
            {
                BLL.T_Meeting bll = new BLL.T_Meeting();
                Models.T_Meeting ss = new Models.T_Meeting();
                ss.m_statemeeting = false;

                bll.update(ss, int.Parse(s[0]));
                if (s[1] == "已开会议")
                {
                    Response.Redirect("Meeted.aspx");
                }
                else
                {
                    Response.Redirect("Meeting.aspx");
                }
            }
        }
    }
}
