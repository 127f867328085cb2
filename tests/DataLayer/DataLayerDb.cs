using System;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Tests.CommonCore;

namespace Pelbevio.eTax.Tests.DataLayer
{
    /// <summary>
    /// Each data-layer test runs on its own copy of the starting database (eTaxDB.db beside the program), with
    /// PubConstant.ConnectionString pointed at the copy, and OnlineVerify's own database (which DbHelperOV opens at a
    /// fixed place under the program folder) saved before the test and put back after it.
    /// </summary>
    public abstract class DataLayerDb : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly string ovSaved = Path.Combine(Path.GetTempPath(), "etax-ov-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly string ovDb = Path.Combine(Application.StartupPath, Path.Combine("OnlineVerify", Path.Combine("DB", "eTaxDB.db")));

        protected DataLayerDb()
        {
            File.Copy(ovDb, ovSaved);
        }

        /// <summary>Runs SQL on the copy, for rows that come from outside the program (code lists, bureau replies).</summary>
        protected static void Sql(string sql)
        {
            DbHelperSQL.ExecuteSql(sql);
        }

        public void Dispose()
        {
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            db.Dispose();
            File.Copy(ovSaved, ovDb, true);
            File.Delete(ovSaved);
        }
    }
}
