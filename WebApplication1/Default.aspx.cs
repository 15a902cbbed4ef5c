/*
 * Checks a typed user name and password against every row returned by BLL.Users.select(""). On the
 * first row whose name matches and whose stored value BLL.Users.check accepts, it redirects to
 * main.aspx and passes the name in the query string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Btn_Login_Click(object sender, EventArgs e)
        {
            BLL.Users user = new BLL.Users();
            System.Data.DataTable users = user.select("");
            for (int i = 0; i < users.Rows.Count; i++)
            {
                // Column 1 holds the name and column 2 the stored password value. If no row
                // matches, the page re-renders with no message.
                if (Text_User.Text == users.Rows[i][1].ToString())
                {
                    if (BLL.Users.check(Text_Pwd.Text, users.Rows[i][2].ToString()))
                    {
                        // Redirect ends the response, so later rows are never examined once one
                        // matches.
                        Response.Redirect("main.aspx"+"?user="+Text_User.Text);

                    }
                }
            }
        }
    }
}
