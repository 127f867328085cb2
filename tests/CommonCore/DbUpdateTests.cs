using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Xunit;

namespace Pelbevio.eTax.Tests.CommonCore
{
    /// <summary>
    /// UpdateTool.DbUpdate.DoUpdate() at a first start: it copies the starting database beside the program to
    /// DB\eTaxDB.db and applies every step. A DB\eTaxDB.db already there is moved aside for the test and put back;
    /// the one the test makes is removed.
    /// </summary>
    public class DbUpdateTests
    {
        [Fact]
        public void DoUpdateMakesDbFileAndRecordsItsLastStepAndReportRowsStayReadable()
        {
            string dbFile = Path.Combine(Path.Combine(Application.StartupPath, "DB"), "eTaxDB.db");
            string aside = dbFile + ".aside";
            string savedConnection = PubConstant.ConnectionString;
            if (File.Exists(dbFile))
            {
                File.Delete(aside);
                File.Move(dbFile, aside);
            }
            try
            {
                // On a failure DoUpdate shows a MessageBox and waits: run it on its own thread, bounded.
                bool result = false;
                Thread thread = new Thread(() => result = UpdateTool.DbUpdate.DoUpdate()) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                Assert.True(thread.Join(120000), "DoUpdate did not finish (a step failed and its message box waits)");

                Assert.True(result);
                Assert.True(File.Exists(dbFile));
                // Read through DbHelperSQL, pointed at DB\eTaxDB.db as the program is after DoUpdate.
                PubConstant.ConnectionString = "Data Source=DB\\eTaxDB.db";
                Assert.Equal("3022", DbHelperSQL.GetSingle("select VNo from Sys_Version where VType='db'").ToString().Trim());
                Assert.Equal(1L, Convert.ToInt64(DbHelperSQL.GetSingle("select count(*) from Sys_Version")));
                // Step 1148 drops OD_BB_BXX; the report definitions are still there, read from OnlineDeclare\XMLDB.
                Assert.Equal(0L, Convert.ToInt64(DbHelperSQL.GetSingle("select count(*) from sqlite_master where name='OD_BB_BXX'")));
                Assert.Equal(10, OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(100).UISZDM);
                Assert.Contains(OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(10), r => r.BDH == 100);
                // Step 1127 drops the related-party tables of its older form and makes them again in the new one.
                Assert.Equal(1L, Convert.ToInt64(DbHelperSQL.GetSingle("select count(*) from sqlite_master where name='OD_GL_DWTZ_Gdxx'")));
            }
            finally
            {
                PubConstant.ConnectionString = savedConnection;
                File.Delete(dbFile);
                if (File.Exists(aside))
                {
                    File.Move(aside, dbFile);
                }
            }
        }
    }
}
