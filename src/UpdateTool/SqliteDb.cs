using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace UpdateTool
{
    /// <summary>
    /// 升级工具访问本地库DB\eTaxDB.db（程序目录下）的帮助类。
    /// </summary>
    public class SqliteDb
    {
        /// <summary>
        /// DoUpdate复制并升级的库：程序目录下的DB\eTaxDB.db
        /// </summary>
        public static string DbFile
        {
            // Rebuilt from Application.StartupPath on every read, so it follows the program
            // folder, not the current directory.
            get { return Path.Combine(Path.Combine(Application.StartupPath, "DB"), "eTaxDB.db"); }
        }

        private static SQLiteConnection OpenConnection()
        {
            // Only DataSource is set, so System.Data.SQLite's defaults apply; with those, Open
            // creates an empty database file when DbFile is missing.
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = DbFile;
            SQLiteConnection connection = new SQLiteConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 执行查询，返回第一行第一列；无结果时返回null。
        /// </summary>
        public static object GetSingle(string SQLString)
        {
            using (SQLiteConnection connection = OpenConnection())
            {
                using (SQLiteCommand cmd = new SQLiteCommand(SQLString, connection))
                {
                    // ExecuteScalar gives null for no row and DBNull.Value for a NULL first
                    // column; both come back as null, so a caller cannot tell them apart.
                    object obj = cmd.ExecuteScalar();
                    if (obj == null || obj == DBNull.Value)
                    {
                        return null;
                    }
                    return obj;
                }
            }
        }

        /// <summary>
        /// 按列表顺序在一个事务中执行多条SQL（每一项可含用分号隔开的几条语句）；失败时全部回滚并抛出异常。
        /// </summary>
        public static void ExecuteSqlTran(ArrayList SQLStringList)
        {
            using (SQLiteConnection connection = OpenConnection())
            {
                using (SQLiteTransaction trans = connection.BeginTransaction())
                {
                    try
                    {
                        // Items run in list order on one connection and transaction; an item that
                        // is not a string, or is empty or only whitespace, is skipped instead of
                        // failing.
                        foreach (object item in SQLStringList)
                        {
                            string strsql = item as string;
                            if (string.IsNullOrEmpty(strsql) || strsql.Trim().Length == 0)
                            {
                                continue;
                            }
                            using (SQLiteCommand cmd = new SQLiteCommand(strsql, connection, trans))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Commit happens only after every item has run; with items A, B, C where B
                        // throws, A is rolled back, C never runs, and throw passes B's original
                        // exception on.
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 表是否存在
        /// </summary>
        public static bool IfTableExists(string TableName)
        {
            // The name becomes a literal with each single quote doubled (a'b turns into 'a''b'),
            // and COLLATE NOCASE ignores case; count(*) always returns one row, so a missing table
            // gives 0, not null.
            object obj = GetSingle("select count(*) from sqlite_master where type='table' and name='" + TableName.Replace("'", "''") + "' COLLATE NOCASE");
            return obj != null && Convert.ToInt32(obj) > 0;
        }

        /// <summary>
        /// 列是否存在。表名、列名可带方括号（[L12Qmye]），大小写不计。
        /// </summary>
        public static bool IfColumExists(string TableName, string ColumName)
        {
            string table = TableName.Trim().Trim('[', ']');
            string column = ColumName.Trim().Trim('[', ']');
            using (SQLiteConnection connection = OpenConnection())
            {
                // table_info yields one row per column with its name in "name"; a table that does
                // not exist yields no rows, so the method returns false instead of throwing.
                using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA table_info([" + table + "])", connection))
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The first case-insensitive match returns at once; the using blocks
                            // still close the reader, command and connection.
                            if (string.Equals(Convert.ToString(reader["name"]), column, StringComparison.OrdinalIgnoreCase))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
