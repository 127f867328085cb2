/*
 * Runs SQL against a SQLite file under the application startup folder; every call opens its own
 * connection and disposes it before returning. Callers pass SqlParameter arrays, and
 * PrepareCommand copies only each one's name and value into a SQLiteParameter. GetSingle turns
 * DBNull into null, and Exists and GetMaxID depend on that. ExecuteSqlTran runs a whole batch on
 * one connection and one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.DAL
{
    /// <summary>
    /// 发票认证自己的库 OnlineVerify\DB\eTaxDB.db 的数据访问基础类。
    /// 与Common.DBUtility.DbHelperSQL用法相同(SQL + SqlParameter[])，只是连的是认证库：
    /// 离线比对导入(OV_ImportData)把.db文件复制到这里，认证各DAL也读写这里。
    /// </summary>
    public abstract class DbHelperOV
    {
        /// <summary>
        /// 认证库文件(程序目录下)
        /// </summary>
        public static string DbFile
        {
            // Resolves to <startup folder>\OnlineVerify\DB\eTaxDB.db, so the file location depends
            // on the executable's folder and not on the working directory.
            get { return Path.Combine(Application.StartupPath, Path.Combine("OnlineVerify", Path.Combine("DB", "eTaxDB.db"))); }
        }

        private static SQLiteConnection OpenConnection()
        {
            // The connection is opened here; each caller wraps it in using so it closes after one
            // command.
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + DbFile);
            connection.Open();
            return connection;
        }

        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.Transaction = trans;
            if (cmdParms != null)
            {
                foreach (SqlParameter p in cmdParms)
                {
                    // SqlDbType and size are not carried over; only the parameter name and value
                    // reach SQLite.
                    object value = p.Value;
                    if (value == null)
                    {
                        // Null becomes DBNull so the parameter binds SQL NULL.
                        value = DBNull.Value;
                    }
                    else if (value is DateTime)
                    {
                        // DateTime is stored as "yyyy-MM-dd HH:mm:ss" text; this fixed-width
                        // format compares as text in time order, which the quoted date bounds
                        // built by QueryThroughDate rely on.
                        value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    cmd.Parameters.Add(new SQLiteParameter(p.ParameterName, value));
                }
            }
        }

        public static int GetMaxID(string FieldName, string TableName)
        {
            // max+1 over an empty table is NULL, which GetSingle returns as null, so the first ID
            // is 1.
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            if (obj == null)
            {
                return 1;
            }
            return int.Parse(obj.ToString());
        }

        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            // Meant for count queries: any non-zero scalar means the record exists.
            return obj != null && Convert.ToInt32(obj) != 0;
        }

        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SQLiteConnection connection = OpenConnection())
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 按顺序在一个事务中执行(Key:SQL，Value:SqlParameter[]或null)，任何一条失败则全部回滚并抛出异常。
        /// </summary>
        public static int ExecuteSqlTran(List<KeyValuePair<string, object>> SQLStringList)
        {
            using (SQLiteConnection connection = OpenConnection())
            using (SQLiteTransaction trans = connection.BeginTransaction())
            {
                int count = 0;
                try
                {
                    foreach (KeyValuePair<string, object> item in SQLStringList)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            // Values that are not a SqlParameter[] become null through "as", so
                            // that statement runs without parameters.
                            PrepareCommand(cmd, connection, trans, item.Key, item.Value as SqlParameter[]);
                            // The return value is the total number of affected rows across all
                            // statements.
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    return count;
                }
                catch
                {
                    // Rolling back here undoes every earlier statement in the batch; the exception
                    // is then rethrown to the caller.
                    trans.Rollback();
                    throw;
                }
            }
        }

        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SQLiteConnection connection = OpenConnection())
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                object obj = cmd.ExecuteScalar();
                // Both "no row" and a NULL result become null, so callers test only for null.
                if (obj == null || obj == DBNull.Value)
                {
                    return null;
                }
                return obj;
            }
        }

        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SQLiteConnection connection = OpenConnection())
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // The first table is named "ds", and callers read it as Tables[0].
                    da.Fill(ds, "ds");
                    return ds;
                }
            }
        }
    }
}
