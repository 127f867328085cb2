using System;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.Tests.DataLayer
{
    /// <summary>
    /// Each data-layer test runs on its own copy of the starting database (eTaxDB.db beside the program), with
    /// PubConstant.ConnectionString pointed at the copy, and OnlineVerify's own database (which DbHelperOV opens at a
    /// fixed place under the program folder) saved before the test and put back after it.
    /// </summary>
    public abstract class DataLayerDb : IDisposable
    {
        private readonly string oldConnectionString = PubConstant.ConnectionString;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "etax-dl-" + Guid.NewGuid().ToString("N"));
        private readonly string ovDb = Path.Combine(Application.StartupPath, Path.Combine("OnlineVerify", Path.Combine("DB", "eTaxDB.db")));

        protected DataLayerDb()
        {
            Directory.CreateDirectory(dir);
            string copy = Path.Combine(dir, "eTaxDB.db");
            File.Copy(Path.Combine(Application.StartupPath, "eTaxDB.db"), copy);
            File.Copy(ovDb, Path.Combine(dir, "ov.db"));
            PubConstant.ConnectionString = "Data Source=" + copy;
        }

        /// <summary>Runs SQL on the copy, for rows that come from outside the program (code lists, bureau replies).</summary>
        protected static void Sql(string sql)
        {
            DbHelperSQL.ExecuteSql(sql);
        }

        public void Dispose()
        {
            PubConstant.ConnectionString = oldConnectionString;
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            File.Copy(Path.Combine(dir, "ov.db"), ovDb, true);
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
