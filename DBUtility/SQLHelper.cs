using System; 
using System.Data; 
using System.Configuration; 
using System.Collections.Generic; 

namespace DBUtility
{ 
    /// <summary>
    /// These are static helpers over a connection field and a command field of each thread's own. Each
    /// call opens conn, runs a command and, except in ExecuteReader when it succeeds, closes it before
    /// returning.
    /// </summary>
    public class SQLHelper 
    { 
        //连接数据库的字符串, 
        [ThreadStatic]
        public static System.Data.SqlClient.SqlConnection conn = null; 
        [ThreadStatic]
        public static System.Data.SqlClient.SqlCommand cmd = null; 
        /// <summary>
        /// This is read once, when the type is first used, from the appSettings key "connstr". If
        /// the key is absent it stays null and every Init call fails when it opens the connection.
        /// </summary>
        public static string connstr = System.Configuration.ConfigurationSettings.AppSettings["connstr"]; 
        public SQLHelper() 
        { 
        }

        /// <summary> 
        /// 该方法实现了对象Conn的初始化工作 
        /// </summary> 
        public static System.Data.SqlClient.SqlConnection Init() 
        { 
            try 
            { 
                // Every call builds a new connection and overwrites this thread's field. A
                // connection that an earlier caller still holds (for example one behind an open
                // reader) is no longer reachable through conn.
                conn = new System.Data.SqlClient.SqlConnection(connstr); 
                if (conn.State != ConnectionState.Open) 
                { 
                    conn.Open(); 
                } 
            } 
            catch (Exception ex) 
            { 
                // Only the message is kept. Callers always receive a plain System.Exception,
                // without the original type (such as SqlException) or its inner exception.
                throw new Exception(ex.Message); 
            }

            return conn; 
        }

        /// <summary> 
        /// 为cmd赋初值 
        /// </summary> 
        /// <param name="cmd">要赋值的cmd</param> 
        /// <param name="cmdText">sql语句</param> 
        /// <param name="cmdType">sql执行类型</param> 
        /// <param name="cmdParms">执行sql需要的参数</param> 
        private static void SetCommand(System.Data.SqlClient.SqlCommand cmd, string cmdText, CommandType cmdType, System.Data.SqlClient.SqlParameter[] cmdParms) 
        { 
            cmd.Connection = conn; 
            cmd.CommandText = cmdText; 
            cmd.CommandType = cmdType; 
            if (cmdParms != null) 
            {
                // A SqlParameter can belong to only one command's collection at a time, so reusing
                // the same array with another command needs the earlier collection cleared first.
                cmd.Parameters.AddRange(cmdParms);
            } 
        }

        /// <summary> 
        /// 该方法从数据库服务器返回一个DataSet对象 
        /// </summary> 
        /// <param name="sqlstr">sql语句</param> 
        /// <returns>DataSet</returns> 
        public static System.Data.DataSet GetDataSet(string sqlstr) 
        {
            System.Data.DataSet DS = new System.Data.DataSet(); 
            try 
            { 
                Init(); 
                // Because the command text is built by the caller, the SQL is run exactly as
                // passed, with no parameters.
                System.Data.SqlClient.SqlDataAdapter SDA = new System.Data.SqlClient.SqlDataAdapter(sqlstr, conn); 
                SDA.Fill(DS); 
                // Close is reached here only on success. When Fill throws, the catch closes conn.
                conn.Close(); 
            } 
            catch(Exception ex) 
            { 
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            }

            return DS; 
        }

        /// <summary> 
        /// 返回一个DataSet对象 
        /// </summary> 
        /// <param name="sqlstr">sql语句</param> 
        /// <param name="tableName">表名</param> 
        /// <returns>DataSet</returns> 
        public static System.Data.DataSet GetDataSet(string sqlstr, string tableName) 
        {
            System.Data.DataSet DS = new System.Data.DataSet(); 
            try 
            { 
                Init();
                System.Data.SqlClient.SqlDataAdapter SDA = new System.Data.SqlClient.SqlDataAdapter(sqlstr, conn); 
                // The first result set is stored under tableName. Any further result sets get
                // tableName with a number appended.
                SDA.Fill(DS, tableName); 
                conn.Close(); 
            } 
            catch(Exception ex) 
            { 
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            }

            return DS; 
        }

        /// <summary> 
        /// 返回DataTable(用于转移) 
        /// </summary> 
        /// <param name="cmdText">Sql</param> 
        /// <returns></returns> 
        public static System.Data.DataTable GetDataTable(string cmdText) 
        {
            System.Data.DataSet DS = new System.Data.DataSet(); 
            try 
            { 
                Init();
                cmd = new System.Data.SqlClient.SqlCommand(cmdText, conn); 
                System.Data.SqlClient.SqlDataAdapter SDA = new System.Data.SqlClient.SqlDataAdapter(cmd); 
                SDA.Fill(DS); 
                conn.Close(); 
            } 
            catch (Exception ex) 
            { 
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            }

            // This indexing is outside the try, so a command that returns no result set raises an
            // unwrapped IndexOutOfRangeException rather than the wrapped exception.
            return DS.Tables[0]; 
        }

        /// <summary> 
        /// 用于生成DataTable 
        /// </summary> 
        /// <param name="cmdText">Sql</param> 
        /// <param name="cmdType">Sql类型</param> 
        /// <param name="cmdParms">参数数组</param> 
        /// <returns>DataTable</returns> 
        public static System.Data.DataTable GetDataTable(string cmdText, CommandType cmdType, System.Data.SqlClient.SqlParameter[] cmdParms) 
        {
            System.Data.DataSet DS = new System.Data.DataSet(); 
            try 
            { 
                Init(); 
                cmd = new System.Data.SqlClient.SqlCommand(); 
                SetCommand(cmd, cmdText, cmdType, cmdParms); 
                System.Data.SqlClient.SqlDataAdapter SDA = new System.Data.SqlClient.SqlDataAdapter(cmd); 
                SDA.Fill(DS); 
                cmd.Parameters.Clear(); 
                conn.Close(); 
            } 
            catch (Exception ex) 
            { 
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            }

            // If the procedure or statement yields no result set, this throws outside the try, as
            // in the other GetDataTable overload.
            return DS.Tables[0]; 
        }

        /// <summary> 
        /// 插入、删除、修改 
        /// </summary> 
        /// <param name="cmdText">sql语句</param> 
        /// <returns>执行的sql语句中所操作的数据库受影响的行数</returns> 
        public static int ExecuteNonQuery(string cmdText) 
        { 
            int result = 0;

            try 
            { 
                Init(); 
                cmd = new System.Data.SqlClient.SqlCommand(cmdText, conn); 
                // The return value is the number of rows affected, or -1 when the statement is not
                // an INSERT, UPDATE or DELETE (or when SET NOCOUNT ON is in effect).
                result = cmd.ExecuteNonQuery(); 
                conn.Close(); 
            } 
            catch (Exception ex) 
            { 
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message);
            }

            return result; 
        }

        /// <summary> 
        /// 插入、删除、修改 
        /// </summary> 
        /// <param name="cmdText">sql语句</param> 
        /// <param name="cmdType">sql语句类型</param> 
        /// <param name="cmdParms">执行sql需要的参数</param> 
        /// <returns>执行的sql语句中所操作的数据库受影响的行数</returns> 
        public static int ExecuteNonQuery(string cmdText, System.Data.CommandType cmdType, System.Data.SqlClient.SqlParameter[] cmdParms) 
        { 
            int result = 0; 
            try 
            { 
                Init(); 
                cmd = new System.Data.SqlClient.SqlCommand(); 
                SetCommand(cmd, cmdText, cmdType, cmdParms); 
                result = cmd.ExecuteNonQuery(); 
                // Clearing detaches the caller's parameters, so the same SqlParameter objects can
                // be added to a later command. Output parameter values remain readable on those
                // objects.
                cmd.Parameters.Clear(); 
                conn.Close(); 
            } 
            catch (Exception ex) 
            { 
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            }

            return result; 
        }

        /// <summary> 
        /// 返回 SqlDataReader 对象值 
        /// </summary> 
        /// <param name="cmdText">sql语句</param> 
        /// <returns>SqlDataReader</returns> 
        public static System.Data.SqlClient.SqlDataReader ExecuteReader(string cmdText) 
        {
            System.Data.SqlClient.SqlDataReader SDR; 
            try 
            { 
                Init(); 
                cmd = new System.Data.SqlClient.SqlCommand(cmdText, conn); 
                // CommandBehavior.CloseConnection ties the connection's lifetime to the reader, so
                // only a failure closes it here and the caller must dispose or close the returned
                // reader to release it.
                SDR = cmd.ExecuteReader(CommandBehavior.CloseConnection); 
            } 
            catch (Exception ex) 
            {
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            }

            return SDR; 
        }

        /// <summary> 
        /// 返回 SqlDataReader 对象值 
        /// </summary> 
        /// <param name="cmdText">sql语句</param> 
        /// <param name="cmdType">sql语句类型</param> 
        /// <param name="cmdParms">执行sql需要的参数</param> 
        /// <returns>SqlDataReader</returns> 
        public static System.Data.SqlClient.SqlDataReader ExecuteReader(string cmdText, System.Data.CommandType cmdType, System.Data.SqlClient.SqlParameter[] cmdParms) 
        { 
            System.Data.SqlClient.SqlDataReader SDR; 
            try 
            {
                Init();
                cmd = new System.Data.SqlClient.SqlCommand(); 
                SetCommand(cmd, cmdText, cmdType, cmdParms); 
                // The connection stays open until the caller closes the returned reader, as in the
                // single-argument overload.
                SDR = cmd.ExecuteReader(CommandBehavior.CloseConnection); 
                cmd.Parameters.Clear(); 
            } 
            catch (Exception ex) 
            {
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            }

            return SDR; 
        }

        /// <summary> 
        /// 返回一个Sql语句查询的结果集中的第一行记录的第一个字段 
        /// </summary> 
        /// <param name="cmdText">sql语句</param> 
        /// <returns>object</returns> 
        public static object ExecuteScalar(string cmdText) 
        { 
            Object result;
            try 
            { 
                Init();
                cmd = new System.Data.SqlClient.SqlCommand(cmdText, conn); 
                // This returns null when the query yields no rows, and DBNull.Value when the first
                // column of the first row is NULL.
                result = cmd.ExecuteScalar(); 
                conn.Close(); 
            } 
            catch(Exception ex) 
            {
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            }

            return result; 
        }

        /// <summary> 
        /// 返回一个Sql语句查询的结果集中的第一行记录的第一个字段 
        /// </summary> 
        /// <param name="cmdText">sql语句</param> 
        /// <param name="cmdType">sql类型</param> 
        /// <param name="cmdParms">sql需要的参数</param> 
        /// <returns>object</returns> 
        public static object ExecuteScalar(string cmdText, CommandType cmdType, System.Data.SqlClient.SqlParameter[] cmdParms) 
        { 
            object result;
            try 
            { 
                Init(); 
                cmd = new System.Data.SqlClient.SqlCommand(); 
                SetCommand(cmd, cmdText, cmdType, cmdParms); 
                // The result is null when there is no row, and DBNull.Value when the first field
                // is NULL.
                result = cmd.ExecuteScalar(); 
                cmd.Parameters.Clear(); 
                conn.Close(); 
            } 
            catch(Exception ex) 
            { 
                if (conn != null) conn.Close(); 
                throw new Exception(ex.Message); 
            } 
            return result; 
        }

        /// <summary> 
        /// 集合执行方法 
        /// </summary> 
        /// <param name="sql">sql语句</param> 
        /// <param name="lists">sql需要的参数</param> 
        /// <returns>bool</returns> 
        public static bool Execute(string sql, List<System.Data.SqlClient.SqlParameter> lists) 
        {
            try 
            { 
                Init(); 
                // This local command shadows the static cmd field, so that field is not changed
                // here. CommandType is left at its default, Text.
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(); 
                cmd.Connection = conn; 
                cmd.CommandText = sql; 
                // lists must not be null. A null list throws here and is reported as false.
                for (int i = 0; i < lists.Count; i++) 
                { 
                    cmd.Parameters.Add(lists[i]); 
                } 
                cmd.ExecuteNonQuery();
                // Clearing detaches the caller's parameters, so the same list can be passed again.
                cmd.Parameters.Clear();
                conn.Close();
                return true; 
            } 
            catch (Exception) 
            { 
                // Any failure, whether from opening, binding or executing, closes the connection and
                // becomes false, and the exception details are discarded.
                if (conn != null) conn.Close(); 
                return false; 
            } 
        }

        /// <summary> 
        /// 集合查询方法 
        /// </summary> 
        /// <param name="sql">sql语句</param> 
        /// <returns></returns> 
        public static System.Data.DataSet query(string sql) 
        { 
            try 
            { 
                Init();
                System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter(sql, conn); 
                System.Data.DataSet ds = new System.Data.DataSet(); 
                sda.Fill(ds); 
                conn.Close(); 
                return ds; 
            }
            catch(Exception) 
            { 
                // Any failure closes the connection and yields null instead of an exception, so
                // callers must check for null before reading ds.Tables.
                if (conn != null) conn.Close(); 
                return null;
            } 
        } 
    } 
}
