/*
 * Drives the meeting pages through Browser against the running site and checks the results in the
 * returned page or through the BLL classes. It covers publishing a meeting, opening a pending
 * meeting's detail and saving it as held, deleting checked meetings from the pending and held
 * lists, and the alert shown when nothing is checked.
 */
using System;
using Xunit;

namespace Tests
{
    public class MeetingTests
    {
        static string Topic()
        {
            // A GUID suffix makes each topic unique, so Shows and InRow can only match this test's
            // row even when earlier runs left meetings in the database.
            return "会议" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void APublishedMeetingIsHeldThroughItsDetailAndDeletedFromTheHeldList()
        {
            string dept = "部" + Guid.NewGuid().ToString("N").Substring(0, 6), topic = Topic();
            new BLL.dept().insert(new Model.dept { deptid = dept, deptname = dept, deptintro = "" });
            var published = Browser.Open("MeetCharge.aspx").Post("Button1", "TextBox1", topic, "TextBox2", "李四", "TextBox3", "年度总结", "DropDownList2", dept);
            Assert.True(published.Shows("alert('会议发布成功！')"));

            var pending = Browser.Open("Meeting.aspx");
            // InRow gives the full name of the chk_id1 box in the row showing the topic. Posting
            // that name checks the box, because Browser checks a check box whatever value is
            // passed, so the empty string only fills the pair.
            var detail = pending.Post("Button3", pending.InRow("chk_id1", topic), "");
            Assert.EndsWith("/Meet.aspx", detail.Url.AbsolutePath);
            Assert.True(detail.Shows("会议主题：" + topic));

            // Choosing rdb_id2 and saving takes the meeting off the pending list; the Meeted.aspx
            // checks below confirm it now shows as held.
            var back = detail.Post("btn", "rdb_id2", "");
            Assert.EndsWith("/Meeting.aspx", back.Url.AbsolutePath);
            Assert.False(back.Shows(topic));

            var held = Browser.Open("Meeted.aspx");
            Assert.True(held.Shows(topic));
            Assert.False(held.Post("Button1", held.InRow("chk_id2", topic), "").Shows(topic));
        }

        [Fact]
        public void ViewingWithNoRowCheckedAlerts()
        {
            foreach (string list in new[] { "Meeting.aspx", "Meeted.aspx" })
                Assert.True(Browser.Open(list).Post("Button3").Shows("alert('请选择一条会议进行查看！')"), list);
        }

        // Adds a meeting in the given state through BLL and answers its id.
        static int Add(string topic, bool held)
        {
            var bll = new BLL.T_Meeting();
            bll.insert(new Models.T_Meeting { m_meetingroom = "多功能厅", m_chargedept = "办公室", m_topicmeeting = topic,
                m_naturemeeting = "培训", m_hostmeeting = "王五", m_starttime = DateTime.Now, m_endtime = DateTime.Now, m_main = "" });
            // The id is read from column 0 of the first row found by topic, which depends on the
            // topic being unique. The topic is spliced into the filter, and it holds only Chinese
            // letters and hex digits, so it has no quote.
            int id = (int)bll.select("m_topicmeeting='" + topic + "'").Rows[0][0];
            bll.update(new Models.T_Meeting { m_statemeeting = held }, id);
            return id;
        }

        [Fact]
        public void AllCheckedMeetingsAreDeletedFromEitherList()
        {
            // Each item pairs a list page with the ID of its row check box and the state a meeting
            // needs to appear on that page.
            foreach (var list in new[] { new { page = "Meeting.aspx", check = "chk_id", held = false }, new { page = "Meeted.aspx", check = "chk_id2", held = true } })
            {
                string first = Topic(), second = Topic();
                Add(first, list.held);
                Add(second, list.held);

                var page = Browser.Open(list.page);
                var after = page.Post("Button1", page.InRow(list.check, first), "", page.InRow(list.check, second), "");
                Assert.True(after.Shows("alert('删除成功！')"), list.page);
                Assert.False(after.Shows(first), list.page);
                Assert.False(after.Shows(second), list.page);
            }
        }

        [Fact]
        public void SavingADetailKeepsTheStateTheUserChose()
        {
            string topic = Topic();
            int id = Add(topic, false);
            var detail = Browser.Open("Meet.aspx?index=" + id + " 待开会议");
            // The database is changed to held after the detail page has loaded as pending. Posting
            // btn without touching the form must write back the pending state the page showed,
            // read here as column 9, so the saved state comes from the form and not from the row.
            new BLL.T_Meeting().update(new Models.T_Meeting { m_statemeeting = true }, id);

            detail.Post("btn");
            Assert.Equal("False", new BLL.T_Meeting().select("m_autoID=" + id).Rows[0][9].ToString());
        }
    }
}
