/*
 * Drives the site's list pages through Browser as a user would. Each list goes through the same
 * add, edit, search and delete round trip. Further tests check that the add pages refuse a
 * duplicate key, and that the employee and car pages refuse an empty or over-long number. Each
 * refusal is confirmed through BLL, which must show that nothing was stored.
 */
using System;
using System.Linq;
using Xunit;

namespace Tests
{
    // The list pages and their add and edit pages, as a browser posts them.
    public class ListPageTests
    {
        // Adds two through the list's add button and the page it opens, changes the first through its
        // edit button, finds the second by searching its key and deletes the first from the list. The
        // list shows a key after the prefix that the add page puts before it.
        static void AddChangeFindDelete(string list, string searchBox, string save, string prefix, string keyBox, string changedBox, params string[] otherFields)
        {
            // Six hex characters from a new GUID keep keys unique across runs and also fit the
            // six-character limit on employee numbers.
            Func<string> key = () => Guid.NewGuid().ToString("N").Substring(0, 6);
            string first = key(), second = key(), changed = "改" + key();
            foreach (string k in new[] { first, second })
                Assert.True(Browser.Open(list).Post("btnAdd").Post(save, new[] { keyBox, k, changedBox, "原" }.Concat(otherFields).ToArray()).Shows("添加成功"));

            var page = Browser.Open(list);
            var edit = page.Post(page.InRow("btnEdit", prefix + first));
            // The edit page must show the bare key, without the prefix that the list puts before
            // it.
            Assert.Equal(first, edit.Value(keyBox));
            Assert.True(edit.Post(save, changedBox, changed).Shows("修改成功"));

            var found = Browser.Open(list).Post("Button1", searchBox, prefix + second);
            Assert.True(found.Shows(second));
            Assert.False(found.Shows(first));

            page = Browser.Open(list);
            // Matching the text between > and < checks that a whole cell holds the new value, not
            // just part of one.
            Assert.True(page.Shows(">" + changed + "<"));
            var after = page.Post(page.InRow("btnDelete", prefix + first));
            Assert.True(after.Shows("删除成功"));
            Assert.False(after.Shows(first));
            Assert.True(after.Shows(second));
        }

        [Fact]
        public void Contacts()
        {
            // The arguments, in order, are: list page, search box, save button, prefix, key box,
            // changed box, and then name and value pairs for the remaining fields.
            AddChangeFindDelete("通讯录.aspx", "TextBox1", "btnAdd", "", "txtName", "txtMember", "txtDepart", "办公室", "txtInfro", "");
        }

        [Fact]
        public void Departments()
        {
            AddChangeFindDelete("部门管理.aspx", "TextBox2", "btnAdd", "", "txtNum", "txtNam", "txtInfo", "");
        }

        [Fact]
        public void Employees()
        {
            AddChangeFindDelete("usermessage.aspx", "TextBox2", "btnLogin", "", "Textid", "Textname", "userbir", "1990-01-01");
        }

        [Fact]
        public void Cars()
        {
            // Car keys appear in the list with 京 in front, so both row lookups and searches use 京
            // plus the key.
            AddChangeFindDelete("secar.aspx", "TextBox2", "btnLogin", "京", "Textid", "Textpp", "Textdr", "赵六");
        }

        [Fact]
        public void TheAddPagesOpenedWithoutAKeyAddAndReportAKeyTaken()
        {
            string key = Guid.NewGuid().ToString("N").Substring(0, 6);
            var page = Browser.Open("添加修改部门.aspx");
            Assert.True(page.Post("btnAdd", "txtNum", key, "txtNam", "后勤部", "txtInfo", "").Shows("添加成功"));
            Assert.Equal(1, new BLL.dept().select("deptid='" + key + "'").Rows.Count);
            // Posting the same key a second time from the same page must report failure.
            Assert.True(page.Post("btnAdd", "txtNum", key, "txtNam", "后勤部", "txtInfo", "").Shows("添加失败"));

            page = Browser.Open("添加修改通讯录.aspx");
            Assert.True(page.Post("btnAdd", "txtName", key, "txtMember", "后勤", "txtDepart", "办公室", "txtInfro", "").Shows("添加成功"));
            Assert.Equal(1, new BLL.tel().select("txname='" + key + "'").Rows.Count);
            Assert.True(page.Post("btnAdd", "txtName", key, "txtMember", "后勤", "txtDepart", "办公室", "txtInfro", "").Shows("添加失败"));
        }

        [Fact]
        public void AnEmptyNumberAndAnEmployeeNumberOverSixCharactersAreRefused()
        {
            string name = "员工" + Guid.NewGuid().ToString("N");
            var page = Browser.Open("bianjiue.aspx?m=添加");
            Assert.True(page.Post("btnLogin", "Textid", "", "Textname", name, "userbir", "1990-01-01").Shows("alert('员工编号不能空')"));
            // Seven characters is one more than the six allowed.
            Assert.True(page.Post("btnLogin", "Textid", "1234567", "Textname", name, "userbir", "1990-01-01").Shows("alert(' 编号不能超出六位数！')"));
            // worker.select returns a DataSet, hence Tables[0]. No row with the unique name may
            // exist after either refusal.
            Assert.Equal(0, new BLL.worker().select("username='" + name + "'").Tables[0].Rows.Count);

            Assert.True(Browser.Open("cars.aspx?m=添加").Post("btnLogin", "Textid", "", "Textpp", name, "Textdr", "赵六").Shows("alert('车牌号不能空')"));
            Assert.Equal(0, new BLL.CarManager().select("c_cartype='" + name + "'").Tables[0].Rows.Count);
        }
    }
}
