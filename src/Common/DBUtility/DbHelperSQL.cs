/*
 * Runs the data-access layer's SQL Server–style statements against a local SQLite file through
 * System.Data.SQLite. Every public call opens its own connection via OpenConnection, builds a
 * command with PrepareCommand, executes it and disposes everything before returning, so no
 * connection or command is shared between calls. PrepareCommand sends the text through ToSQLite,
 * which rewrites a leading select top N into a trailing limit N, and copies each SqlParameter into
 * an SQLiteParameter by name. GetMaxID and Exists build on the private GetSingle, which folds
 * DBNull into null. ExecuteSqlTran is the only path that groups statements under one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Pelbevio.eTax.Common.DBUtility
{
    /// <summary>
    /// 数据访问基础类（本地SQLite库）。
    /// 数据访问层按SqlParameter写好的SQL在这里交给System.Data.SQLite执行：
    /// 参数按名字（@x）对应，SQLite不能照原样执行的写法（select top N）在执行前改写。
    /// 连接字符串取自PubConstant.ConnectionString。
    /// </summary>
    public abstract class DbHelperSQL
    {
        public DbHelperSQL()
        {
        }

        #region 连接

        /// <summary>
        /// 打开PubConstant.ConnectionString所指的库。相对路径按程序目录解析，反斜杠按本机的路径分隔符处理。
        /// </summary>
        private static SQLiteConnection OpenConnection()
        {
            // The builder parses the configured string so that only the Data Source part is
            // rewritten and every other keyword passes through unchanged.
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder(PubConstant.ConnectionString);
            string dataSource = builder.DataSource;
            // An empty data source and the in-memory name are left alone; only file paths are
            // resolved.
            if (!string.IsNullOrEmpty(dataSource) && dataSource != ":memory:")
            {
                // On Windows the separator is already a backslash, so this changes nothing there;
                // elsewhere a configured Data\x.db becomes Data/x.db.
                dataSource = dataSource.Replace('\\', Path.DirectorySeparatorChar);
                if (!Path.IsPathRooted(dataSource))
                {
                    // A relative path is anchored to the program directory rather than the current
                    // directory, so the same database file is opened wherever the program was
                    // started from.
                    dataSource = Path.Combine(Application.StartupPath, dataSource);
                }
                builder.DataSource = dataSource;
            }
            SQLiteConnection connection = new SQLiteConnection(builder.ConnectionString);
            // The connection is returned already open; each caller disposes it in its own using
            // block.
            connection.Open();
            return connection;
        }

        #endregion

        #region 公用方法

        /// <summary>
        /// 取最大ID加1（表中没有记录时为1）
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // On an empty table max() yields NULL and NULL+1 stays NULL, which GetSingle turns
            // into null and this method into 1; with a highest value of 41 the result is 42.
            string strsql = "select max(" + FieldName + ")+1 from " + TableName;
            object obj = GetSingle(strsql);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 是否存在：查询结果的第一行第一列不为空且不为0。
        /// 传入select count(1)时按数目判断；传入select *时第一列是文本，有行即为存在。
        /// </summary>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            if (obj == null)
            {
                return false;
            }
            decimal cmdresult;
            // Numeric text such as "0" gives false and "3" gives true; text that does not parse,
            // such as a name column from select *, counts as found.
            if (decimal.TryParse(obj.ToString(), out cmdresult))
            {
                return cmdresult != 0;
            }
            return true;
        }

        #endregion

        #region 执行SQL语句

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SQLiteConnection connection = OpenConnection())
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                    // ExecuteNonQuery returns the number of rows changed, which the data-access
                    // classes treat as success when it is greater than zero.
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 按列表的顺序在一个事务中执行多条SQL语句。
        /// 每一项的Key是SQL，Value是它的SqlParameter[]（可为null）；任何一条失败则全部回滚并抛出异常。
        /// </summary>
        public static int ExecuteSqlTran(List<KeyValuePair<string, object>> SQLStringList)
        {
            using (SQLiteConnection connection = OpenConnection())
            {
                using (SQLiteTransaction trans = connection.BeginTransaction())
                {
                    // count sums the affected rows of all statements, e.g. two updates touching 1
                    // and 3 rows return 4.
                    int count = 0;
                    try
                    {
                        foreach (KeyValuePair<string, object> item in SQLStringList)
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand())
                            {
                                // The as cast leaves the parameters null when Value is not a
                                // SqlParameter[], so such an entry runs without parameters;
                                // passing trans puts every command into the same transaction.
                                PrepareCommand(cmd, connection, trans, item.Key, item.Value as SqlParameter[]);
                                count += cmd.ExecuteNonQuery();
                            }
                        }
                        // Commit happens only after every statement has run, and the count is
                        // returned only then.
                        trans.Commit();
                        return count;
                    }
                    catch
                    {
                        // Rollback undoes the statements already executed, then the original
                        // exception is rethrown to the caller.
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）；无结果时返回null。
        /// </summary>
        public static object GetSingle(string SQLString)
        {
            // The null goes to the params overload as the array itself, so PrepareCommand adds no
            // parameters.
            return GetSingle(SQLString, null);
        }

        /// <summary>
        /// 执行一条带参数的计算查询结果语句，返回查询结果（object）；无结果时返回null。
        /// </summary>
        private static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SQLiteConnection connection = OpenConnection())
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                    object obj = cmd.ExecuteScalar();
                    // Both a missing row (null) and a SQL NULL (DBNull) are reported as null, so
                    // callers test a single case.
                    if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                    {
                        return null;
                    }
                    else
                    {
                        return obj;
                    }
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString)
        {
            return Query(SQLString, null);
        }

        /// <summary>
        /// 执行带参数的查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SQLiteConnection connection = OpenConnection())
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                    {
                        DataSet ds = new DataSet();
                        // The result table is named "ds"; callers read it as Tables[0], which
                        // holds zero rows when nothing matched.
                        da.Fill(ds, "ds");
                        return ds;
                    }
                }
            }
        }

        #endregion

        #region 参数与语句

        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            cmd.Connection = conn;
            // Every statement passes through ToSQLite here, so all execution paths share the
            // top-to-limit rewrite.
            cmd.CommandText = ToSQLite(cmdText);
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.CommandType = CommandType.Text;
            // A null parameter array is allowed and means a statement without placeholders.
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    cmd.Parameters.Add(ToSQLiteParameter(parameter));
                }
            }
        }

        /// <summary>
        /// SqlParameter转为同名的SQLiteParameter。空值写为NULL；decimal按实数保存。
        /// </summary>
        private static SQLiteParameter ToSQLiteParameter(SqlParameter parameter)
        {
            object value = parameter.Value;
            // A null value is sent as DBNull so the column is written as SQL NULL.
            if (value == null)
            {
                value = DBNull.Value;
            }
            else if (value is decimal)
            {
                // decimal is converted to double before binding, so such values are stored as
                // SQLite REAL.
                value = Convert.ToDouble((decimal)value);
            }
            else if (value is Enum)
            {
                // Enum values are bound by their integer value rather than by name.
                value = Convert.ToInt32(value);
            }
            // Only the name and value are carried over; the SqlDbType and size the caller set,
            // such as Char 50, are not applied, and placeholders are matched by their @ name.
            SQLiteParameter result = new SQLiteParameter(parameter.ParameterName);
            result.Value = value;
            return result;
        }

        /// <summary>
        /// Group 1 captures the leading select with optional distinct and group 2 the row count;
        /// the ^ anchor means only a top right after the statement's first select is matched, in
        /// any letter case.
        /// </summary>
        private static readonly Regex topRegex = new Regex(@"^(\s*select\s+(?:distinct\s+)?)top\s+(\d+)\s+", RegexOptions.IgnoreCase);

        /// <summary>
        /// 把SQL Server的“select top N ...”改写为SQLite的“select ... limit N”。其余语句照原样执行。
        /// </summary>
        private static string ToSQLite(string sql)
        {
            Match m = topRegex.Match(sql);
            if (!m.Success)
            {
                return sql;
            }
            // rest is everything after "top N ", with trailing whitespace cut so limit lands after
            // the last clause: "select  top 1 ID,VType from Sys_Version  where ID=@ID " becomes
            // "select  ID,VType from Sys_Version  where ID=@ID limit 1".
            string rest = sql.Substring(m.Length).TrimEnd();
            // A trailing semicolon is removed and put back after the limit clause, since limit has
            // to come before it.
            bool semicolon = rest.EndsWith(";");
            if (semicolon)
            {
                rest = rest.Substring(0, rest.Length - 1);
            }
            return m.Groups[1].Value + rest + " limit " + m.Groups[2].Value + (semicolon ? ";" : string.Empty);
        }

        #endregion
    }
}
