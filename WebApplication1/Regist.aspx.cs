/*
 * Registers a user: it stores the typed name together with the output of Users.hash for the
 * password through BLL Users.insert, then reports the outcome.
 */
using BLL;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class Regist : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Btn_Zhuce_Click(object sender, EventArgs e)
        {
            Users bll = new Users();
            Models.Users Model1= new Models.Users();
            Model1.stu_user = Text_User.Text;
            // Only the hash is stored. Default.aspx later checks a typed password against this
            // value through Users.check.
            Model1.stu_pwd = Users.hash(Text_Pwd.Text);
            if (bll.insert(Model1) == true)
            {
                // The boxes are cleared on both outcomes. On success the script shows the alert
                // and then navigates to Default.aspx.
                Text_User.Text = "";
                Text_Pwd.Text = "";
                Response.Write("<script>alert('注册成功！');location.href='Default.aspx'</script>");
            }
            else
            {
                Text_User.Text = "";
                Text_Pwd.Text = "";
                Response.Write("<script>alert('注册失败！')</script>");
            }
        }
    }
}
