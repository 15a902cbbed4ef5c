/*
 * Reads and writes rows of the T_Meeting table for Models.T_Meeting objects, with each method
 * building one SQL statement and passing it to SQLHelper. Insert, delete and update bind their
 * values as SqlParameter objects, while select splices a caller-written condition into the query
 * text. The class holds no state, so its methods can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using DBUtility;
using System.Data.SqlClient;
using System.Data;
using Models;


namespace DAL
{
    public class T_Meeting
    {
        /// <summary>
        /// The insert has no column list, so the ten values bind to the table's columns by position
        /// and this parameter order must match the table's column order; m_autoID is never supplied
        /// here.
        /// </summary>
        public bool insert(Models.T_Meeting meet)
        {
            string sql = "insert into T_Meeting values ( @m_meetingroom , @m_chargedept , @m_topicmeeting, @m_naturemeeting, @m_hostmeeting, @m_starttime, @m_endtime, @m_main, @m_statemeeting, @m_isdel)";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_meetingroom", meet.m_meetingroom));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_chargedept", meet.m_chargedept));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_topicmeeting", meet.m_topicmeeting));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_naturemeeting", meet.m_naturemeeting));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_hostmeeting", meet.m_hostmeeting));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_starttime", meet.m_starttime));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_endtime", meet.m_endtime));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_main", meet.m_main));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_statemeeting", meet.m_statemeeting));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_isdel", meet.m_isdel));
            return SQLHelper.Execute(sql, lt);
        }
        /// <summary>
        /// The key is sent as a string parameter and compared against m_autoID, so any conversion
        /// to the column's type happens in the database.
        /// </summary>
        public bool delete(string index)
        {
            string sql = " delete from T_Meeting where m_autoID=@m_autoID";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_autoID", index));
            return SQLHelper.Execute(sql, lt);
        }
        /// <summary>
        /// Only m_statemeeting is written, and every other field of meet is ignored; the row is
        /// picked by auto, not by any field of meet.
        /// </summary>
        public bool update(Models.T_Meeting meet, int auto)
        {
            string sql = "update T_Meeting set m_statemeeting=@m_statemeeting where m_autoID=@m_autoID";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_statemeeting", meet.m_statemeeting));
            lt.Add(new System.Data.SqlClient.SqlParameter("@m_autoID", auto));
            return SQLHelper.Execute(sql, lt);
        }
        /// <summary>
        /// An empty strWhere returns every meeting; any other text is appended after " where "
        /// unchanged, so "m_isdel=0" gives "select * from T_Meeting where m_isdel=0".
        /// </summary>
        public DataTable select(string strWhere)
        {
            string sql = "select * from T_Meeting";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLHelper.GetDataTable(sql);
        }


    }
}
