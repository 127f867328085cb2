// Build-time tool: makes the starting database from the schema text. Usage: MakeDb <schema.sql> <out.db>
using System;
using System.Data.SQLite;
using System.IO;
using System.Text;

namespace MakeDb
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: MakeDb <schema.sql> <out.db>");
                return 2;
            }
            string sql = File.ReadAllText(args[0], Encoding.UTF8);
            string dbFile = Path.GetFullPath(args[1]);
            string tmpFile = dbFile + ".tmp";
            if (File.Exists(tmpFile))
            {
                File.Delete(tmpFile);
            }
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = tmpFile;
            using (SQLiteConnection conn = new SQLiteConnection(builder.ConnectionString))
            {
                conn.Open();
                using (SQLiteTransaction trans = conn.BeginTransaction())
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, trans))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    trans.Commit();
                }
            }
            SQLiteConnection.ClearAllPools();
            if (File.Exists(dbFile))
            {
                File.Delete(dbFile);
            }
            File.Move(tmpFile, dbFile);
            Console.WriteLine("MakeDb: " + dbFile);
            return 0;
        }
    }
}
