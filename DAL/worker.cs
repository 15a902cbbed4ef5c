/*
 * Reads and writes employee rows in T_YuangongXinxi through DBUtility.SQLHelper. Insert, update
 * and delete each build a SqlParameter list for Execute and return its bool. Select instead
 * returns a DataSet from query, unlike the DataTable that tel.select returns. BLL.worker forwards
 * its calls to these methods unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using DBUtility;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public class worker
    {
        public bool insert(model.worker mw)
        {
            // Values map to table columns by position, so the seven parameters must follow the
            // table's column order.
            string sql = "insert into T_YuangongXinxi values (@userid,@username,@usersex,@userbirthday,@userzhiwei,@userschool,@usertel)";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@userid", mw.userid));
            lt.Add(new System.Data.SqlClient.SqlParameter("@username", mw.username));
            lt.Add(new System.Data.SqlClient.SqlParameter("@usersex", mw.usersex));
            lt.Add(new System.Data.SqlClient.SqlParameter("@userbirthday", mw.userbirthday));
            lt.Add(new System.Data.SqlClient.SqlParameter("@userzhiwei", mw.userzhiwei));
            lt.Add(new System.Data.SqlClient.SqlParameter("@userschool", mw.userschool));
            lt.Add(new System.Data.SqlClient.SqlParameter("@usertel", mw.usertel));
            return SQLHelper.Execute(sql, lt);
        }
        public bool delete(string userid)
        {
            // Deletes all rows matching userid.
            string sql = "delete from T_YuangongXinxi where userid=@userid";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@userid", userid));
            return SQLHelper.Execute(sql, lt);
        }
        public DataSet select(string strWhere)
        {
            string sql = "select * from T_YuangongXinxi";
            // An empty strWhere selects every employee; otherwise the text follows " where " as
            // written, so it must be valid SQL over T_YuangongXinxi columns.
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLHelper.query(sql);
        }
        public bool update(model.worker mw, string olduserid)
        {
            // Matching on @olduserid lets userid itself change: olduserid "001" with mw.userid
            // "002" rewrites row 001 under id 002; passing the same id keeps it.
            string sql = "update T_YuangongXinxi set userid=@userid,username=@username,usersex=@usersex,userbirthday=@userbirthday,userzhiwei=@userzhiwei,userschool=@userschool,usertel=@usertel where userid=@olduserid";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@userid", mw.userid));
            lt.Add(new System.Data.SqlClient.SqlParameter("@username", mw.username));
            lt.Add(new System.Data.SqlClient.SqlParameter("@usersex", mw.usersex));
            lt.Add(new System.Data.SqlClient.SqlParameter("@userbirthday", mw.userbirthday));
            lt.Add(new System.Data.SqlClient.SqlParameter("@userzhiwei", mw.userzhiwei));
            lt.Add(new System.Data.SqlClient.SqlParameter("@userschool", mw.userschool));
            lt.Add(new System.Data.SqlClient.SqlParameter("@usertel", mw.usertel));
            // @olduserid is added last, but SqlClient binds named parameters by name, so the order
            // of the list does not matter here.
            lt.Add(new System.Data.SqlClient.SqlParameter("@olduserid", olduserid));
            return SQLHelper.Execute(sql, lt);
        }

    }
}
