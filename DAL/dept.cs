/*
 * Maps Model.dept objects to rows of the T_Bumen table, with deptid as the key that update and
 * delete match on. Insert, update and delete bind their values as parameters and return
 * SQLHelper.Execute's result. Select builds its query from a raw condition string and returns a
 * DataTable.
 */
using System.Collections.Generic;
using System.Linq;
using DBUtility;
using System.Data.SqlClient;
using System.Data;

namespace DAL
{
    public class dept
    {
        /// <summary>
        /// The values list has no column names, so deptid, deptname and deptintro must match
        /// T_Bumen's column order.
        /// </summary>
        public bool insert(Model.dept Dep)
        {
            string sql = "insert into T_Bumen  values (@deptid,@deptname,@deptintro)";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@deptid", Dep.deptid));
            lt.Add(new System.Data.SqlClient.SqlParameter("@deptname", Dep.deptname));
            lt.Add(new System.Data.SqlClient.SqlParameter("@deptintro", Dep.deptintro));
            return SQLHelper.Execute(sql, lt);
        }

        /// <summary>
        /// The row is matched on olddeptid and deptid is overwritten as well, so a department's id
        /// can be renamed: changing D1 to D2 passes olddeptid "D1" with Dep.deptid "D2".
        /// </summary>
        public bool update(Model.dept Dep, string olddeptid)
        {
            string sql = "update T_Bumen set deptid=@deptid,deptname=@deptname,deptintro=@deptintro where deptid=@olddeptid";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@deptid", Dep.deptid));
            lt.Add(new System.Data.SqlClient.SqlParameter("@deptname", Dep.deptname));
            lt.Add(new System.Data.SqlClient.SqlParameter("@deptintro", Dep.deptintro));
            lt.Add(new System.Data.SqlClient.SqlParameter("@olddeptid", olddeptid));
            return SQLHelper.Execute(sql, lt);
        }

        public bool delete(string deptid)
        {
            string sql = "delete from T_Bumen where deptid=@deptid";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@deptid", deptid));
            return SQLHelper.Execute(sql, lt);
        }

        /// <summary>
        /// An empty strWhere returns all departments; otherwise the text is appended after " where
        /// " as a complete SQL condition.
        /// </summary>
        public System.Data.DataTable select(string strWhere)
        {
            string sql = "select * from T_Bumen";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLHelper.GetDataTable(sql);
        }


    }
}
