/*
 * Checks registration and login through the site's pages, and that news inserted through BLL shows
 * on main.aspx.
 */
using System;
using Xunit;

namespace Tests
{
    public class SiteTests
    {
        [Fact]
        public void ARegisteredUserLogsInAndAWrongPasswordStays()
        {
            string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var registered = Browser.Open("Regist.aspx").Post("Btn_Zhuce", "Text_User", user, "Text_Pwd", "mima1");
            Assert.True(registered.Shows("alert('注册成功！');location.href='Default.aspx'"));
            // The stored password must differ from the typed one, so this passes only when
            // registration stores something other than the plain text.
            Assert.NotEqual("mima1", new BLL.Users().select("stu_user='" + user + "'").Rows[0]["stu_pwd"]);

            var loggedIn = Browser.Open("Default.aspx").Post("bton1", "Text_User", user, "Text_Pwd", "mima1");
            // A good login ends, after the redirects that Browser follows, at main.aspx with the
            // user in the query.
            Assert.Equal("/main.aspx?user=" + user, loggedIn.Url.PathAndQuery);

            var refused = Browser.Open("Default.aspx").Post("bton1", "Text_User", user, "Text_Pwd", "mima2");
            // A wrong password leaves the browser on Default.aspx.
            Assert.Equal("/Default.aspx", refused.Url.AbsolutePath);
        }

        [Fact]
        public void NewsShowsOnTheHomePage()
        {
            string theme = "公告" + Guid.NewGuid().ToString("N");
            Assert.True(new BLL.news().insert(new MODEL.news { n_theme = theme, n_time = "2026/12/13", n_content = "全体员工下午开会", n_picture = "" }));

            Assert.True(Browser.Open("main.aspx").Shows(theme));
        }
    }
}
