/*
 * Keeps the T_Car table in step with model.car objects, using c_carID as the row key for delete
 * and update. Writes bind their values as parameters and go through SQLHelper.Execute, whose bool
 * result is returned unchanged. Reads return a DataSet from SQLHelper.query rather than a
 * DataTable.
 */
using System.Collections.Generic;
using System.Linq;
using model;
using DBUtility;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public class cars
    {
        /// <summary>
        /// The values bind by position, so the four parameters must follow T_Car's column order.
        /// </summary>
        public bool insert(model.car mc)
        {
            string sql = "insert into T_Car values (@c_carID,@c_cartype,@c_driver,@c_stau)";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_carID", mc.c_carID));
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_cartype", mc.c_cartype));
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_driver", mc.c_driver));
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_stau", mc.c_stau));
            return SQLHelper.Execute(sql, lt);


        }
        public bool delete(string c_carID)
        {
            string sql = "delete from T_Car where c_carID=@c_carID";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_carID", c_carID));
            return SQLHelper.Execute(sql, lt);
        }
        /// <summary>
        /// An empty strWhere lists every car; any other text follows " where " exactly as given, so
        /// "c_carID='A1'" gives "select * from T_Car where c_carID='A1'".
        /// </summary>
        public DataSet select(string strWhere)
        {
            string sql = "select * from T_Car";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLHelper.query(sql);

        }

        /// <summary>
        /// The row is located by oldcarid and all four columns are overwritten, so the key itself
        /// can change: renaming car A1 to B2 passes oldcarid "A1" and mc.c_carID "B2", and an
        /// unchanged key passes the same value in both.
        /// </summary>
        public bool update(model.car mc, string oldcarid)
        {
            string sql = "update T_Car set c_carID=@c_carID,c_cartype=@c_cartype,c_driver=@c_driver,c_stau=@c_stau where c_carID=@oldcarid";
            List<System.Data.SqlClient.SqlParameter> lt = new List<System.Data.SqlClient.SqlParameter>();
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_carID", mc.c_carID));
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_cartype", mc.c_cartype));
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_driver", mc.c_driver));
            lt.Add(new System.Data.SqlClient.SqlParameter("@c_stau", mc.c_stau));
            lt.Add(new System.Data.SqlClient.SqlParameter("@oldcarid", oldcarid));
            return SQLHelper.Execute(sql, lt);
        }
    }
}
