// Build-time tool: makes a starting database from schema text. Usage: MakeDb <out.db> <schema.sql>...
// The files run in the order given, in one transaction, into a new file that replaces <out.db>.
using System;
using System.Data.SQLite;
using System.IO;
using System.Text;

namespace MakeDb
{
    internal static class Program
    {
        /// <summary>
        /// Exit codes: 2 for too few arguments, 1 when a schema file's SQL fails, 0 after the new
        /// database is in place.
        /// </summary>
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: MakeDb <out.db> <schema.sql>...");
                return 2;
            }
            string dbFile = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(Path.GetDirectoryName(dbFile));
            string tmpFile = dbFile + ".tmp";
            // A leftover temp file from an earlier failed run is removed so SQLite opens a new,
            // empty file.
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
                    for (int i = 1; i < args.Length; i++)
                    {
                        // Each file's whole text goes into one command, and the SQLite provider
                        // runs every statement it holds, in order.
                        string sql = File.ReadAllText(args[i], Encoding.UTF8);
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, trans))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (SQLiteException ex)
                        {
                            Console.Error.WriteLine("MakeDb: " + args[i] + ": " + ex.Message);
                            // Returning here disposes the uncommitted transaction, which rolls it
                            // back, and leaves the existing out.db untouched.
                            return 1;
                        }
                    }
                    trans.Commit();
                }
            }
            // Pooled connections can keep the temp file open, which would make the move below
            // fail.
            SQLiteConnection.ClearAllPools();
            // File.Move will not overwrite an existing target, so the old database is deleted
            // first.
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
