using System;
using System.Data;
using Xunit;

namespace Tests
{
    // The data layer as the site calls it, through BLL and DBUtility.SQLHelper, against the stand-in.
    public class DatabaseTests
    {
        [Fact]
        public void InsertNumbersTheIdentityAndSelectKeepsTheDeclaredTypes()
        {
            var bll = new BLL.T_Meeting();
            var start = new DateTime(2026, 3, 4, 9, 30, 0);
            string topic = "编号" + Guid.NewGuid().ToString("N");
            for (int i = 0; i < 2; i++)
                Assert.True(bll.insert(new Models.T_Meeting { m_meetingroom = "第一会议室", m_chargedept = "办公室", m_topicmeeting = topic,
                    m_naturemeeting = "例会", m_hostmeeting = "张三", m_starttime = start, m_endtime = start.AddHours(1), m_main = "概要" }));

            DataTable dt = bll.select("m_topicmeeting='" + topic + "' order by m_autoID");

            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal((int)dt.Rows[0][0] + 1, (int)dt.Rows[1][0]);
            Assert.Equal(typeof(DateTime), dt.Columns["m_starttime"].DataType);
            Assert.Equal(start, dt.Rows[0]["m_starttime"]);
            Assert.Equal("False", dt.Rows[0][9].ToString());
            Assert.Equal("第一会议室", dt.Rows[0]["m_meetingroom"]);
        }

        [Fact]
        public void AFailedStatementAnswersFalseOrNull()
        {
            var bll = new BLL.dept();
            var dept = new Model.dept { deptid = "D" + Guid.NewGuid().ToString("N").Substring(0, 8), deptname = "财务部", deptintro = "" };
            Assert.True(bll.insert(dept));

            Assert.False(bll.insert(dept));
            Assert.Null(new BLL.Class1().select("no_such_column='x'"));
            Assert.Null(DBUtility.SQLHelper.query("select * from T_NoSuchTable"));
        }
    }
}
