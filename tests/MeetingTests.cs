using System;
using Xunit;

namespace Tests
{
    public class MeetingTests
    {
        static string Topic()
        {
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
            var detail = pending.Post("Button3", pending.InRow("chk_id1", topic), "");
            Assert.EndsWith("/Meet.aspx", detail.Url.AbsolutePath);
            Assert.True(detail.Shows("会议主题：" + topic));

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

        [Fact]
        public void APendingMeetingIsDeletedWhenChecked()
        {
            string topic = Topic();
            new BLL.T_Meeting().insert(new Models.T_Meeting { m_meetingroom = "多功能厅", m_chargedept = "办公室", m_topicmeeting = topic,
                m_naturemeeting = "培训", m_hostmeeting = "王五", m_starttime = DateTime.Now, m_endtime = DateTime.Now, m_main = "" });

            var pending = Browser.Open("Meeting.aspx");
            var after = pending.Post("Button1", pending.InRow("chk_id", topic), "");
            Assert.True(after.Shows("待开会议"));
            Assert.False(after.Shows(topic));
        }
    }
}
