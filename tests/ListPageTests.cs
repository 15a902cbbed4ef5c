using System;
using System.Linq;
using Xunit;

namespace Tests
{
    // The list pages and their add and edit pages, as a browser posts them.
    public class ListPageTests
    {
        // Adds two through the list's add button and the page it opens, changes the first through its
        // edit button, finds the second by searching its key and deletes the first from the list.
        static void AddChangeFindDelete(string list, string searchBox, string save, string keyBox, string changedBox, params string[] otherFields)
        {
            Func<string> key = () => Guid.NewGuid().ToString("N").Substring(0, 6);
            string first = key(), second = key(), changed = "改" + key();
            foreach (string k in new[] { first, second })
                Assert.True(Browser.Open(list).Post("btnAdd").Post(save, new[] { keyBox, k, changedBox, "原" }.Concat(otherFields).ToArray()).Shows("添加成功"));

            var page = Browser.Open(list);
            var edit = page.Post(page.InRow("btnEdit", first));
            Assert.Equal(first, edit.Value(keyBox));
            Assert.True(edit.Post(save, changedBox, changed).Shows("修改成功"));

            var found = Browser.Open(list).Post("Button1", searchBox, second);
            Assert.True(found.Shows(second));
            Assert.False(found.Shows(first));

            page = Browser.Open(list);
            Assert.True(page.Shows(">" + changed + "<"));
            var after = page.Post(page.InRow("btnDelete", first));
            Assert.True(after.Shows("删除成功"));
            Assert.False(after.Shows(first));
            Assert.True(after.Shows(second));
        }

        [Fact]
        public void Contacts()
        {
            AddChangeFindDelete("通讯录.aspx", "TextBox1", "btnAdd", "txtName", "txtMember", "txtDepart", "办公室", "txtInfro", "");
        }

        [Fact]
        public void Departments()
        {
            AddChangeFindDelete("部门管理.aspx", "TextBox2", "btnAdd", "txtNum", "txtNam", "txtInfo", "");
        }
    }
}
