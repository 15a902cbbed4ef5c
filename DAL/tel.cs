/*
 * Builds parameterised SQL for the T_Tel table and runs it through DBUtility.SQLHelper. The three
 * writes pass SqlParameter lists to Execute, while select appends a caller-supplied condition and
 * calls GetDataTable.
 */
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class tel
    {
        public bool insert(Model.tel mt)
        {
            // With no column list, the four values fill T_Tel's columns in table order, so the
            // table's columns must line up with this order.
            string sql = "insert into T_Tel  values (@txname,@txmember,@txuser,@txintro)";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@txname", mt.txname));
            lt.Add(new System.Data.SqlClient.SqlParameter("@txmember", mt.txmember));
            lt.Add(new System.Data.SqlClient.SqlParameter("@txuser", mt.txuser));
            lt.Add(new System.Data.SqlClient.SqlParameter("@txintro", mt.txintro));
            return DBUtility.SQLHelper.Execute(sql, lt);
        }

        public bool update(Model.tel mt, string oldtxname)
        {
            // txname is both set and matched against @oldtxname, so a contact can be renamed:
            // oldtxname "A" with mt.txname "B" rewrites every row named A under B.
            string sql = "update T_Tel set txname=@txname,txmember=@txmember,txuser=@txuser,txintro=@txintro where txname=@oldtxname";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@txname", mt.txname));
            lt.Add(new System.Data.SqlClient.SqlParameter("@txmember", mt.txmember));
            lt.Add(new System.Data.SqlClient.SqlParameter("@txuser", mt.txuser));
            lt.Add(new System.Data.SqlClient.SqlParameter("@txintro", mt.txintro));
            lt.Add(new System.Data.SqlClient.SqlParameter("@oldtxname", oldtxname));
            return DBUtility.SQLHelper.Execute(sql, lt);
        }

        public bool delete(string txname)
        {
            // Removes every row whose txname equals the argument, not just one.
            string sql = "delete from T_Tel where txname=@txname";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@txname", txname));
            return DBUtility.SQLHelper.Execute(sql, lt);
        }

        public System.Data.DataTable select(string strWhere)
        {
            string sql = "select * from T_Tel";
            // An empty strWhere returns the whole table; other text is appended verbatim, e.g.
            // "txuser='x'" gives select * from T_Tel where txuser='x'.
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return DBUtility.SQLHelper.GetDataTable(sql);
        }
    }
}
