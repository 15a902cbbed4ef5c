/*
 * Exercises the BLL classes and SQLHelper against a live database. The tests cover insert and
 * select round trips, how failures surface, reuse of one parameter list across calls, and
 * concurrent calls. Each test builds its keys from a new GUID so that reruns and other tests don't
 * collide. After each failing call, the tests check that the shared SQLHelper.conn was left
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBUtility;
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
            // Two inserts in a row must get consecutive identity values, such as 41 then 42; the
            // select orders by m_autoID, so row 0 is the earlier insert.
            Assert.Equal((int)dt.Rows[0][0] + 1, (int)dt.Rows[1][0]);
            Assert.Equal(typeof(DateTime), dt.Columns["m_starttime"].DataType);
            Assert.Equal(start, dt.Rows[0]["m_starttime"]);
            // Column 9 must come back with the text False, which is the text a false boolean
            // gives.
            Assert.Equal("False", dt.Rows[0][9].ToString());
            Assert.Equal("第一会议室", dt.Rows[0]["m_meetingroom"]);
        }

        [Fact]
        public void AFailedStatementAnswersFalseOrNullAndClosesItsConnection()
        {
            var bll = new BLL.dept();
            var dept = new Model.dept { deptid = "D" + Guid.NewGuid().ToString("N").Substring(0, 8), deptname = "财务部", deptintro = "" };
            Assert.True(bll.insert(dept));

            // Inserting the same deptid a second time must answer false rather than throw, and it
            // must leave the connection closed.
            Assert.False(bll.insert(dept));
            Assert.Equal(ConnectionState.Closed, SQLHelper.conn.State);
            // A select that names an unknown column answers null instead of a table.
            Assert.Null(new BLL.CarManager().select("no_such_column='x'"));
            Assert.Equal(ConnectionState.Closed, SQLHelper.conn.State);

            string bad = "select * from T_NoSuchTable";
            foreach (Action call in new Action[] { () => SQLHelper.GetDataSet(bad), () => SQLHelper.GetDataSet(bad, "t"),
                () => SQLHelper.GetDataTable(bad), () => SQLHelper.GetDataTable(bad, CommandType.Text, null),
                () => SQLHelper.ExecuteNonQuery(bad), () => SQLHelper.ExecuteNonQuery(bad, CommandType.Text, null),
                () => SQLHelper.ExecuteReader(bad), () => SQLHelper.ExecuteReader(bad, CommandType.Text, null),
                () => SQLHelper.ExecuteScalar(bad), () => SQLHelper.ExecuteScalar(bad, CommandType.Text, null) })
            {
                // Assert.Throws matches the exact type, so every helper must surface a plain
                // Exception, not a SqlException.
                Assert.Throws<Exception>(call);
                Assert.Equal(ConnectionState.Closed, SQLHelper.conn.State);
            }
        }

        [Fact]
        public void TheSameParametersServeASecondCall()
        {
            // One list serves every call, two passes of four calls each. An SqlParameter can
            // belong to only one command's collection at a time, so any call that left the
            // parameters attached would make the next call fail.
            var lists = new List<SqlParameter> { new SqlParameter("@n", "nobody") };
            string sql = "select stu_user from T_Users where stu_user = @n";
            for (int i = 0; i < 2; i++)
            {
                Assert.True(SQLHelper.Execute("update T_Users set stu_pwd = stu_pwd where stu_user = @n", lists));
                // No row matches, so ExecuteScalar gives null rather than DBNull.
                Assert.Null(SQLHelper.ExecuteScalar(sql, CommandType.Text, lists.ToArray()));
                Assert.Equal(0, SQLHelper.GetDataTable(sql, CommandType.Text, lists.ToArray()).Rows.Count);
                using (SqlDataReader reader = SQLHelper.ExecuteReader(sql, CommandType.Text, lists.ToArray()))
                    Assert.False(reader.Read());
            }
        }

        [Fact]
        public void CallsFromSeveralThreadsAtOnceEachRunOnTheirOwnConnection()
        {
            var bll = new BLL.dept();
            string batch = Guid.NewGuid().ToString("N").Substring(0, 6);
            // A hundred inserts and selects run four at a time, and each must find exactly its own
            // row. The ids are batch plus i, for example ab12cd0 through ab12cd99.
            Parallel.For(0, 100, new ParallelOptions { MaxDegreeOfParallelism = 4 }, i =>
            {
                string id = batch + i;
                Assert.True(bll.insert(new Model.dept { deptid = id, deptname = "并发", deptintro = "" }));
                Assert.Equal(1, bll.select("deptid='" + id + "'").Rows.Count);
            });
        }
    }
}
