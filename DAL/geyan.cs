/*
 * Adds, removes and lists rows of the T_Geyan table for MODEL.geyan objects, with writes bound as
 * parameters through SQLHelper.Execute and reads returned as a DataTable.
 */
using System.Collections.Generic;
using System.Linq;
using DBUtility;

namespace DAL
{
    public class geyan
    {
        /// <summary>
        /// The three values bind by position and a_ID is not supplied, so the parameter order must
        /// match the table's remaining columns.
        /// </summary>
        public bool insert(MODEL.geyan geyan)
        {
            string sql = "insert into T_Geyan values (@a_theme,@a_content,@a_time)";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@a_theme", geyan.a_theme));
            lt.Add(new System.Data.SqlClient.SqlParameter("@a_content", geyan.a_content));
            lt.Add(new System.Data.SqlClient.SqlParameter("@a_time", geyan.a_time));
            return SQLHelper.Execute(sql, lt);
        }
        /// <summary>
        /// Deletes the rows whose a_ID equals the given string.
        /// </summary>
        public bool delete(string a_ID)
        {
            string sql = "delete from T_Geyan where a_ID=@a_ID";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@a_ID", a_ID));
            return SQLHelper.Execute(sql, lt);
        }
        /// <summary>
        /// An empty strWhere returns every row; any other text follows " where " verbatim.
        /// </summary>
        public System.Data.DataTable select(string strWhere)
        {
            string sql = "select * from T_Geyan";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLHelper.GetDataTable(sql);
        }
    }
}
