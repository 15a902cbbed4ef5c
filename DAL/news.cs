/*
 * Adds, removes and lists rows of the T_News table for MODEL.news objects. Writes bind their
 * values as parameters and return SQLHelper.Execute's bool, while select returns a DataTable built
 * from a raw condition.
 */
using System.Collections.Generic;
using System.Linq;
using DBUtility;

namespace DAL
{
    public class news
    {
        /// <summary>
        /// The positional values list means the theme, time, content and picture parameters must
        /// follow T_News' column order; n_noticid is not supplied.
        /// </summary>
        public bool insert(MODEL.news New)
        {
            string sql = "insert into T_News values (@n_theme,@n_time,@n_content,@n_picture)";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@n_theme", New.n_theme));
            lt.Add(new System.Data.SqlClient.SqlParameter("@n_time", New.n_time));
            lt.Add(new System.Data.SqlClient.SqlParameter("@n_content", New.n_content));
            lt.Add(new System.Data.SqlClient.SqlParameter("@n_picture", New.n_picture));
            return SQLHelper.Execute(sql, lt);
        }
        /// <summary>
        /// Rows are matched on n_noticid, which is passed as a string parameter.
        /// </summary>
        public bool delete(string n_noticid)
        {
            string sql = "delete from T_News where n_noticid=@n_noticid";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@n_noticid", n_noticid));
            return SQLHelper.Execute(sql, lt);
        }
        /// <summary>
        /// An empty strWhere returns all news; otherwise the text is appended after " where ", e.g.
        /// "n_theme='x'".
        /// </summary>
        public System.Data.DataTable select(string strWhere)
        {
            string sql = "select * from T_News";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLHelper.GetDataTable(sql);
        }
    }
}
