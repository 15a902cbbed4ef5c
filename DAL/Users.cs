/*
 * Lists and adds rows in T_Users through SQLHelper, with select taking a raw SQL condition and
 * insert binding the two Models.Users fields as parameters.
 */
using System.Collections.Generic;
using System.Linq;
using DBUtility;

namespace DAL
{
    public class Users
    {
        public System.Data.DataTable select(string strWhere)
        {
            string sql = "select * from T_Users ";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return DBUtility.SQLHelper.GetDataTable(sql);
        }

        /// <summary>
        /// This positional insert relies on stu_user and stu_pwd matching the order of T_Users'
        /// columns.
        /// </summary>
        public bool insert(Models.Users inst)
        {
            string sql = "insert into T_Users values ( @stu_user , @stu_pwd )";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@stu_user", inst.stu_user));
            lt.Add(new System.Data.SqlClient.SqlParameter("@stu_pwd", inst.stu_pwd));
            return DBUtility.SQLHelper.Execute(sql, lt);
        }
    }
}
