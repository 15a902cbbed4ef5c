/*
 * Adds and deletes news items through the news management pages and maxims through
 * GeyanCharge.aspx, checking the alerts shown and, for maxims, the stored rows through BLL.geyan.
 */
using System;
using Xunit;

namespace Tests
{
    public class NewsTests
    {
        [Fact]
        public void NewsPublishedIsListedAndDeletedWhenChecked()
        {
            // The second theme starts with the first, so checking that theme no longer shows also
            // covers other.
            string theme = "新闻" + Guid.NewGuid().ToString("N"), other = theme + "续";
            foreach (string t in new[] { theme, other })
                Assert.True(Browser.Open("新闻管理.aspx").Post("btnAdd", "txtTheme", t, "txtContent", "下周一放假", "txtPic", "").Shows("alert('添加成功')"));

            var list = Browser.Open("新闻删除.aspx");
            Assert.True(list.Shows(">" + theme + "<"));

            var after = list.Post("Button1", list.InRow("chk_id", theme), "", list.InRow("chk_id", other), "");
            // The page name arrives percent-encoded in the URL path, so it is unescaped before it
            // is compared with the Chinese name.
            Assert.EndsWith("新闻删除.aspx", Uri.UnescapeDataString(after.Url.AbsolutePath));
            Assert.True(after.Shows("alert('删除成功！')"));
            Assert.False(after.Shows(theme));
        }

        [Fact]
        public void AMaximIsAddedAndDeletedByTheIdInTheAddress()
        {
            string theme = "格言" + Guid.NewGuid().ToString("N");
            Browser.Open("GeyanCharge.aspx").Post("btnAdd", "geyanTheme", theme, "geyanContent", "业精于勤");
            var rows = new BLL.geyan().select("a_theme='" + theme + "'").Rows;
            Assert.Equal(1, rows.Count);
            Assert.Equal("业精于勤", rows[0]["a_content"]);

            // The delete button acts on the id given in the address, here the a_ID of the row just
            // added.
            var deleted = Browser.Open("GeyanCharge.aspx?id=" + rows[0]["a_ID"]).Post("btnDle");
            Assert.True(deleted.Shows("alert('删除成功')"));
            Assert.Equal(0, new BLL.geyan().select("a_theme='" + theme + "'").Rows.Count);
        }
    }
}
