/*
 * Brings the local SQLite database up to the newest schema each time the program starts. DoUpdate
 * first makes sure a DB folder holds a database, copying the shipped starting file when none
 * exists. It then compares the number GetVNo reads from Sys_Version with a fixed, ascending list
 * of thresholds and calls the matching DBUpdate_ step for each threshold still above that number.
 * Each step builds a list of SQL strings, using existence checks made before anything runs, and
 * hands the list to SqliteDb.ExecuteSqlTran. The list opens with a rewrite of the single
 * Sys_Version row, so the recorded number moves only together with the schema change. A step that
 * throws logs the error and returns false, and DoUpdate then shows an error box and stops.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace UpdateTool
{
    /// <summary>
    /// All members are static and the class declares no fields. The only state linking one step to
    /// the next, and one program start to the next, is the version row kept in the database itself.
    /// </summary>
    public class DbUpdate
    {
        /// <summary>
        /// Runs every schema step whose number is above the recorded version, in ascending order,
        /// and returns false at the first step that fails. Later steps are then not tried. Because
        /// each step records its own number, the next start resumes from the step that failed.
        /// </summary>
        public static bool DoUpdate()
        {
            // Failures while creating the folder or copying the file are only logged. The version
            // checks below still run against whatever database SqliteDb opens.
            try
            {                
                //添加数据文件夹
                string dbFolder = Path.Combine(Application.StartupPath, "DB");
                // The starting database shipped next to the program is copied into DB only when no
                // DB\eTaxDB.db exists, so an existing user database is never overwritten.
                string temFile = Path.Combine(Application.StartupPath, "eTaxDB.db");
                // Path.Combine keeps the backslash in the second part as written, so on Windows
                // this names the file inside dbFolder. The existence test and the copy target
                // below both use this path.
                string dbFile = Path.Combine(Application.StartupPath, "DB\\eTaxDB.db");
                if (!Directory.Exists(dbFolder))
                {
                    // CreateDirectory also succeeds if the folder already exists; the Exists check
                    // only avoids the call.
                    Directory.CreateDirectory(dbFolder);
                }
                // Both conditions are needed: the source must exist, and the target must be
                // missing, because File.Copy without overwrite throws if the target exists.
                if (File.Exists(temFile) && !File.Exists(dbFile))
                    File.Copy(temFile, dbFile);
            }
            catch (System.Exception ex)
            {
                // The whole exception object is logged here, while every DBUpdate_ step logs only
                // ex.Message. DoUpdate carries on after this point even if no database file could
                // be put in place.
                Log.Error(ex);
            }

            // GetVNo is called again for each log line and each check instead of once. Each step
            // moves the recorded number forward, so every check has to see the value left by the
            // step before it.
            Log.Info(string.Format("数据库版本：{0}", GetVNo().ToString()));
            int ii = GetVNo();
            // The thresholds must stay in ascending order and must match the number each step
            // writes to Sys_Version. If a step wrote a lower number, it would run again on every
            // start. If it wrote a higher one, the steps in between would be skipped.
            if (GetVNo().CompareTo(1095) < 0)
            {
                // A database whose Sys_Version has no 'db' row reads as 0, so it enters this
                // branch first. DBUpdate_1095 catches its own exceptions and turns them into
                // false, so a failure reaches DoUpdate as a return value, not as an exception.
                if (!DBUpdate_1095())
                {
                    // The dialog is modal, so DoUpdate waits here until the user closes it. The
                    // text names the failed step's number and asks the user to contact an
                    // administrator. The reason for the failure appears only in the log lines the
                    // step wrote.
                    MessageBox.Show("1095数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here leaves every later step untried in this run. On the next
                    // start the checks begin again from the top, and the first branch entered is
                    // again the first threshold above the recorded number.
                    return false;
                }
            }
            // The pause runs even when the step above was skipped. Across the 22 pauses this adds
            // about 2.2 seconds to every start.
            System.Threading.Thread.Sleep(100);


            int i = GetVNo();
            // For int, CompareTo returns a negative value exactly when the recorded number is
            // smaller, so this test is the same as GetVNo() < 1108. Traced: a database at 1095
            // enters, while one at 1108 or any later number skips straight to the pause.
            if (GetVNo().CompareTo(1108) < 0)
            {
                if (!DBUpdate_1108())
                {
                    // Every failure branch shows the same dialog with its own number and then
                    // stops. None of them goes on to the remaining steps, so a run never records a
                    // threshold that lies beyond a step that failed in that run.
                    MessageBox.Show("1108数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii1 = GetVNo();
            // A database at 1108 enters here. DBUpdate_1111 writes 1111, so the next check against
            // 1114 still finds a smaller number and runs too. A single start can therefore pass
            // through many steps in a row until the recorded number reaches the last threshold.
            if (GetVNo().CompareTo(1111) < 0)
            {
                if (!DBUpdate_1111())
                {
                    MessageBox.Show("1111数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii2 = GetVNo();
            // DBUpdate_1114 rebuilds OV_Question without an existence check, so this branch needs
            // that table to be present. If it is missing, the rename throws, the step returns
            // false and the run stops here, with the recorded number left as it was.
            if (GetVNo().CompareTo(1114) < 0)
            {
                if (!DBUpdate_1114())
                {
                    MessageBox.Show("1114数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii3 = GetVNo();
            // DBUpdate_1117 also rebuilds OV_TaxDataZZ without a guard. The table must exist with
            // the column layout that the step's INSERT ... SELECT * expects; otherwise the step
            // fails and the run stops at this threshold.
            if (GetVNo().CompareTo(1117) < 0)
            {
                if (!DBUpdate_1117())
                {
                    MessageBox.Show("1117数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii4 = GetVNo();
            // DBUpdate_1117 and DBUpdate_1127 both add Sys_Comp.OD_SB_SDSXWBZ under the same
            // guard. When a database passes through both in one start, 1117 adds the column and
            // 1127 finds it already there.
            if (GetVNo().CompareTo(1127) < 0)
            {
                if (!DBUpdate_1127())
                {
                    MessageBox.Show("1127数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii5 = GetVNo();
            // DBUpdate_1133 is the only step that calls ExecuteSqlTran twice. Its first call
            // records no version, so if the second call fails the number stays below 1133 and this
            // branch runs again on the next start.
            if (GetVNo().CompareTo(1133) < 0)
            {
                if (!DBUpdate_1133())
                {
                    MessageBox.Show("1133数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii6 = GetVNo();
            // DBUpdate_1134 only creates tables that are absent. On a database that already has
            // some of them, it queues just the missing ones plus the version row.
            if (GetVNo().CompareTo(1134) < 0)
            {
                if (!DBUpdate_1134())
                {
                    MessageBox.Show("1134数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii7 = GetVNo();
            // DBUpdate_1143 creates OV_TaxDataNet, the table that DBUpdate_1149 later extends with
            // VUser. This branch has to come before the 1149 check so that the ALTER there finds
            // its table.
            if (GetVNo().CompareTo(1143) < 0)
            {
                if (!DBUpdate_1143())
                {
                    MessageBox.Show("1143数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii8 = GetVNo();
            // DBUpdate_1147 creates three tables under existence guards. If all three are present,
            // its batch holds only the version row, and the step still succeeds and moves the
            // number to 1147.
            if (GetVNo().CompareTo(1147) < 0)
            {
                if (!DBUpdate_1147())
                {
                    MessageBox.Show("1147数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii9 = GetVNo();
            // The chain runs in ascending order. An old database therefore first gets
            // OD_BB_DM_Country renamed by the 1117 step and then loses that table in
            // DBUpdate_1148, within the same start.
            if (GetVNo().CompareTo(1148) < 0)
            {
                if (!DBUpdate_1148())
                {
                    MessageBox.Show("1148数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii10 = GetVNo();
            // DBUpdate_1149 alters OV_TaxDataNet. A database that passed the 1143 branch in this
            // start or an earlier one already has that table by the time this check runs.
            if (GetVNo().CompareTo(1149) < 0)
            {
                if (!DBUpdate_1149())
                {
                    MessageBox.Show("1149数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii11 = GetVNo();
            // DBUpdate_1158 adds six OD_XF_ tables, each guarded. Nothing is dropped or rebuilt,
            // so its batch holds no statement that copies or removes rows.
            if (GetVNo().CompareTo(1158) < 0)
            {
                if (!DBUpdate_1158())
                {
                    MessageBox.Show("1158数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii12 = GetVNo();
            // The step numbers jump from 1158 to 1221 here. DoUpdate compares numbers only, so
            // gaps between thresholds cause no problem as long as each step writes exactly its own
            // threshold.
            if (GetVNo().CompareTo(1221) < 0)
            {
                if (!DBUpdate_1221())
                {
                    MessageBox.Show("1221数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii13 = GetVNo();
            // DBUpdate_1235 adds two nullable columns to OD_SD_A_N_107040, a table that
            // DBUpdate_1134 creates earlier in the chain.
            if (GetVNo().CompareTo(1235) < 0)
            {
                if (!DBUpdate_1235())
                {
                    MessageBox.Show("1235数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii14 = GetVNo();
            // DBUpdate_1241 adds eight NOT NULL columns, L9 to L16, to OD_ZZ_XGM_FB01 and creates
            // eight new tables. No step in this class creates OD_ZZ_XGM_FB01, so those ALTERs need
            // the table to be present already.
            if (GetVNo().CompareTo(1241) < 0)
            {
                if (!DBUpdate_1241())
                {
                    MessageBox.Show("1241数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii15 = GetVNo();
            // DBUpdate_1242 touches only the L12Qmye column of OD_ZZ_XGM_FB01, which DBUpdate_1241
            // also adds. The comment in that step explains how its existence check is written.
            if (GetVNo().CompareTo(1242) < 0)
            {
                if (!DBUpdate_1242())
                {
                    MessageBox.Show("1242数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii16 = GetVNo();
            // DBUpdate_2001 can add up to 32 columns to Sys_Comp and 20 columns to five other
            // tables, and it creates Sys_CompYhxx. Each column has its own check, so the batch
            // size depends on what is already there.
            if (GetVNo().CompareTo(2001) < 0)
            {
                if (!DBUpdate_2001())
                {
                    MessageBox.Show("2001数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii17 = GetVNo();
            // DBUpdate_2003 creates OD_ZZ_Hznsqyfpb1 and OD_ZZ_Hznsqyfpb2. DBUpdate_3022 and
            // DBUpdate_3019 later rebuild these tables without a guard, so those steps depend on
            // this one having created them.
            if (GetVNo().CompareTo(2003) < 0)
            {
                if (!DBUpdate_2003())
                {
                    MessageBox.Show("2003数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii18 = GetVNo();
            // DBUpdate_2011 adds four nullable text columns to OD_XF_Com_Jmmxb. DBUpdate_1221
            // creates that table, and DBUpdate_2001 also extends it with JmlxDM.
            if (GetVNo().CompareTo(2011) < 0)
            {
                if (!DBUpdate_2011())
                {
                    MessageBox.Show("2011数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii19 = GetVNo();
            // DBUpdate_3014 creates fifteen OD_ZZ_CDD_ tables, each only when absent. It writes
            // their column types in the bracketed [int], [varchar] and [decimal] form instead of
            // the INTEGER, CHAR and FLOAT names used by most other steps.
            if (GetVNo().CompareTo(3014) < 0)
            {
                if (!DBUpdate_3014())
                {
                    MessageBox.Show("3014数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii20 = GetVNo();
            // DBUpdate_3019 rebuilds the OD_ZZ_Hznsqyfpb2 table from the 2003 step without a
            // guard. It creates OD_SD_YJ_DYNSBAB only when that table is absent.
            if (GetVNo().CompareTo(3019) < 0)
            {
                if (!DBUpdate_3019())
                {
                    MessageBox.Show("3019数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            System.Threading.Thread.Sleep(100);

            int ii21 = GetVNo();
            // This is the last threshold. A database already at 3022 or higher skips every branch,
            // and DoUpdate returns true after the pauses without running any statement. A recorded
            // number above 3022 is accepted as it is.
            if (GetVNo().CompareTo(3022) < 0)
            {
                if (!DBUpdate_3022())
                {
                    MessageBox.Show("3022数据库升级失败，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Reached only when every needed step succeeded or was already recorded.
            return true;
        }

        /// <summary>
        /// Reads the single 'db' row of Sys_Version. VNo is stored as text, for example '1095', so
        /// Convert.ToInt32 parses the string. A missing row or any error, including non-numeric
        /// text, gives 0. With 0, every step in DoUpdate is attempted from the first.
        /// </summary>
        private static int GetVNo()
        {
            // Any exception inside, whether from the query or from the conversion, is turned into
            // a return value instead of being passed on. DoUpdate therefore never sees a throw
            // from this method and cannot tell a failed read from a database with no version row.
            try
            {
                // The single quotes make 'db' a SQL string literal. It matches the second of the
                // four values every step inserts, and VNo is the third.
                string strSQL = "select VNo from Sys_Version Where VType = 'db'";
                object obj = SqliteDb.GetSingle(strSQL);
                // Only a null result maps to 0 here. Any other object goes to Convert.ToInt32, so
                // the text '1148' becomes the int 1148 and is then compared with the thresholds in
                // DoUpdate.
                if (obj == null)
                    return 0;
                else
                    return Convert.ToInt32(obj);
            }
            catch (Exception Ex)
            {
                // The full exception is logged, so a failed read leaves a trace even though the
                // caller sees only 0.
                Log.Error(Ex);
                return 0;
            }
        }

        /// <summary>
        /// 1095数据库升级
        /// </summary>
        private static bool DBUpdate_1095()
        {
            // result starts false and becomes true only after ExecuteSqlTran and the success log
            // both return; the catch sets it false again. The single return at the end therefore
            // gives true only for a batch that ran without throwing. Every step below follows this
            // shape.
            bool result = false;
            // All IfTableExists and IfColumExists checks here run while the list is being built,
            // before any statement is executed. They therefore see the database as it was at the
            // start of the step.
            try
            {
                // ArrayList is untyped, so it holds objects; every entry added here is a SQL
                // string. The whole list goes to ExecuteSqlTran in one call near the end of the
                // method.
                ArrayList arrSql = new ArrayList();
                // Every step starts its batch by replacing the only Sys_Version row (ID 1) with
                // its own number. The row is queued with the schema changes, so it is written only
                // when ExecuteSqlTran runs the whole list without throwing.
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1095','第一版升级');"); 

                // DROP TABLE without IF EXISTS fails on a table that is absent, and one failing
                // statement would stop the whole step. The existence guard keeps each drop from
                // doing so on databases that never had the table.
                if (SqliteDb.IfTableExists("KT_B0_XXB"))arrSql.Add("DROP TABLE KT_B0_XXB"); 

                // KT_ group: eleven tables in all, counting the one above. SQLite removes a
                // table's indexes and triggers together with the table. No later step in this
                // class creates any of these names again, so their rows are gone once the batch
                // has run.
                if (SqliteDb.IfTableExists("KT_B1_SSB")) 
                arrSql.Add("DROP TABLE KT_B1_SSB"); 	 

                if (SqliteDb.IfTableExists("KT_B2_CPB")) 
                arrSql.Add("DROP TABLE KT_B2_CPB"); 	 

                if (SqliteDb.IfTableExists("KT_B3_CWB")) 
                arrSql.Add("DROP TABLE KT_B3_CWB"); 	 

                if (SqliteDb.IfTableExists("KT_B4_FDCB")) 
                arrSql.Add("DROP TABLE KT_B4_FDCB"); 	 

                if (SqliteDb.IfTableExists("KT_B5_DCWJ")) 
                arrSql.Add("DROP TABLE KT_B5_DCWJ"); 	 

                if (SqliteDb.IfTableExists("KT_BB_BSY")) 
                arrSql.Add("DROP TABLE KT_BB_BSY"); 	 

                if (SqliteDb.IfTableExists("KT_BB_BXX")) 
                arrSql.Add("DROP TABLE KT_BB_BXX"); 	 

                if (SqliteDb.IfTableExists("KT_BB_BXXSel")) 
                arrSql.Add("DROP TABLE KT_BB_BXXSel"); 	 

                if (SqliteDb.IfTableExists("KT_BB_ExtractRule")) 
                arrSql.Add("DROP TABLE KT_BB_ExtractRule"); 	 

                if (SqliteDb.IfTableExists("KT_BB_TBSM")) 
                arrSql.Add("DROP TABLE KT_BB_TBSM"); 	 

                // OI_ group: thirty-one more guarded drops of the same form. Each guard is
                // evaluated once while the list is built, so it decides only whether that DROP is
                // queued; it is not checked again when the batch runs.
                if (SqliteDb.IfTableExists("OI_BZXXB")) 
                arrSql.Add("DROP TABLE OI_BZXXB"); 	 

                if (SqliteDb.IfTableExists("OI_CYKHXXB")) 
                arrSql.Add("DROP TABLE OI_CYKHXXB"); 	 

                if (SqliteDb.IfTableExists("OI_CYXMXXB")) 
                arrSql.Add("DROP TABLE OI_CYXMXXB"); 	 

                if (SqliteDb.IfTableExists("OI_DSQXB")) 
                arrSql.Add("DROP TABLE OI_DSQXB"); 	 

                if (SqliteDb.IfTableExists("OI_DYJPZ")) 
                arrSql.Add("DROP TABLE OI_DYJPZ"); 	 

                if (SqliteDb.IfTableExists("OI_DYWHB")) 
                arrSql.Add("DROP TABLE OI_DYWHB"); 	 

                if (SqliteDb.IfTableExists("OI_ESCXSTYFP_MX")) 
                arrSql.Add("DROP TABLE OI_ESCXSTYFP_MX"); 	 

                if (SqliteDb.IfTableExists("OI_FPFPB")) 
                arrSql.Add("DROP TABLE OI_FPFPB"); 	 

                if (SqliteDb.IfTableExists("OI_FPFSB")) 
                arrSql.Add("DROP TABLE OI_FPFSB"); 	 

                if (SqliteDb.IfTableExists("OI_FPLBB")) 
                arrSql.Add("DROP TABLE OI_FPLBB"); 	 

                if (SqliteDb.IfTableExists("OI_FRZJLX")) 
                arrSql.Add("DROP TABLE OI_FRZJLX"); 	 

                if (SqliteDb.IfTableExists("OI_HYB")) 
                arrSql.Add("DROP TABLE OI_HYB"); 	 

                if (SqliteDb.IfTableExists("OI_HZFPBZXX")) 
                arrSql.Add("DROP TABLE OI_HZFPBZXX"); 	 

                if (SqliteDb.IfTableExists("OI_JDCXXTYFP_MX")) 
                arrSql.Add("DROP TABLE OI_JDCXXTYFP_MX"); 	 

                if (SqliteDb.IfTableExists("OI_JZQD")) 
                arrSql.Add("DROP TABLE OI_JZQD"); 	 

                if (SqliteDb.IfTableExists("OI_JZQDXMMX")) 
                arrSql.Add("DROP TABLE OI_JZQDXMMX"); 	 

                if (SqliteDb.IfTableExists("OI_JZYTYFP_MX")) 
                arrSql.Add("DROP TABLE OI_JZYTYFP_MX"); 	 

                if (SqliteDb.IfTableExists("OI_KBFPBZXX")) 
                arrSql.Add("DROP TABLE OI_KBFPBZXX"); 	 

                if (SqliteDb.IfTableExists("OI_KBFPJLB")) 
                arrSql.Add("DROP TABLE OI_KBFPJLB"); 	 

                if (SqliteDb.IfTableExists("OI_KBFPYCBGB")) 
                arrSql.Add("DROP TABLE OI_KBFPYCBGB"); 	 

                if (SqliteDb.IfTableExists("OI_KXXZ")) 
                arrSql.Add("DROP TABLE OI_KXXZ"); 	 

                if (SqliteDb.IfTableExists("OI_QYJBXXB_WTDK")) 
                arrSql.Add("DROP TABLE OI_QYJBXXB_WTDK"); 	 

                if (SqliteDb.IfTableExists("OI_TYWLFP_MX")) 
                arrSql.Add("DROP TABLE OI_TYWLFP_MX"); 	 

                if (SqliteDb.IfTableExists("OI_TYWLFP_TSMX")) 
                arrSql.Add("DROP TABLE OI_TYWLFP_TSMX"); 	 

                if (SqliteDb.IfTableExists("OI_TYWLFP_XMMXB")) 
                arrSql.Add("DROP TABLE OI_TYWLFP_XMMXB"); 	 

                if (SqliteDb.IfTableExists("OI_USER")) 
                arrSql.Add("DROP TABLE OI_USER"); 	 

                if (SqliteDb.IfTableExists("OI_XSBDCTYFP_MX")) 
                arrSql.Add("DROP TABLE OI_XSBDCTYFP_MX"); 	 

                if (SqliteDb.IfTableExists("OI_XSHWHTGYSLWXMQD_MX")) 
                arrSql.Add("DROP TABLE OI_XSHWHTGYSLWXMQD_MX"); 	 

                if (SqliteDb.IfTableExists("OI_XSHWHTGYSLWXMQD_XMMX")) 
                arrSql.Add("DROP TABLE OI_XSHWHTGYSLWXMQD_XMMX"); 	 

                if (SqliteDb.IfTableExists("OI_YJQD")) 
                arrSql.Add("DROP TABLE OI_YJQD"); 	 

                if (SqliteDb.IfTableExists("OI_YJQDXMMX")) 
                arrSql.Add("DROP TABLE OI_YJQDXMMX"); 	 

                // RA_ group: six guarded drops. After them, the step moves on to OD_ and Sys_
                // tables that are altered, created or rebuilt, not only removed.
                if (SqliteDb.IfTableExists("RA_BB_BSY")) 
                arrSql.Add("DROP TABLE RA_BB_BSY"); 	 

                if (SqliteDb.IfTableExists("RA_BB_BXX")) 
                arrSql.Add("DROP TABLE RA_BB_BXX"); 	 

                if (SqliteDb.IfTableExists("RA_BB_BXXSel")) 
                arrSql.Add("DROP TABLE RA_BB_BXXSel"); 	 

                if (SqliteDb.IfTableExists("RA_BB_ExtractRule")) 
                arrSql.Add("DROP TABLE RA_BB_ExtractRule"); 	 

                if (SqliteDb.IfTableExists("RA_BB_TBSM")) 
                arrSql.Add("DROP TABLE RA_BB_TBSM"); 	 

                if (SqliteDb.IfTableExists("RA_TJ_ZZ")) 
                arrSql.Add("DROP TABLE RA_TJ_ZZ"); 	 

                // SQLite adds the column to existing rows with the given default.
                if (!SqliteDb.IfColumExists("OD_BB_BXX", "PZZLDM"))
                    arrSql.Add("Alter Table OD_BB_BXX Add PZZLDM Integer DEFAULT '0' ");

                // OD_BB_DM_HYDMDL is dropped, while OD_BB_DM_HYDMMX below is created only when
                // absent. A database that already has the latter keeps its rows at this step.
                if (SqliteDb.IfTableExists("OD_BB_DM_HYDMDL")) 
                arrSql.Add("DROP TABLE OD_BB_DM_HYDMDL"); 	 

                // SQLite treats CHAR(50) and CHAR(200) as text types and does not enforce the
                // lengths, so longer values are stored whole. DM is the primary key, so a second
                // row with the same code is rejected.
                if (!SqliteDb.IfTableExists("OD_BB_DM_HYDMMX")) 
                arrSql.Add("CREATE TABLE OD_BB_DM_HYDMMX(DM CHAR(50) NOT NULL PRIMARY KEY,MC CHAR(200) NOT NULL)"); 	 

                // This is the last guarded drop. Everything queued after it runs unconditionally,
                // except the Sys_Comp block.
                if (SqliteDb.IfTableExists("OD_BB_GSJY")) 
                arrSql.Add("DROP TABLE OD_BB_GSJY"); 	 


                // Rebuild pattern used throughout: rename the table to temp, create the new
                // definition, copy the rows, then drop temp. INSERT ... SELECT * copies by column
                // position, so the new table must have the same number of columns, in the same
                // order, as the old one. Every rebuild reuses the name temp, so temp must be
                // dropped before the next rename in the same batch.
                arrSql.Add("ALTER TABLE  Sys_Log RENAME TO temp");
                // Six columns: ID, UName, NSRSBH, ModuleName, LogNote and LogDate. ID is an
                // INTEGER PRIMARY KEY, so SQLite uses it as the rowid and the copy keeps each old
                // ID. LogDate is NOT NULL, so an old row with null there makes the copy, and with
                // it the step, fail.
                arrSql.Add("CREATE TABLE Sys_Log(ID INTEGER  DEFAULT '0'  NOT NULL  PRIMARY KEY AUTOINCREMENT ,UName CHAR(50),NSRSBH CHAR(50),ModuleName CHAR(50),LogNote CHAR(500), LogDate DATETIME NOT NULL) ");
                arrSql.Add("INSERT INTO Sys_Log SELECT * FROM temp");
                arrSql.Add("DROP TABLE temp");

                arrSql.Add("ALTER TABLE  Sys_User RENAME TO temp");
                // Five columns: UName, UPassword, UIsDefault, URemark and URight. UName is the
                // primary key, so two old rows with the same name would make the copy below fail.
                // All columns except URemark reject null.
                arrSql.Add("CREATE TABLE Sys_User(UName CHAR(50) NOT NULL PRIMARY KEY ,UPassword CHAR(50) NOT NULL,UIsDefault INTEGER NOT NULL,URemark CHAR(500),URight INTEGER NOT NULL) ");
                arrSql.Add("INSERT INTO Sys_User SELECT * FROM temp");
                arrSql.Add("DROP TABLE temp");

                arrSql.Add("ALTER TABLE  Sys_UserComp RENAME TO temp");
                // Three columns, with a two-part key on UName and NSRSBH. A user may appear once
                // per NSRSBH, and an exact duplicate pair in the old table would stop the copy.
                arrSql.Add("CREATE TABLE Sys_UserComp(UName CHAR(50) NOT NULL ,NSRSBH CHAR(50) NOT NULL ,UIsDefault INTEGER NOT NULL ,constraint pk_Sys_UserComp primary key (UName,NSRSBH))");
                arrSql.Add("INSERT INTO Sys_UserComp SELECT * FROM temp");
                arrSql.Add("DROP TABLE temp");

                // The first entry of the list has already replaced the Sys_Version row with 1095,
                // so the copy below carries that new row into the rebuilt table. The recorded
                // number survives the rebuild.
                arrSql.Add("ALTER TABLE  Sys_Version RENAME TO temp");
                // Four columns in the order ID, VType, VNo, VNote, which is also the order of the
                // four values in every step's INSERT INTO Sys_Version VALUES(...). Changing this
                // order would make those INSERTs write into the wrong columns, and GetVNo would
                // then read the wrong value.
                arrSql.Add("CREATE TABLE Sys_Version(ID INTEGER NOT NULL PRIMARY KEY,VType CHAR(50) ,VNo CHAR(50),VNote CHAR(200))");
                arrSql.Add("INSERT INTO Sys_Version SELECT * FROM temp");
                arrSql.Add("DROP TABLE temp");


                // Sys_Comp is rebuilt only when OD_NSLX is absent. The create statement below does
                // not include OD_NSLX; that column is added later by DBUpdate_1111 with the same
                // guard.
                if (!SqliteDb.IfColumExists("Sys_Comp", "OD_NSLX"))
                {
                    // Only rows are copied back into the new Sys_Comp. Indexes and triggers move
                    // with the old table when it is renamed to temp, and they are removed when
                    // temp is dropped.
                    arrSql.Add("ALTER TABLE  Sys_Comp RENAME TO temp");
                    // None of the NOT NULL columns here has a default, so an old row with null in
                    // any of them makes the copy fail. NSRSBH is the primary key. Under SQLite's
                    // type rules, FLOAT gives REAL affinity and DATETIME gives NUMERIC affinity.
                    arrSql.Add(@"CREATE TABLE Sys_Comp(NSRSBH CHAR(50) NOT NULL PRIMARY KEY,NSRMC CHAR(120) NOT NULL , NSRLB INTEGER NOT NULL,NSRSWJG CHAR(50),
                    ZGSWJG CHAR(50),ZGSWRY_DM CHAR(50),  ZZ_YBYWFW  INTEGER NOT NULL,ZZ_SFCPYQY  INTEGER NOT NULL, ZZ_QXSQLD  INTEGER NOT NULL,ZZ_YZLBL  FLOAT NOT NULL,
                    XF_LB INTEGER NOT NULL,CW_LB  INTEGER NOT NULL,CW_YJNBZ  INTEGER NOT NULL,CW_SB_FS   INTEGER NOT NULL,HYDM  CHAR(50),HYDMMX   CHAR(50),DJLX  CHAR(50) NOT NULL,SFXFS  INTEGER NOT NULL,SFSDS   INTEGER NOT NULL,QYSDSYJLB  CHAR(10) NOT NULL,QYSDSYJBZ   INTEGER NOT NULL,
                    QYSDSYJ_A_YJFS  INTEGER NOT NULL,QYSDSYJ_B_YJFS   INTEGER NOT NULL,QYSDSNLB  CHAR(10) NOT NULL,QYSDSN_A_KJLX  INTEGER NOT NULL,QYSDSN_B_YJFS  INTEGER NOT NULL,QYSDS_B_SL   FLOAT NOT NULL,SFFJMSDS   INTEGER NOT NULL,SD_SFFZJG   INTEGER NOT NULL,SD_SFFGBFX   INTEGER NOT NULL,SD_SFFSDKDJYW   INTEGER NOT NULL,
                    FWSK_BZ  INTEGER NOT NULL,SFFDQ_BZ   INTEGER NOT NULL,FDQQ   DATETIME,FDQZ  DATETIME,FRXM  CHAR(50),ZCDZ  CHAR(80),YYDZ  CHAR(80),SSYH  CHAR(100),KHYH  CHAR(80),KHZH  CHAR(80),YB CHAR(50),JKBZ INTEGER NOT NULL,XY INTEGER NOT NULL,XF_YLLX INTEGER NOT NULL,XF_SFPTJSCQY  INTEGER NOT NULL,SFHLWNSR  INTEGER NOT NULL,
                    PB_QXBD  INTEGER NOT NULL,PB_TSQKQXBD  INTEGER NOT NULL,PB_XXLBD   INTEGER NOT NULL,PB_ZJSBBZ  CHAR(50),SFWHQY  INTEGER NOT NULL,SFDQYHZ  INTEGER NOT NULL,SFFQ  INTEGER NOT NULL,SFMS  INTEGER NOT NULL,YHZCLX CHAR(20),SFDKNCP  INTEGER NOT NULL,SFFZCH INTEGER NOT NULL,SFZZSFP  INTEGER NOT NULL,SFJDCFP  INTEGER NOT NULL,
                    LSQYLX  INTEGER NOT NULL,DHHM  CHAR(60),YYBR_SFJY_YSFW  INTEGER NOT NULL,ZZ_SFGZLD INTEGER NOT NULL,ZZ_SFXGZSY  INTEGER NOT NULL,ZZ_XGMLX  INTEGER NOT NULL,SFYGZ1 INTEGER NOT NULL,SFYGZ2  INTEGER NOT NULL,SFYGZ3  INTEGER NOT NULL,SFYGZ_KXXM1 INTEGER NOT NULL,SFYGZ_KXXM2 INTEGER NOT NULL,SFYGZ_KXXM3 INTEGER NOT NULL,
                    OD_SB_SBFS  INTEGER NOT NULL,OD_SB_SFCA  INTEGER NOT NULL,OD_SB_ONLINTYPE  INTEGER NOT NULL,OD_SB_JMFS INTEGER NOT NULL,OD_SFTQSQSJ  INTEGER NOT NULL,OD_SB_KJZG  CHAR(100),OD_SB_DLRMC  CHAR(100),OD_SB_DLRDZ CHAR(100),OD_SB_JBR  CHAR(100),OD_SB_SQR CHAR(100),OD_SB_SMR  CHAR(100),OD_SB_DWFZR CHAR(100),OD_SB_CKFZR  CHAR(100),
                    OD_SB_FH  CHAR(100),OD_SB_ZB CHAR(100),OD_SB_DLSBZJJG CHAR(100),OD_SB_JBRZYZJ  CHAR(100),OD_SB_KHRQ DATETIME,OD_SB_KHR CHAR(50),OD_SB_BZ  CHAR(200),CINTIAL INTEGER NOT NULL,QYDM  INTEGER NOT NULL,CIsDefault INTEGER NOT NULL)");

                    // Fails if the old Sys_Comp has a different column count from the definition
                    // above, because SELECT * copies by position.
                    arrSql.Add("INSERT INTO Sys_Comp SELECT * FROM temp");
                    // The DROP of temp sits inside the if, so it is queued only when the matching
                    // rename above was queued too.
                    arrSql.Add("DROP TABLE temp");
                }


                // Every check has been made by now, and this single call runs the whole list. If
                // it throws, the next two lines are skipped and control moves to the catch with
                // result still false.
                SqliteDb.ExecuteSqlTran(arrSql);
                Log.Info("DBUpdate_1095升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                // The failure is logged as a fixed line naming the step and then the exception
                // message, without the stack trace. The caller learns only false.
                Log.Info("DBUpdate_1095升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }



        /// <summary>
        /// 1108数据库升级
        /// </summary>
        private static bool DBUpdate_1108()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList(); 	
                // The fourth value is a free note and differs from step to step. GetVNo reads only
                // VNo, so the note has no effect on which steps run.
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1108','1.1.0.8数据库升级');");

                // Created only when absent; a table of that name that already exists is left as it
                // is.
                if (!SqliteDb.IfTableExists("OD_ZZ_DKSEJSB")) arrSql.Add("CREATE TABLE [OD_ZZ_DKSEJSB] ([BXH] INTEGER NOT NULL, [LC] INTEGER NOT NULL, [ITEM1] FLOAT, [ITEM2] FLOAT, [ITEM3] FLOAT, [ITEM4] FLOAT, [ITEM5] FLOAT, [ITEM6] FLOAT, [ITEM7] FLOAT, CONSTRAINT [PK_OD_ZZ_DKSEJSB] PRIMARY KEY ([BXH], [LC]));");
                
                // If OD_ZZ_DKSEJSB already exists, the list holds only the version entry. The step
                // still succeeds and moves the number to 1108.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1108升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1108升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1111数据库升级
        /// </summary>
        private static bool DBUpdate_1111()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1111','1.1.1.1数据库升级');");

                // The \r\n pairs are line breaks inside the SQL text. SQLite treats them as
                // whitespace and keeps them in the table's stored CREATE statement.
                if (!SqliteDb.IfTableExists("OD_CW_SY_Czbzsrzcb")) arrSql.Add("CREATE TABLE [OD_CW_SY_Czbzsrzcb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [BNS] FLOAT, \r\n  [SNS] FLOAT, \r\n  CONSTRAINT [PK_OD_CW_SY_Czbzsrzcb] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_CW_SY_Srzcb")) arrSql.Add("CREATE TABLE [OD_CW_SY_Srzcb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [BQS] FLOAT, \r\n  [BNLJS] FLOAT, \r\n  CONSTRAINT [PK_OD_CW_SY_Srzcb] PRIMARY KEY ([BXH], [LC]));");
                // All three tables are keyed on the pair (BXH, LC) and start empty. Each pair can
                // appear once per table.
                if (!SqliteDb.IfTableExists("OD_CW_SY_Zcfzb")) arrSql.Add("CREATE TABLE [OD_CW_SY_Zcfzb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [QMYE] FLOAT, \r\n  [NCYE] FLOAT, \r\n  CONSTRAINT [PK_OD_CW_SY_Zcfzb] PRIMARY KEY ([BXH], [LC]));");
                // Nullable column, so existing Sys_Comp rows get null.
                if (!SqliteDb.IfColumExists("Sys_Comp", "OD_NSLX")) arrSql.Add("Alter Table Sys_Comp Add OD_NSLX VARCHAR(50)");

                // The three creates, the new Sys_Comp column and the number 1111 all go to the
                // database in this one call.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1111升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1111升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1114数据库升级
        /// </summary>
        private static bool DBUpdate_1114()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1114','1.1.1.4数据库升级');");

                // Unconditional rebuild; the old OV_Question must have the seven columns of the
                // new definition, in the same order.
                arrSql.Add("ALTER TABLE  OV_Question RENAME TO temp");
                // Code is INTEGER PRIMARY KEY AUTOINCREMENT, so copied rows keep their codes and
                // new rows get numbers above the largest one used. NSR and QKIND are NOT NULL, so
                // an old row with null in either makes the copy fail and the step return false.
                arrSql.Add("CREATE TABLE OV_Question(Code INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT ,LRRQ DATETIME ,TXWJ CHAR(255),GD CHAR(50),NSR CHAR(50) NOT NULL,CZY CHAR(50),QKIND CHAR(50) NOT NULL)");
                arrSql.Add("INSERT INTO OV_Question SELECT * FROM temp");
                arrSql.Add("DROP TABLE temp");

                // These are guarded drops like those in DBUpdate_1095. The rows of
                // OD_ZZ_CheckResult and OD_ZZ_GM_FLZL are not kept anywhere.
                if (SqliteDb.IfTableExists("OD_ZZ_CheckResult")) arrSql.Add("DROP TABLE OD_ZZ_CheckResult");

                if (SqliteDb.IfTableExists("OD_ZZ_GM_FLZL")) arrSql.Add("DROP TABLE OD_ZZ_GM_FLZL");

                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1114升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1114升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 1117数据库升级
        /// </summary>
        private static bool DBUpdate_1117()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1117','1.1.1.7数据库升级');");

                // Renamed only if present. DBUpdate_1148 later drops OD_BB_DM_Country.
                if (SqliteDb.IfTableExists("OD_DM_Country")) arrSql.Add("ALTER TABLE OD_DM_Country RENAME TO OD_BB_DM_Country");

                // OV_TaxDataZZ is rebuilt unconditionally. The step therefore requires the table
                // to exist with exactly as many columns as the definition below.
                arrSql.Add("ALTER TABLE OV_TaxDataZZ RENAME TO temp");
                // Thirty-five columns, with SY as the only primary key column, so two old rows
                // sharing an SY value make the copy fail. SL is declared FLOAT(0, 2); SQLite reads
                // the type name, ignores the numbers and gives the column REAL affinity.
                arrSql.Add(@"CREATE TABLE [OV_TaxDataZZ] ([SY] CHAR(50) NOT NULL, 
  [GF] CHAR(50) NOT NULL, 
  [XF] CHAR(50) NOT NULL, 
  [DM] CHAR(50) NOT NULL, 
  [HM] CHAR(50) NOT NULL, 
  [KPRQ] DATETIME, 
  [JE] FLOAT NOT NULL, 
  [SE] FLOAT NOT NULL, 
  [MW] CHAR(225), 
  [BB] CHAR(50), 
  [JG] CHAR(50) NOT NULL, 
  [Flag] CHAR NOT NULL, 
  [RZRQ] CHAR(50), 
  [TXWJ] CHAR(255), 
  [SL] FLOAT(0, 2), 
  [FN] CHAR(50), 
  [GD] CHAR(50), 
  [FLDM] CHAR(50), 
  [JMH] CHAR(255), 
  [LRRQ] DATETIME NOT NULL, 
  [PZH] CHAR(50), 
  [LSH] FLOAT, 
  [PC] FLOAT, 
  [YH] CHAR(50), 
  [Web] CHAR(50), 
  [HZFW] CHAR(50) NOT NULL, 
  [MW1] CHAR(255), 
  [MW2] CHAR(255), 
  [MW3] CHAR(255), 
  [XFMC] CHAR(255), 
  [GFMC] CHAR(255), 
  [WPHS] CHAR(50), 
  [ValidFlag] CHAR(50), 
  [CZY] CHAR(50), 
  [NSR] CHAR(50) NOT NULL, 
  CONSTRAINT [sqlite_autoindex_OV_TaxDataZZ_1] PRIMARY KEY ([SY]));");

                // SELECT * copies by position into the thirty-five columns above. An old table
                // with a different column count fails here, and the whole step returns false.
                arrSql.Add("INSERT INTO OV_TaxDataZZ SELECT * FROM temp");
                arrSql.Add("DROP TABLE temp");

                // These checks read the table as it was before the rebuild above, not the rebuilt
                // definition.
                if (!SqliteDb.IfColumExists("OV_TaxDataZZ", "MYTX"))
                    arrSql.Add("Alter Table OV_TaxDataZZ Add MYTX VARCHAR(50)");
                if (!SqliteDb.IfColumExists("OV_TaxDataZZ", "JQBH"))
                    arrSql.Add("Alter Table OV_TaxDataZZ Add JQBH VARCHAR(50)");
                if (!SqliteDb.IfColumExists("OV_TaxDataZZ", "HZFWType"))
                    arrSql.Add("Alter Table OV_TaxDataZZ Add HZFWType VARCHAR(50)");
                if (!SqliteDb.IfColumExists("OV_TaxDataZZ", "QDYH"))
                    arrSql.Add("Alter Table OV_TaxDataZZ Add QDYH VARCHAR(50)");
                // HZERR is the only one of the five added columns with length 255. All five are
                // nullable, so existing rows get null.
                if (!SqliteDb.IfColumExists("OV_TaxDataZZ", "HZERR"))
                    arrSql.Add("Alter Table OV_TaxDataZZ Add HZERR VARCHAR(255)");


                // The same column is also added in DBUpdate_1127 under the same guard, so
                // whichever step runs second queues nothing.
                if (!SqliteDb.IfColumExists("Sys_Comp", "OD_SB_SDSXWBZ"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [OD_SB_SDSXWBZ] INTEGER NOT NULL DEFAULT 0");

                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1117升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1117升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1127数据库升级
        /// </summary>
        private static bool DBUpdate_1127()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1127','1.1.2.7数据库升级');");


                // NSRSBH is added as a nullable column, so existing OD_HG_JHXZ rows get null in
                // it.
                if (!SqliteDb.IfColumExists("OD_HG_JHXZ", "NSRSBH"))
                    arrSql.Add("Alter Table [OD_HG_JHXZ] Add [NSRSBH] VARCHAR(50)");

                if (!SqliteDb.IfColumExists("Sys_Comp", "OD_SB_SDSXWBZ"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [OD_SB_SDSXWBZ] INTEGER NOT NULL DEFAULT 0");

                // BXH alone is declared INTEGER PRIMARY KEY, so SQLite uses it as the rowid.
                // OD_GL_GX_Gxjyb and OD_GL_LW_Lwjyb below are built the same way; the other tables
                // here use the pair (BXH, LC) or (BXH, NSRSBH).
                if (!SqliteDb.IfTableExists("OD_GL_Bgb")) arrSql.Add("CREATE TABLE [OD_GL_Bgb] (\r\n  [BXH] INTEGER NOT NULL PRIMARY KEY, \r\n  [NSRMC] CHAR(50) NOT NULL, \r\n  [NSRSBH] CHAR(50) NOT NULL, \r\n  [FDDBR] CHAR(50) NOT NULL, \r\n  [NSRLXDH] CHAR(50) NOT NULL, \r\n  [NSRSBRQ] DATETIME NOT NULL, \r\n  [SWJGMC] CHAR(50) NOT NULL, \r\n  [SLSWRY] CHAR(50) NOT NULL, \r\n  [SLDH] CHAR(50) NOT NULL, \r\n  [SLSBRQ] DATETIME NOT NULL);");
                // The key (BXH, NSRSBH) allows one row per NSRSBH value under each BXH. The many
                // NOT NULL columns have no defaults, so every insert has to supply all of them.
                if (!SqliteDb.IfTableExists("OD_GL_DWTZ_Xxb")) arrSql.Add("CREATE TABLE [OD_GL_DWTZ_Xxb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [NSRSBH] CHAR(50) NOT NULL, \r\n  [QYMC] CHAR(120) NOT NULL, \r\n  [ZCDZ] CHAR(200) NOT NULL, \r\n  [FDDBR] CHAR(50) NOT NULL, \r\n  [ZYJYDZ] CHAR(200) NOT NULL, \r\n  [CLSJ] DATETIME NOT NULL, \r\n  [FDDBRDZ] CHAR(200) NOT NULL, \r\n  [JZBWHB] CHAR(50) NOT NULL, \r\n  [ZYYWFW] CHAR(50) NOT NULL, \r\n  [DRMBHL] FLOAT NOT NULL, \r\n  [NSNDQ] DATETIME NOT NULL, \r\n  [NSNDZ] DATETIME NOT NULL, \r\n  [ISDSGJ] FLOAT NOT NULL, \r\n  [ISGLR] INTEGER NOT NULL, \r\n  [SYB_SRZE] FLOAT NOT NULL, \r\n  [SYB_CB] FLOAT NOT NULL, \r\n  [SYB_MLR] FLOAT NOT NULL, \r\n  [SYB_GXHLSR] FLOAT NOT NULL, \r\n  [SYB_LXSR] FLOAT NOT NULL, \r\n  [SYB_SYFSR] FLOAT NOT NULL, \r\n  [SYB_CZZRSY] FLOAT NOT NULL, \r\n  [SYB_QTSR] FLOAT NOT NULL, \r\n  [SYB_KJBCZC] FLOAT NOT NULL, \r\n  [SYB_SYFZZC] FLOAT NOT NULL, \r\n  [SYB_LXZC] FLOAT NOT NULL, \r\n  [SYB_ZJ] FLOAT NOT NULL, \r\n  [SYB_SJ] FLOAT NOT NULL, \r\n  [SYB_QTKC] FLOAT NOT NULL, \r\n  [SYB_NDLRZE] FLOAT NOT NULL, \r\n  [ZCFZ_XJ] FLOAT NOT NULL, \r\n  [ZCFZ_YSZK] FLOAT NOT NULL, \r\n  [ZCFZ_CH] FLOAT NOT NULL, \r\n  [ZCFZ_LDZJ] FLOAT NOT NULL, \r\n  [ZCFZ_XDK] FLOAT NOT NULL, \r\n  [ZCFZ_FSTZ] FLOAT NOT NULL, \r\n  [ZCFZ_QTTZ] FLOAT NOT NULL, \r\n  [ZCFZ_ZJCC] FLOAT NOT NULL, \r\n  [ZCFZ_TD] FLOAT NOT NULL, \r\n  [ZCFZ_WXZC] FLOAT NOT NULL, \r\n  [ZCFZ_QTCC] FLOAT NOT NULL, \r\n  [ZCFZ_ZZC] FLOAT NOT NULL, \r\n  [ZCFZ_YFZK] FLOAT NOT NULL, \r\n  [ZCFZ_LDFZ] FLOAT NOT NULL, \r\n  [ZCFZ_DK] FLOAT NOT NULL, \r\n  [ZCFZ_QTFZ] FLOAT NOT NULL, \r\n  [ZCFZ_GB] FLOAT NOT NULL, \r\n  [ZCFZ_WFPLR] FLOAT NOT NULL, \r\n  [ZCFZ_ZFZ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_DWTZ_Xxb] PRIMARY KEY ([BXH], [NSRSBH]));");
                if (!SqliteDb.IfTableExists("OD_GL_Gdzcb")) arrSql.Add("CREATE TABLE [OD_GL_Gdzcb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SRZJE] FLOAT NOT NULL, \r\n  [SRJWGLJE] FLOAT NOT NULL, \r\n  [SRJwFGLJE] FLOAT NOT NULL, \r\n  [SRJNGLJE] FLOAT NOT NULL, \r\n  [SRJNFGLJE] FLOAT NOT NULL, \r\n  [CRZJE] FLOAT NOT NULL, \r\n  [CRJWGLJE] FLOAT NOT NULL, \r\n  [CRJWFGLJE] FLOAT NOT NULL, \r\n  [CRJNGLJE] FLOAT NOT NULL, \r\n  [CRJNFGLJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_Gdzcb] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_GL_Gljyhzb")) arrSql.Add("CREATE TABLE [OD_GL_Gljyhzb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JYZJE] FLOAT NOT NULL, \r\n  [GLJYJE] FLOAT NOT NULL, \r\n  [GLJYBL] FLOAT NOT NULL, \r\n  [JWGLJYJE] FLOAT NOT NULL, \r\n  [JWGLJYBL1] FLOAT NOT NULL, \r\n  [JWGLJYBL2] FLOAT NOT NULL, \r\n  [JNGLJYJE] FLOAT NOT NULL, \r\n  [JNGLJYBL1] FLOAT NOT NULL, \r\n  [JNGLJYBL2] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_Gljyhzb] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_GL_GX_Gxjyb")) arrSql.Add("CREATE TABLE [OD_GL_GX_Gxjyb] (\r\n  [BXH] INTEGER NOT NULL PRIMARY KEY, \r\n  [GR_ZE] FLOAT NOT NULL, \r\n  [GR_JK] FLOAT NOT NULL, \r\n  [GR_FGLJK] FLOAT NOT NULL, \r\n  [GR_GLJK] FLOAT NOT NULL, \r\n  [GR_GNGR] FLOAT NOT NULL, \r\n  [GR_FGLGR] FLOAT NOT NULL, \r\n  [GR_GLGR] FLOAT NOT NULL, \r\n  [XS_ZE] FLOAT NOT NULL, \r\n  [XS_CK] FLOAT NOT NULL, \r\n  [XS_FGLCK] FLOAT NOT NULL, \r\n  [XS_GLCK] FLOAT NOT NULL, \r\n  [XS_GNXS] FLOAT NOT NULL, \r\n  [XS_FGLXS] FLOAT NOT NULL, \r\n  [XS_GLXS] FLOAT NOT NULL, \r\n  [LLJG_GLJE] FLOAT NOT NULL, \r\n  [LLJG_FGLJE] FLOAT NOT NULL, \r\n  [QT_GLJE] FLOAT NOT NULL, \r\n  [QT_FGLJE] FLOAT NOT NULL);");
                if (!SqliteDb.IfTableExists("OD_GL_LW_Lwjyb")) arrSql.Add("CREATE TABLE [OD_GL_LW_Lwjyb] (\r\n  [BXH] INTEGER NOT NULL PRIMARY KEY, \r\n  [SR_ZE] FLOAT NOT NULL, \r\n  [SR_JWSR] FLOAT NOT NULL, \r\n  [SR_JWFGLSR] FLOAT NOT NULL, \r\n  [SR_JWGLSR] FLOAT NOT NULL, \r\n  [SR_JNSR] FLOAT NOT NULL, \r\n  [SR_JNFGLSR] FLOAT NOT NULL, \r\n  [SR_JNGLSR] FLOAT NOT NULL, \r\n  [ZC_LWZC] FLOAT NOT NULL, \r\n  [ZC_JWZC] FLOAT NOT NULL, \r\n  [ZC_JWFGLZC] FLOAT NOT NULL, \r\n  [ZC_JWGLZC] FLOAT NOT NULL, \r\n  [ZC_JNZC] FLOAT NOT NULL, \r\n  [ZC_JNFGLZC] FLOAT NOT NULL, \r\n  [ZC_JNGLZC] FLOAT NOT NULL);");
                if (!SqliteDb.IfTableExists("OD_GL_Wxzcb")) arrSql.Add("CREATE TABLE [OD_GL_Wxzcb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SRZJE] FLOAT NOT NULL, \r\n  [SRJWGLJE] FLOAT NOT NULL, \r\n  [SRJwFGLJE] FLOAT NOT NULL, \r\n  [SRJNGLJE] FLOAT NOT NULL, \r\n  [SRJNFGLJE] FLOAT NOT NULL, \r\n  [CRZJE] FLOAT NOT NULL, \r\n  [CRJWGLJE] FLOAT NOT NULL, \r\n  [CRJWFGLJE] FLOAT NOT NULL, \r\n  [CRJNGLJE] FLOAT NOT NULL, \r\n  [CRJNFGLJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_Wxzcb] PRIMARY KEY ([BXH], [LC]));");
                // ID is a CHAR primary key, so unlike an INTEGER PRIMARY KEY it is not the rowid.
                // SQLite keeps a separate unique index for it.
                if (!SqliteDb.IfTableExists("TA_DL_Info")) arrSql.Add("CREATE TABLE [TA_DL_Info] (\r\n  [ID] CHAR(50) NOT NULL, \r\n  [QYDM] INTEGER NOT NULL, \r\n  [Type] INTEGER NOT NULL, \r\n  [ZJMC] CHAR(50), \r\n  [ZJHM] CHAR(50), \r\n  [GSSL] INTEGER NOT NULL, \r\n  [TelNo] CHAR(50), \r\n  [Address] CHAR(200), \r\n  [Ext1] CHAR(200), \r\n  [Ext2] CHAR(200), \r\n  [Ext3] CHAR(200), \r\n  [Ext4] CHAR(200), \r\n  [Ext5] CHAR(200), \r\n  CONSTRAINT [PK_TA_DL_Info] PRIMARY KEY ([ID]));");
                // The check sees the table as it was before the batch. If the table already
                // exists, the DROP is queued before the CREATE; if it does not exist,
                // only the CREATE is queued. The same applies to the paired lines below.
                if (SqliteDb.IfTableExists("OD_GL_DWTZ_Gdxx")) arrSql.Add("DROP TABLE [OD_GL_DWTZ_Gdxx]"); arrSql.Add("CREATE TABLE [OD_GL_DWTZ_Gdxx] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [NSRSBH] CHAR(50) NOT NULL, \r\n  [GDMC] CHAR(50) NOT NULL, \r\n  [GJDM] CHAR(50) NOT NULL, \r\n  [GJMC] CHAR(255) NOT NULL, \r\n  [CGZL] INTEGER NOT NULL, \r\n  [StraTime] DATETIME NOT NULL, \r\n  [EndTime] DATETIME NOT NULL, \r\n  [ZGBL] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_DWTZ_Gdxx_1] PRIMARY KEY ([BXH], [LC]));"); 
                // Each of the nine tables in this group is replaced whenever it exists: the old
                // table is dropped and no copy follows. Any rows it held are lost on every
                // database that reaches this step with the table present.
                if (SqliteDb.IfTableExists("OD_GL_DWTZ_Gfxx")) arrSql.Add("DROP TABLE [OD_GL_DWTZ_Gfxx]"); arrSql.Add("CREATE TABLE [OD_GL_DWTZ_Gfxx] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [NSRSBH] CHAR(50) NOT NULL, \r\n  [ZGFL] INTEGER NOT NULL, \r\n  [ZStarTime] DATETIME NOT NULL, \r\n  [ZEndTime] DATETIME, \r\n  [GFZL] INTEGER NOT NULL, \r\n  [ZYStarTime] DATETIME NOT NULL, \r\n  [ZYEndTime] DATETIME, \r\n  [ZYNum] INTEGER NOT NULL, \r\n  [ZGBL] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_DWTZ_Gfxx_1] PRIMARY KEY ([BXH], [LC]));"); 
                if (SqliteDb.IfTableExists("OD_GL_DWTZ_Gxqk")) arrSql.Add("DROP TABLE [OD_GL_DWTZ_Gxqk]"); arrSql.Add("CREATE TABLE [OD_GL_DWTZ_Gxqk] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [BNYDGX] FLOAT NOT NULL, \r\n  [BNSJGX] FLOAT NOT NULL, \r\n  [BL] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_DWTZ_Gxqk] PRIMARY KEY ([BXH], [LC]));"); 
                if (SqliteDb.IfTableExists("OD_GL_DWTZ_Sfxx")) arrSql.Add("DROP TABLE [OD_GL_DWTZ_Sfxx]"); arrSql.Add("CREATE TABLE [OD_GL_DWTZ_Sfxx] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [YNSSDE] FLOAT NOT NULL, \r\n  [SJNSE] FLOAT NOT NULL, \r\n  [SHLRE] FLOAT NOT NULL, \r\n  [SJSFBL] FLOAT NOT NULL, \r\n  [SDSL] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_DWTZ_Sfxx] PRIMARY KEY ([BXH], [LC]));"); 
                if (SqliteDb.IfTableExists("OD_GL_Dwzfkxqkb")) arrSql.Add("DROP TABLE [OD_GL_Dwzfkxqkb]"); arrSql.Add("CREATE TABLE [OD_GL_Dwzfkxqkb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [XM] CHAR(50), \r\n  [BNZFJE] FLOAT NOT NULL, \r\n  [BNGLZFJE] FLOAT NOT NULL, \r\n  [SDSJE] FLOAT NOT NULL, \r\n  [SFYH] INTEGER NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_Dwzfkxqkb] PRIMARY KEY ([BXH], [LC]));"); 
                if (SqliteDb.IfTableExists("OD_GL_Glgxb")) arrSql.Add("DROP TABLE [OD_GL_Glgxb]"); arrSql.Add("CREATE TABLE [OD_GL_Glgxb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [NSRSBH] CHAR(50) NOT NULL, \r\n  [GLFMC] CHAR(100) NOT NULL, \r\n  [GJDM] CHAR(50) NOT NULL, \r\n  [GJMC] CHAR(255) NOT NULL, \r\n  [DZ] CHAR(200) NOT NULL, \r\n  [FDDBR] CHAR(50) NOT NULL, \r\n  [GLGXLX] CHAR(50) NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_Glgxb] PRIMARY KEY ([BXH], [LC]));"); 
                if (SqliteDb.IfTableExists("OD_GL_GX_Gxdxxx")) arrSql.Add("DROP TABLE [OD_GL_GX_Gxdxxx]"); arrSql.Add("CREATE TABLE [OD_GL_GX_Gxdxxx] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ISGL] INTEGER NOT NULL, \r\n  [GXLB] INTEGER NOT NULL, \r\n  [GLFMC] CHAR(100) NOT NULL, \r\n  [GJDM] CHAR(50) NOT NULL, \r\n  [GJMC] CHAR(255) NOT NULL, \r\n  [JYJE] FLOAT NOT NULL, \r\n  [DJFF] INTEGER NOT NULL, \r\n  [BZ] CHAR(200), \r\n  CONSTRAINT [PK_OD_GL_GX_Gxdxxx] PRIMARY KEY ([BXH], [LC]));"); 
                if (SqliteDb.IfTableExists("OD_GL_LW_Jwlwjy")) arrSql.Add("DROP TABLE [OD_GL_LW_Jwlwjy]"); arrSql.Add("CREATE TABLE [OD_GL_LW_Jwlwjy] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ISGL] INTEGER NOT NULL, \r\n  [LWZL] INTEGER NOT NULL, \r\n  [GLFMC] CHAR(100) NOT NULL, \r\n  [GJDM] CHAR(50) NOT NULL, \r\n  [GJMC] CHAR(255) NOT NULL, \r\n  [JYJE] FLOAT NOT NULL, \r\n  [DJFF] INTEGER NOT NULL, \r\n  [BZ] CHAR(200), \r\n  CONSTRAINT [PK_OD_GL_LW_Jwlwjy] PRIMARY KEY ([BXH], [LC]));"); 
                if (SqliteDb.IfTableExists("OD_GL_Rtzjb")) arrSql.Add("DROP TABLE [OD_GL_Rtzjb]"); arrSql.Add("CREATE TABLE [OD_GL_Rtzjb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [GLFMC] CHAR(100) NOT NULL, \r\n  [GJDM] CHAR(50) NOT NULL, \r\n  [GJMC] CHAR(255) NOT NULL, \r\n  [BZ] CHAR(50) NOT NULL, \r\n  [RRJE] FLOAT NOT NULL, \r\n  [RCJE] FLOAT NOT NULL, \r\n  [LL] FLOAT NOT NULL, \r\n  [RZStraTime] DATETIME NOT NULL, \r\n  [RZEndTime] DATETIME NOT NULL, \r\n  [LXZC] FLOAT NOT NULL, \r\n  [LXSR] FLOAT NOT NULL, \r\n  [DBFMC] CHAR(100) NOT NULL, \r\n  [DBF] FLOAT NOT NULL, \r\n  [DBFL] FLOAT NOT NULL, \r\n  [JwOrJn] INTEGER NOT NULL, \r\n  CONSTRAINT [PK_OD_GL_Rtzjb] PRIMARY KEY ([BXH], [LC]));"); 
                // All the guarded creates, the nine drop-and-create pairs, the two column
                // additions and the number 1127 run in this one call.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1127升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1127升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1133数据库升级
        /// </summary>
        private static bool DBUpdate_1133()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                // This first batch runs on its own and commits the drop. As a result, the
                // existence check in the second list sees the table as gone and queues the CREATE.
                // This batch does not record a version, so if the second batch fails, the step
                // runs again from here.
                if (SqliteDb.IfTableExists("OD_BB_BXXSel")) arrSql.Add("DROP TABLE OD_BB_BXXSel");
                SqliteDb.ExecuteSqlTran(arrSql);

                ArrayList arrSql2 = new ArrayList();
                arrSql2.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1133','1.1.3.3数据库升级');");
                // After the first batch this check is normally false, so no second drop is queued.
                if (SqliteDb.IfTableExists("OD_BB_BXXSel")) arrSql2.Add("DROP TABLE OD_BB_BXXSel"); 				
                // The key spans four columns: NSRSBH, UISZDM, BDH and SSSQ. OrderNo is not part of
                // it, so two rows may share an order number.
                if (!SqliteDb.IfTableExists("OD_BB_BXXSel")) arrSql2.Add("CREATE TABLE [OD_BB_BXXSel] (\r\n  [NSRSBH] CHAR(50) NOT NULL, \r\n  [UISZDM] INTEGER NOT NULL, \r\n  [BDH] INTEGER NOT NULL, \r\n  [SSSQ] CHAR(50) NOT NULL, \r\n  [OrderNo] INTEGER NOT NULL, \r\n  CONSTRAINT [PK_OD_BB_BXXSel] PRIMARY KEY ([NSRSBH], [UISZDM], [BDH], [SSSQ]));"); 
                SqliteDb.ExecuteSqlTran(arrSql2);

                Log.Info("DBUpdate_1133升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1133升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1134数据库升级
        /// </summary>
        private static bool DBUpdate_1134()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1134','1.1.3.4数据库升级');");
                // Forty-four guarded CREATE statements follow, all keyed on (BXH, LC). A table
                // that already exists is skipped, so it keeps its old columns even if they differ
                // from the definition here.
                if (!SqliteDb.IfTableExists("OD_SD_A_N_000000_1")) arrSql.Add("CREATE TABLE [OD_SD_A_N_000000_1] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SBLX] INTEGER NOT NULL, \r\n  [HZNSQY101] CHAR(50) NOT NULL, \r\n  [ZCZB102] FLOAT NOT NULL, \r\n  [JWZZ106] INTEGER NOT NULL, \r\n  [SSHY103] CHAR(50) NOT NULL, \r\n  [CSGJ107] INTEGER NOT NULL, \r\n  [CYRS104] INTEGER NOT NULL, \r\n  [CZJW108] INTEGER NOT NULL, \r\n  [ZCZE105] FLOAT NOT NULL, \r\n  [SSGS109] CHAR(50) NOT NULL, \r\n  [SYDKJ201] CHAR(120) NOT NULL, \r\n  [KJDA202] CHAR(200) NOT NULL, \r\n  [KJHS203] CHAR(50) NOT NULL, \r\n  [JZBWB204] INTEGER NOT NULL, \r\n  [KJZC205] INTEGER NOT NULL, \r\n  [GDZC206] CHAR(50) NOT NULL, \r\n  [CHCB207] CHAR(50) NOT NULL, \r\n  [HZSS208] INTEGER NOT NULL, \r\n  [SDS209] CHAR(50) NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_000000_1] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_000000_2")) arrSql.Add("CREATE TABLE [OD_SD_A_N_000000_2] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [GDMC] CHAR(50), \r\n  [ZJZL] CHAR(50), \r\n  [ZJHM] CHAR(50), \r\n  [JJXZ] CHAR(50), \r\n  [TZBL] FLOAT NOT NULL, \r\n  [GJ] CHAR(50), \r\n  CONSTRAINT [PK_OD_SD_A_N_000000_2] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_000000_3")) arrSql.Add("CREATE TABLE [OD_SD_A_N_000000_3] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [BTZZ] CHAR(50), \r\n  [NSRSBH] CHAR(50), \r\n  [JJXZ] CHAR(50), \r\n  [TZBL] FLOAT NOT NULL, \r\n  [TZJE] FLOAT NOT NULL, \r\n  [ZCDZ] CHAR(50), \r\n  CONSTRAINT [PK_OD_SD_A_N_000000_3] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_100000")) arrSql.Add("CREATE TABLE [OD_SD_A_N_100000] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_100000] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_101010")) arrSql.Add("CREATE TABLE [OD_SD_A_N_101010] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_A101010] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_101020")) arrSql.Add("CREATE TABLE [OD_SD_A_N_101020] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_101020] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_102010")) arrSql.Add("CREATE TABLE [OD_SD_A_N_102010] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_102010] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_102020")) arrSql.Add("CREATE TABLE [OD_SD_A_N_102020] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_102020] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_103000")) arrSql.Add("CREATE TABLE [OD_SD_A_N_103000] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_103000] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_104000")) arrSql.Add("CREATE TABLE [OD_SD_A_N_104000] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [XSFY] FLOAT NOT NULL, \r\n  [XSJW] FLOAT NOT NULL, \r\n  [GLFY] FLOAT NOT NULL, \r\n  [GLJW] FLOAT NOT NULL, \r\n  [CWFY] FLOAT NOT NULL, \r\n  [CWJW] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_104000] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105000")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105000] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZZJE] FLOAT NOT NULL, \r\n  [SSJE] FLOAT NOT NULL, \r\n  [TZJE] FLOAT NOT NULL, \r\n  [TJJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105000] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105010")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105010] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SSJE] FLOAT NOT NULL, \r\n  [NSTZJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105010] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105020")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105020] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [HTJE] FLOAT NOT NULL, \r\n  [ZZJEBN] FLOAT NOT NULL, \r\n  [ZZJELJ] FLOAT NOT NULL, \r\n  [SSJEBN] FLOAT NOT NULL, \r\n  [SSJELJ] FLOAT NOT NULL, \r\n  [NSTJJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105020] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105030")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105030] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [CYZZJE] FLOAT NOT NULL, \r\n  [CYSSJE] FLOAT NOT NULL, \r\n  [CYNSJE] FLOAT NOT NULL, \r\n  [CZKJCZ] FLOAT NOT NULL, \r\n  [CZSSCZ] FLOAT NOT NULL, \r\n  [CZCZTZZM] FLOAT NOT NULL, \r\n  [CZCZTZJS] FLOAT NOT NULL, \r\n  [CZKJQR] FLOAT NOT NULL, \r\n  [CZSSJS] FLOAT NOT NULL, \r\n  [CZNSTZ] FLOAT NOT NULL, \r\n  [NSTZJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105030] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105040")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105040] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [QDND] CHAR(10), \r\n  [CZXZJ] FLOAT NOT NULL, \r\n  [FHJE] FLOAT NOT NULL, \r\n  [FHSYJE] FLOAT NOT NULL, \r\n  [YQQWU] FLOAT NOT NULL, \r\n  [YQQSI] FLOAT NOT NULL, \r\n  [YQQSAN] FLOAT NOT NULL, \r\n  [YQQER] FLOAT NOT NULL, \r\n  [YQQYI] FLOAT NOT NULL, \r\n  [BNZC] FLOAT NOT NULL, \r\n  [BNFY] FLOAT NOT NULL, \r\n  [BNJY] FLOAT NOT NULL, \r\n  [BNSJ] FLOAT NOT NULL, \r\n  [BNYJ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105040] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105050")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105050] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZZJE] FLOAT NOT NULL, \r\n  [SSGDZKL] FLOAT NOT NULL, \r\n  [YQNDKCE] FLOAT NOT NULL, \r\n  [SSJE] FLOAT NOT NULL, \r\n  [NSTZJE] FLOAT NOT NULL, \r\n  [LJJZKCE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105050] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105060")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105060] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105060] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105070")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105070] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SZDWMC] CHAR(60), \r\n  [GYZZJE] FLOAT NOT NULL, \r\n  [GYASSGD] FLOAT NOT NULL, \r\n  [GYSSJE] FLOAT NOT NULL, \r\n  [GYNSTZJE] FLOAT NOT NULL, \r\n  [FGYZZJE] FLOAT NOT NULL, \r\n  [NSTZJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105070] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105080")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105080] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZZZC] FLOAT NOT NULL, \r\n  [ZZBN] FLOAT NOT NULL, \r\n  [ZZLJ] FLOAT NOT NULL, \r\n  [SSZC] FLOAT NOT NULL, \r\n  [SSAS] FLOAT NOT NULL, \r\n  [SSBN] FLOAT NOT NULL, \r\n  [SSQZ] FLOAT NOT NULL, \r\n  [SSLJ] FLOAT NOT NULL, \r\n  [NSJE] FLOAT NOT NULL, \r\n  [NSTZ] CHAR(50), \r\n  CONSTRAINT [PK_OD_SD_A_N_105080] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105081")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105081] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [FWYZ] FLOAT NOT NULL, \r\n  [FWBQ] FLOAT NOT NULL, \r\n  [FWLJ] FLOAT NOT NULL, \r\n  [FJYZ] FLOAT NOT NULL, \r\n  [FJBQ] FLOAT NOT NULL, \r\n  [FJLJ] FLOAT NOT NULL, \r\n  [YYZ] FLOAT NOT NULL, \r\n  [YBQ] FLOAT NOT NULL, \r\n  [YLJ] FLOAT NOT NULL, \r\n  [FFJYZ] FLOAT NOT NULL, \r\n  [FFJBQ] FLOAT NOT NULL, \r\n  [FFJLJ] FLOAT NOT NULL, \r\n  [DZYZ] FLOAT NOT NULL, \r\n  [DZBQ] FLOAT NOT NULL, \r\n  [DZLJ] FLOAT NOT NULL, \r\n  [HJYZ] FLOAT NOT NULL, \r\n  [HJBQZC] FLOAT NOT NULL, \r\n  [HJBQJS] FLOAT NOT NULL, \r\n  [HJLJZC] FLOAT NOT NULL, \r\n  [HJLJJS] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105081] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105090")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105090] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZZJE] FLOAT NOT NULL, \r\n  [SSJE] FLOAT NOT NULL, \r\n  [NSTZJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105090] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105091")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105091] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZZJE] FLOAT NOT NULL, \r\n  [CZSR] FLOAT NOT NULL, \r\n  [PCSR] FLOAT NOT NULL, \r\n  [JSJC] FLOAT NOT NULL, \r\n  [SSJE] FLOAT NOT NULL, \r\n  [NSTZJE] FLOAT NOT NULL, \r\n  [XMMC] CHAR(80), \r\n  CONSTRAINT [PK_OD_SD_A_N_105091] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105100")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105100] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [YBZZJE] FLOAT NOT NULL, \r\n  [YBSSJE] FLOAT NOT NULL, \r\n  [YBNSTZJE] FLOAT NOT NULL, \r\n  [TSZZJE] FLOAT NOT NULL, \r\n  [TSSSJE] FLOAT NOT NULL, \r\n  [TSNSJE] FLOAT NOT NULL, \r\n  [NSTZJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105100] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105110")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105110] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105110] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_105120")) arrSql.Add("CREATE TABLE [OD_SD_A_N_105120] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZZJE] FLOAT NOT NULL, \r\n  [SSJE] FLOAT NOT NULL, \r\n  [NSTZJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_105120] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_106000")) arrSql.Add("CREATE TABLE [OD_SD_A_N_106000] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ND] CHAR(15), \r\n  [NSTZHSD] FLOAT NOT NULL, \r\n  [HBFL] FLOAT NOT NULL, \r\n  [DNKMB] FLOAT NOT NULL, \r\n  [YQSI] FLOAT NOT NULL, \r\n  [YQSAN] FLOAT NOT NULL, \r\n  [YQER] FLOAT NOT NULL, \r\n  [YQYI] FLOAT NOT NULL, \r\n  [YQHJ] FLOAT NOT NULL, \r\n  [BNSJ] FLOAT NOT NULL, \r\n  [KJZ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_106000] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107010")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107010] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107010] PRIMARY KEY ([BXH], [LC]));");
                // BTZQYLRFP is declared DATETIME NOT NULL. SQLite gives DATETIME NUMERIC affinity,
                // so date text that does not read as a number is stored as text.
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107011")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107011] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [BTZQY] CHAR(50), \r\n  [TZXZ] CHAR(50), \r\n  [TZCB] FLOAT NOT NULL, \r\n  [TZBL] FLOAT NOT NULL, \r\n  [BTZQYLRFP] DATETIME NOT NULL, \r\n  [YJDGS] FLOAT NOT NULL, \r\n  [FDDBTZQY] FLOAT NOT NULL, \r\n  [BQSQY] FLOAT NOT NULL, \r\n  [YQDDGX] FLOAT NOT NULL, \r\n  [CBTZQYCH] FLOAT NOT NULL, \r\n  [JSTZBL] FLOAT NOT NULL, \r\n  [SHCQCB] FLOAT NOT NULL, \r\n  [QDZC] FLOAT NOT NULL, \r\n  [CHHJSTZ] FLOAT NOT NULL, \r\n  [YQRDGX] FLOAT NOT NULL, \r\n  [HJ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107011] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107012")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107012] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SCDCPMC] CHAR(50), \r\n  [QDSJ] CHAR(50), \r\n  [YXQ] CHAR(50), \r\n  [BH] CHAR(50), \r\n  [LB] CHAR(50), \r\n  [ZHLYDZY] CHAR(50), \r\n  [ZHLYBL] FLOAT NOT NULL, \r\n  [GDDBZ] CHAR(50), \r\n  [SRJE] FLOAT NOT NULL, \r\n  [JJSR] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107012] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107013")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107013] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107013] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107014")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107014] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [YFXM] CHAR(10), \r\n  [YFHDZJXF] FLOAT NOT NULL, \r\n  [ZJCSYFHD] FLOAT NOT NULL, \r\n  [ZMYYYFHD] FLOAT NOT NULL, \r\n  [ZMYYYFTXF] FLOAT NOT NULL, \r\n  [ZJSY] FLOAT NOT NULL, \r\n  [YFCGLZ] FLOAT NOT NULL, \r\n  [KTKFJS] FLOAT NOT NULL, \r\n  [SJZDZL] FLOAT NOT NULL, \r\n  [NDYFFY] FLOAT NOT NULL, \r\n  [JZWBZS] FLOAT NOT NULL, \r\n  [KJJKC] FLOAT NOT NULL, \r\n  [JRBNSY] FLOAT NOT NULL, \r\n  [JRBNYFKC] FLOAT NOT NULL, \r\n  [BNWXZCJE] FLOAT NOT NULL, \r\n  [BNJJTXE] FLOAT NOT NULL, \r\n  [YQBNJJTXE] FLOAT NOT NULL, \r\n  [WXZCBN] FLOAT NOT NULL, \r\n  [BNHJ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107014] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107020")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107020] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [XMSR] FLOAT NOT NULL, \r\n  [XMCB] FLOAT NOT NULL, \r\n  [XGSF] FLOAT NOT NULL, \r\n  [YFTQJFY] FLOAT NOT NULL, \r\n  [NSTZE] FLOAT NOT NULL, \r\n  [XMSDE] FLOAT NOT NULL, \r\n  [JMSDE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107020] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107030")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107030] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107030] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107040")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107040] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107040] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107041")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107041] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [GXJSBH] CHAR(50), \r\n  [GXJSSJ] DATETIME, \r\n  [CPFWSY] CHAR(50), \r\n  [SFFSSG] INTEGER NOT NULL, \r\n  [SFYHJWF] INTEGER NOT NULL, \r\n  [SFFSTPS] INTEGER NOT NULL, \r\n  [BNGXJSCP] FLOAT NOT NULL, \r\n  [CPFWSR] FLOAT NOT NULL, \r\n  [JSXSR] FLOAT NOT NULL, \r\n  [BNQYZSR] FLOAT NOT NULL, \r\n  [BNBL] FLOAT NOT NULL, \r\n  [BNKJRS] FLOAT NOT NULL, \r\n  [BNYFRS] FLOAT NOT NULL, \r\n  [BNZGZS] FLOAT NOT NULL, \r\n  [BNDZZKBL] FLOAT NOT NULL, \r\n  [BNYFRYBL] FLOAT NOT NULL, \r\n  [BNGJ] FLOAT NOT NULL, \r\n  [NBYJKFTR] FLOAT NOT NULL, \r\n  [RYRG] FLOAT NOT NULL, \r\n  [ZJTR] FLOAT NOT NULL, \r\n  [ZJFY] FLOAT NOT NULL, \r\n  [SJFY] FLOAT NOT NULL, \r\n  [ZBTSF] FLOAT NOT NULL, \r\n  [WXZCTX] FLOAT NOT NULL, \r\n  [QTFY] FLOAT NOT NULL, \r\n  [QZKJRYF] FLOAT NOT NULL, \r\n  [WTWBYJ] FLOAT NOT NULL, \r\n  [JNYFF] FLOAT NOT NULL, \r\n  [JWYFF] FLOAT NOT NULL, \r\n  [BNYFFYBL] FLOAT NOT NULL, \r\n  [JMSJE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107041] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107042")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107042] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [QYCLRQ] DATETIME, \r\n  [RJQYZSRQ] DATETIME, \r\n  [RJQYBH] CHAR(50), \r\n  [RJCPBH] CHAR(50), \r\n  [JSJXX] CHAR(50), \r\n  [JCDLSC] CHAR(50), \r\n  [JCDLSJ] CHAR(50), \r\n  [QY1] FLOAT NOT NULL, \r\n  [QDLDHT11] FLOAT NOT NULL, \r\n  [YJ2] FLOAT NOT NULL, \r\n  [QD3] FLOAT NOT NULL, \r\n  [YJKF4] FLOAT NOT NULL, \r\n  [QYSRZE5] FLOAT NOT NULL, \r\n  [JCDL6] FLOAT NOT NULL, \r\n  [JCDL7] FLOAT NOT NULL, \r\n  [JCDL8] FLOAT NOT NULL, \r\n  [JCDL81] FLOAT NOT NULL, \r\n  [JCDL9] FLOAT NOT NULL, \r\n  [JCDL10] FLOAT NOT NULL, \r\n  [RJCP11] FLOAT NOT NULL, \r\n  [QRS111] FLOAT NOT NULL, \r\n  [RJCP12] FLOAT NOT NULL, \r\n  [QRS121] FLOAT NOT NULL, \r\n  [RJQY13] FLOAT NOT NULL, \r\n  [QRS14] FLOAT NOT NULL, \r\n  [RJCP15] FLOAT NOT NULL, \r\n  [QRS16] FLOAT NOT NULL, \r\n  [YJKF17] FLOAT NOT NULL, \r\n  [QYZZGJN171] FLOAT NOT NULL, \r\n  [YJKFFY18] FLOAT NOT NULL, \r\n  [QYZZG19] FLOAT NOT NULL, \r\n  [GJZBQK] FLOAT NOT NULL, \r\n  [QYZGZS20] FLOAT NOT NULL, \r\n  [CSRJ21] FLOAT NOT NULL, \r\n  [CSRJ22] FLOAT NOT NULL, \r\n  [QYNSR23] FLOAT NOT NULL, \r\n  [QYNSR231] FLOAT NOT NULL, \r\n  [ZCRJ232] FLOAT NOT NULL, \r\n  [RJXS24] FLOAT NOT NULL, \r\n  [ZURJ25] FLOAT NOT NULL, \r\n  [RJJS26] FLOAT NOT NULL, \r\n  [RJJS27] FLOAT NOT NULL, \r\n  [JMSZE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107042] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_107050")) arrSql.Add("CREATE TABLE [OD_SD_A_N_107050] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ND] CHAR(50) NOT NULL, \r\n  [BNDMQSE] FLOAT NOT NULL, \r\n  [BNYX] FLOAT NOT NULL, \r\n  [BNDMSE] FLOAT NOT NULL, \r\n  [YQWU] FLOAT NOT NULL, \r\n  [YQSI] FLOAT NOT NULL, \r\n  [YQSAN] FLOAT NOT NULL, \r\n  [YQER] FLOAT NOT NULL, \r\n  [YQYI] FLOAT NOT NULL, \r\n  [YQXJ] FLOAT NOT NULL, \r\n  [BNSJDM] FLOAT NOT NULL, \r\n  [KJZ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_107050] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_108000")) arrSql.Add("CREATE TABLE [OD_SD_A_N_108000] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [GJDQ] CHAR(50), \r\n  [JWSQSD] FLOAT NOT NULL, \r\n  [JWSDNS] FLOAT NOT NULL, \r\n  [MBJWYQ] FLOAT NOT NULL, \r\n  [JWYNSSD] FLOAT NOT NULL, \r\n  [DJJNKS] FLOAT NOT NULL, \r\n  [DJJNKSHD] FLOAT NOT NULL, \r\n  [SL] FLOAT NOT NULL, \r\n  [JWSDYNSE] FLOAT NOT NULL, \r\n  [JWSDKD] FLOAT NOT NULL, \r\n  [JWSDDMXE] FLOAT NOT NULL, \r\n  [BNKDMJW] FLOAT NOT NULL, \r\n  [WCGJWSD] FLOAT NOT NULL, \r\n  [BNGJW] FLOAT NOT NULL, \r\n  [AJAD] FLOAT NOT NULL, \r\n  [AJA1] FLOAT NOT NULL, \r\n  [AJA2] FLOAT NOT NULL, \r\n  [AJX] FLOAT NOT NULL, \r\n  [JWSDDMHJ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_108000] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_108010")) arrSql.Add("CREATE TABLE [OD_SD_A_N_108010] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [GJDQ1] CHAR(50), \r\n  [FZJG2] FLOAT NOT NULL, \r\n  [GX3] FLOAT NOT NULL, \r\n  [LXSD4] FLOAT NOT NULL, \r\n  [ZJSD5] FLOAT NOT NULL, \r\n  [TXQ6] FLOAT NOT NULL, \r\n  [CC7] FLOAT NOT NULL, \r\n  [QT8] FLOAT NOT NULL, \r\n  [XJ9] FLOAT NOT NULL, \r\n  [ZJ10] FLOAT NOT NULL, \r\n  [JJ11] FLOAT NOT NULL, \r\n  [XS12] FLOAT NOT NULL, \r\n  [XJ13] FLOAT NOT NULL, \r\n  [JW14] FLOAT NOT NULL, \r\n  [JW15] FLOAT NOT NULL, \r\n  [JW16] FLOAT NOT NULL, \r\n  [JW17] FLOAT NOT NULL, \r\n  [JW18] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_108010] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_108020")) arrSql.Add("CREATE TABLE [OD_SD_A_N_108020] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [GJDQ1] CHAR(50), \r\n  [FYQND2] FLOAT NOT NULL, \r\n  [FBN3] FLOAT NOT NULL, \r\n  [FBNMB4] FLOAT NOT NULL, \r\n  [FJZ5] FLOAT NOT NULL, \r\n  [YWU] FLOAT NOT NULL, \r\n  [YSI] FLOAT NOT NULL, \r\n  [YSAN] FLOAT NOT NULL, \r\n  [YER] FLOAT NOT NULL, \r\n  [YYI] FLOAT NOT NULL, \r\n  [YXJ] FLOAT NOT NULL, \r\n  [BNFSKS12] FLOAT NOT NULL, \r\n  [BNMB13] FLOAT NOT NULL, \r\n  [JSI] FLOAT NOT NULL, \r\n  [JSAN] FLOAT NOT NULL, \r\n  [JER] FLOAT NOT NULL, \r\n  [JYI] FLOAT NOT NULL, \r\n  [JBN] FLOAT NOT NULL, \r\n  [JXJ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_108020] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_108030")) arrSql.Add("CREATE TABLE [OD_SD_A_N_108030] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [GJDQ] CHAR(50), \r\n  [QWU] FLOAT NOT NULL, \r\n  [QSI] FLOAT NOT NULL, \r\n  [QSAN] FLOAT NOT NULL, \r\n  [QER] FLOAT NOT NULL, \r\n  [QYI] FLOAT NOT NULL, \r\n  [QXJ] FLOAT NOT NULL, \r\n  [BWU] FLOAT NOT NULL, \r\n  [BSI] FLOAT NOT NULL, \r\n  [BSAN] FLOAT NOT NULL, \r\n  [BER] FLOAT NOT NULL, \r\n  [BYI] FLOAT NOT NULL, \r\n  [BXJ] FLOAT NOT NULL, \r\n  [JSI] FLOAT NOT NULL, \r\n  [JSAN] FLOAT NOT NULL, \r\n  [JER] FLOAT NOT NULL, \r\n  [JYI] FLOAT NOT NULL, \r\n  [JBN] FLOAT NOT NULL, \r\n  [JXJ] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_108030] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_109000")) arrSql.Add("CREATE TABLE [OD_SD_A_N_109000] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_109000] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_109010_1")) arrSql.Add("CREATE TABLE [OD_SD_A_N_109010_1] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZJGMC] CHAR(50), \r\n  [NSRSBH] CHAR(50), \r\n  [YNSDS] FLOAT NOT NULL, \r\n  [ZJGFT] FLOAT NOT NULL, \r\n  [ZJGCZ] FLOAT NOT NULL, \r\n  [FZJGFT] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_109010_1] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_SD_A_N_109010_2")) arrSql.Add("CREATE TABLE [OD_SD_A_N_109010_2] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [NSRSBH] CHAR(50), \r\n  [FZJGMC] CHAR(50), \r\n  [YYSR] FLOAT NOT NULL, \r\n  [ZGXC] FLOAT NOT NULL, \r\n  [ZCZE] FLOAT NOT NULL, \r\n  [FPBL] FLOAT NOT NULL, \r\n  [FPSDS] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_109010_2] PRIMARY KEY ([BXH], [LC]));");
                // If every table is already present, the batch holds only the version row. The
                // step then moves the number to 1134 without any schema change.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1134升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1134升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1143数据库升级
        /// </summary>
        private static bool DBUpdate_1143()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1143','1.1.4.3数据库升级');");
                // CValue is CHAR(100) NOT NULL with no default, so each row of this table must
                // supply it.
                if (!SqliteDb.IfTableExists("OD_SD_A_N_FM0000")) arrSql.Add("CREATE TABLE [OD_SD_A_N_FM0000] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [CValue] CHAR(100) NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_A_N_FM0000] PRIMARY KEY ([BXH], [LC]));"); 
                // Unlike most tables in this class, OV_TaxDataNet is keyed on (DM, HM) rather than
                // (BXH, LC), and KPRQ and RZRQ are NOT NULL dates. DBUpdate_1149 later adds VUser
                // to this table.
                if (!SqliteDb.IfTableExists("OV_TaxDataNet")) arrSql.Add("CREATE TABLE [OV_TaxDataNet] (\r\n  [SY] CHAR(50) NOT NULL, \r\n  [DM] CHAR(50) NOT NULL, \r\n  [HM] CHAR(50) NOT NULL, \r\n  [JE] FLOAT, \r\n  [DatName] CHAR(50) NOT NULL, \r\n  [SE] FLOAT, \r\n  [KPRQ] DATETIME NOT NULL, \r\n  [RZRQ] DATETIME NOT NULL, \r\n  [HZFW] CHAR(50), \r\n  [JQBH] CHAR(50), \r\n  [MYTX] CHAR(50), \r\n  [ERROR] CHAR(50), \r\n  [RZJG] CHAR(50), \r\n  [GF] CHAR(50), \r\n  [XF] CHAR(50), \r\n  CONSTRAINT [PK__OV_TaxDa__D1352E565AC530DE] PRIMARY KEY ([DM], [HM]));"); 
                
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1143升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1143升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1147数据库升级
        /// </summary>
        private static bool DBUpdate_1147()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1147','1.1.4.7数据库升级');");

                // Every numeric column in these three tables is a nullable FLOAT, unlike the NOT
                // NULL columns used in most other steps. Rows may therefore leave any of them out.
                if (!SqliteDb.IfTableExists("OD_SD_YJ_GDZCJSZJYJ")) arrSql.Add("CREATE TABLE [OD_SD_YJ_GDZCJSZJYJ] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [FWYZ] FLOAT, \r\n  [FWBQZJE] FLOAT, \r\n  [FWLJZJE] FLOAT, \r\n  [JQYZ] FLOAT, \r\n  [JQBQZJE] FLOAT, \r\n  [JQLJZJE] FLOAT, \r\n  [HJYZ] FLOAT, \r\n  [HJBQZCZJE] FLOAT, \r\n  [HJBQJSZJE] FLOAT, \r\n  [HJLJZCZJE] FLOAT, \r\n  [HJLJJSZJE] FLOAT, \r\n  CONSTRAINT [PK_OD_SD_YJ_GDZCJSZJYJ] PRIMARY KEY ([BXH], [LC]));"); 
                if (!SqliteDb.IfTableExists("OD_XF_CPY_DKSKTZ")) arrSql.Add("CREATE TABLE [OD_XF_CPY_DKSKTZ] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [RQ] CHAR(50), \r\n  [ZY] CHAR(50), \r\n  [DKPZZL] CHAR(50), \r\n  [DKPZHM] CHAR(50), \r\n  [DKPZKJRQ] CHAR(50), \r\n  [SLGJ] FLOAT, \r\n  [SLLXLY] FLOAT, \r\n  [SLQTLY] FLOAT, \r\n  [SLYE] FLOAT, \r\n  [XFSSL] FLOAT, \r\n  [YNGJ] FLOAT, \r\n  [YNLXLY] FLOAT, \r\n  [YNQTLY] FLOAT, \r\n  [YNYE] FLOAT, \r\n  CONSTRAINT [PK_OD_XF_CPY_DKSKTZ] PRIMARY KEY ([BXH], [LC]));");
                if (!SqliteDb.IfTableExists("OD_XF_CPY_KCBGB")) arrSql.Add("CREATE TABLE [OD_XF_CPY_KCBGB] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [GJCPQCKC] FLOAT, \r\n  [WGYPZYRK] FLOAT, \r\n  [WGYPZWRK] FLOAT, \r\n  [WGYRKWPZ] FLOAT, \r\n  [WGXJ] FLOAT, \r\n  [SHYPZYRK] FLOAT, \r\n  [SHYPZWRK] FLOAT, \r\n  [SHYRKWPZ] FLOAT, \r\n  [SHXJ] FLOAT, \r\n  [JKYPZYRK] FLOAT, \r\n  [JKYPZWRK] FLOAT, \r\n  [JKYRKWPZ] FLOAT, \r\n  [JKXJ] FLOAT, \r\n  [GJCPYLY] FLOAT, \r\n  [GJCPQMKC] FLOAT, \r\n  [ZCCPQMKC] FLOAT, \r\n  CONSTRAINT [PK_OD_XF_CPY_KCBGB] PRIMARY KEY ([BXH], [LC]));");
                
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1147升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1147升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1148数据库升级
        /// </summary>
        private static bool DBUpdate_1148()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList(); 	 
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1148','1148版数据库升级');");
                // Drops tables that earlier steps created or altered, for example OD_BB_DM_HYDMMX
                // from DBUpdate_1095 and OD_BB_BXX, which received PZZLDM there.
                if (SqliteDb.IfTableExists("OD_BB_BXX")) arrSql.Add("DROP TABLE OD_BB_BXX");
                // No step in this class creates OD_BB_CheckRule, OD_BB_ExtractRule or OD_BB_TBSM.
                // These drops act only on tables that were already in the database.
                if (SqliteDb.IfTableExists("OD_BB_CheckRule")) arrSql.Add("DROP TABLE OD_BB_CheckRule");
                // OD_BB_DM_Country exists here only if DBUpdate_1117 renamed OD_DM_Country or the
                // table was present from before. Either way it is dropped together with its rows.
                if (SqliteDb.IfTableExists("OD_BB_DM_Country")) arrSql.Add("DROP TABLE OD_BB_DM_Country");
                if (SqliteDb.IfTableExists("OD_BB_DM_HYDMMX")) arrSql.Add("DROP TABLE OD_BB_DM_HYDMMX");
                if (SqliteDb.IfTableExists("OD_BB_ExtractRule")) arrSql.Add("DROP TABLE OD_BB_ExtractRule");
                if (SqliteDb.IfTableExists("OD_BB_TBSM")) arrSql.Add("DROP TABLE OD_BB_TBSM"); 	 
                // All six drops and the number 1148 run in this one call. A table missing from the
                // database simply adds no entry.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1148升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1148升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 1149数据库升级
        /// </summary>
        private static bool DBUpdate_1149()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1149','1149数据库升级');"); 	
                // XSSL and XSE are nullable FLOAT columns, so a row can be inserted with only BXH
                // and LC.
                if (!SqliteDb.IfTableExists("OD_ZZ_Cpxstj")) arrSql.Add("CREATE TABLE [OD_ZZ_Cpxstj] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [XSSL] FLOAT, \r\n  [XSE] FLOAT, \r\n  CONSTRAINT [PK_OD_ZZ_Cpxstj] PRIMARY KEY ([BXH], [LC]));");
                
                // OV_TaxDataNet is created in DBUpdate_1143, so on a fresh upgrade path it exists
                // by the time this check runs.
                if (!SqliteDb.IfColumExists("OV_TaxDataNet", "VUser"))
                    arrSql.Add("Alter Table OV_TaxDataNet Add VUser VARCHAR(50)");
                

                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1149升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1149升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }


        /// <summary>
        /// 1158数据库升级
        /// </summary>
        private static bool DBUpdate_1158()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();
                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1158','1158数据库升级');");

                // Six tables in two sets of three, OD_XF_DC_ and OD_XF_TL_, each set having ZB, JM
                // and DSDJ tables keyed on (BXH, LC). All value columns are nullable FLOAT.
                if (!SqliteDb.IfTableExists("OD_XF_DC_ZB")) arrSql.Add("CREATE TABLE [OD_XF_DC_ZB] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SYSL] FLOAT, \r\n  [XSSL] FLOAT, \r\n  [XSE] FLOAT, \r\n  [YNSE] FLOAT, \r\n  CONSTRAINT [PK_OD_XF_DC_NSSBB] PRIMARY KEY ([BXH], [LC]));"); 
                if (!SqliteDb.IfTableExists("OD_XF_DC_JM")) arrSql.Add("CREATE TABLE [OD_XF_DC_JM] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [BQJMSL] FLOAT, \r\n  [BQJMXSE] FLOAT, \r\n  [SYSL] FLOAT, \r\n  [BQJMSE] FLOAT, \r\n  CONSTRAINT [PK_OD_XF_DC_JMSEJSB] PRIMARY KEY ([BXH], [LC]));"); 
                if (!SqliteDb.IfTableExists("OD_XF_DC_DSDJ")) arrSql.Add("CREATE TABLE [OD_XF_DC_DSDJ] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [FJMSDC] FLOAT, \r\n  [JMSDC] FLOAT, \r\n  CONSTRAINT [PK_OD_XF_DC_DSDJSEJSB] PRIMARY KEY ([BXH], [LC]));"); 
                if (!SqliteDb.IfTableExists("OD_XF_TL_ZB")) arrSql.Add("CREATE TABLE [OD_XF_TL_ZB] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SYSL] FLOAT, \r\n  [XSSL] FLOAT, \r\n  [XSE] FLOAT, \r\n  [YNSE] FLOAT, \r\n  CONSTRAINT [PK_OD_XF_TL_NSSBB] PRIMARY KEY ([BXH], [LC]));"); 
                if (!SqliteDb.IfTableExists("OD_XF_TL_JM")) arrSql.Add("CREATE TABLE [OD_XF_TL_JM] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SYSL] FLOAT, \r\n  [BQJMSL] FLOAT, \r\n  [BQJMXSE] FLOAT, \r\n  [BQJMSE] FLOAT, \r\n  CONSTRAINT [PK_OD_XF_TL_JMSEJSB] PRIMARY KEY ([BXH], [LC]));"); 
                if (!SqliteDb.IfTableExists("OD_XF_TL_DSDJ")) arrSql.Add("CREATE TABLE [OD_XF_TL_DSDJ] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [FJMSTL] FLOAT, \r\n  [JMSTL] FLOAT, \r\n  CONSTRAINT [PK_OD_XF_TL_DSDJSEJSB] PRIMARY KEY ([BXH], [LC]));");

                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1158升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1158升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as the steps above: version row first, then guarded creates,
        /// all in one batch. It writes 1221, which must match the threshold DoUpdate tests before
        /// calling it.
        /// </summary>
        private static bool DBUpdate_1221()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1221','1221数据库升级');");

                // OD_SD_YJ_FB1Bzs and OD_SD_YJ_FB3Jm have the same six columns: BQJE and LJJE as
                // NOT NULL amounts, and JmCode and JmName as nullable text.
                if (!SqliteDb.IfTableExists("OD_SD_YJ_FB1Bzs"))
                    arrSql.Add("CREATE TABLE [OD_SD_YJ_FB1Bzs] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [BQJE] FLOAT NOT NULL, \r\n  [LJJE] FLOAT NOT NULL, \r\n  [JmCode] CHAR(50), \r\n  [JmName] CHAR(500), \r\n  CONSTRAINT [PK_OD_SD_YJ_FB1Bzs] PRIMARY KEY ([BXH], [LC]));");

                if (!SqliteDb.IfTableExists("OD_SD_YJ_FB2Gdzc"))
                    arrSql.Add("CREATE TABLE [OD_SD_YJ_FB2Gdzc] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [FWYZ] FLOAT NOT NULL, \r\n  [FWBQZJE] FLOAT NOT NULL, \r\n  [FWLJZJE] FLOAT NOT NULL, \r\n  [JQYZ] FLOAT NOT NULL, \r\n  [JQBQZJE] FLOAT NOT NULL, \r\n  [JQLJZJE] FLOAT NOT NULL, \r\n  [HJYZ] FLOAT NOT NULL, \r\n  [HJBQKJZJE] FLOAT NOT NULL, \r\n  [HJBQZCZJE] FLOAT NOT NULL, \r\n  [HJBQSHJSZJE] FLOAT NOT NULL, \r\n  [HJBQNSTZE] FLOAT NOT NULL, \r\n  [HJBQJSZJYH] FLOAT NOT NULL, \r\n  [HJLJKJZJE] FLOAT NOT NULL, \r\n  [HJLJZCZJE] FLOAT NOT NULL, \r\n  [HJLJSHJSZJE] FLOAT NOT NULL, \r\n  [HJLJNSTZE] FLOAT NOT NULL, \r\n  [HJLJJSZJYH] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_SD_YJ_FB2Gdzc] PRIMARY KEY ([BXH], [LC]));");

                if (!SqliteDb.IfTableExists("OD_SD_YJ_FB3Jm"))
                    arrSql.Add("CREATE TABLE [OD_SD_YJ_FB3Jm] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [BQJE] FLOAT NOT NULL, \r\n  [LJJE] FLOAT NOT NULL, \r\n  [JmCode] CHAR(50), \r\n  [JmName] CHAR(500), \r\n  CONSTRAINT [PK_OD_SD_YJ_FB3Jm] PRIMARY KEY ([BXH], [LC]));");

                // DBUpdate_2001 later adds JmlxDM to this table and DBUpdate_2011 adds four more
                // columns, each behind its own guard. Creating the table here with this column set
                // is what those steps build on.
                if (!SqliteDb.IfTableExists("OD_XF_Com_Jmmxb"))
                    arrSql.Add("CREATE TABLE [OD_XF_Com_Jmmxb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [YSXFPMC] CHAR(200), \r\n  [JmxzDM] CHAR(50), \r\n  [JmxmMC] CHAR(200), \r\n  [JMJE] FLOAT NOT NULL, \r\n  [SYSL_CJ] FLOAT NOT NULL, \r\n  [JMSL] FLOAT NOT NULL, \r\n  [SYSL_CL] FLOAT NOT NULL, \r\n  [JMSE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_XF_Com_Jmmxb] PRIMARY KEY ([BXH], [LC]));");

                if (!SqliteDb.IfTableExists("OD_ZZ_Com_Jmmxb"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_Com_Jmmxb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JmType] INTEGER NOT NULL, \r\n  [JmxzDM] CHAR(50), \r\n  [JmxzMC] CHAR(200), \r\n  [QCYE] FLOAT NOT NULL, \r\n  [BQFSE] FLOAT NOT NULL, \r\n  [BQYDJSE] FLOAT NOT NULL, \r\n  [BQSJDJSE] FLOAT NOT NULL, \r\n  [QMYE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_Com_Jmmxb] PRIMARY KEY ([BXH], [LC]));");


                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1221升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1221升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Writes 1235 and adds two columns without creating anything. It therefore relies on
        /// OD_SD_A_N_107040 from DBUpdate_1134.
        /// </summary>
        private static bool DBUpdate_1235()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1235','1235数据库升级');");

                // OD_SD_A_N_107040 is created in DBUpdate_1134. These columns are nullable, so no
                // default is needed.
                if (!SqliteDb.IfColumExists("OD_SD_A_N_107040","JmCode"))
                    arrSql.Add("Alter Table OD_SD_A_N_107040 Add JmCode VARCHAR(100)");
                // JmName is the wider of the two columns at VARCHAR(1000). SQLite keeps the
                // declared length in the schema text but does not enforce it.
                if (!SqliteDb.IfColumExists("OD_SD_A_N_107040", "JmName"))
                    arrSql.Add("Alter Table OD_SD_A_N_107040 Add JmName VARCHAR(1000)");

                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1235升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1235升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }


        /// <summary>
        /// Writes 1241. The columns L9 to L16 go to OD_ZZ_XGM_FB01, and eight new tables follow,
        /// all in one batch.
        /// </summary>
        private static bool DBUpdate_1241()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1241','1241数据库升级');");

                // SQLite rejects adding a NOT NULL column without a non-null default, so every NOT
                // NULL column added here carries Default 0. Existing rows receive 0.
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "L9Qcye"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L9Qcye] FLOAT NOT NULL Default 0");
                // Each column is checked and added on its own, so a table that already has some of
                // L9 to L16 gets only the missing ones. SQLite appends every added column at the
                // end of the table, so the order of these lines sets the column order.
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "L10Bqfse"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L10Bqfse] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "L11Bqkce"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L11Bqkce] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "L12Qmye"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L12Qmye] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "L13Qbhssr"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L13Qbhssr] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "L14Bqkce"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L14Bqkce] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "L15Hsxse"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L15Hsxse] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "L16Bhsxse"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L16Bhsxse] FLOAT NOT NULL Default 0");

                //增值税

                 if (!SqliteDb.IfTableExists("OD_ZZ_FLZL5Ygz"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_FLZL5Ygz] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [QCDDK] FLOAT NOT NULL, \r\n  [BQJXZJ] FLOAT NOT NULL, \r\n  [BQKDK] FLOAT NOT NULL, \r\n  [BQZRDDK] FLOAT NOT NULL, \r\n  [BQZCDDK] FLOAT NOT NULL, \r\n  [QMDDK] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_FLZL5Ygz] PRIMARY KEY ([BXH], [LC]));");

                if (!SqliteDb.IfTableExists("OD_ZZ_Jxjgmxb"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_Jxjgmxb] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  [SE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_Jxjgmxb] PRIMARY KEY ([BXH], [LC]));");

                if (!SqliteDb.IfTableExists("OD_ZZ_Ygzsffx"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_Ygzsffx] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [XMDM] CHAR(50) NOT NULL, \r\n  [XMMC] CHAR(200), \r\n  [ZzSlOrZsl] FLOAT NOT NULL, \r\n  [YysSl] FLOAT NOT NULL, \r\n  [ZZ_Bhsxse] FLOAT NOT NULL, \r\n  [ZZ_Xxse] FLOAT NOT NULL, \r\n  [ZZ_Jshj] FLOAT NOT NULL, \r\n  [ZZ_Bqsjkcje] FLOAT NOT NULL, \r\n  [ZZ_KchHsxse] FLOAT NOT NULL, \r\n  [ZZ_KchXxse] FLOAT NOT NULL, \r\n  [ZZ_Ynse] FLOAT NOT NULL, \r\n  [YY_Qcye] FLOAT NOT NULL, \r\n  [YY_Bqfse] FLOAT NOT NULL, \r\n  [YY_Bqykcje] FLOAT NOT NULL, \r\n  [YY_Bqsjkcje] FLOAT NOT NULL, \r\n  [YY_Qmye] FLOAT NOT NULL, \r\n  [YY_Ysyye] FLOAT NOT NULL, \r\n  [YY_Ynse] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_Ygzsffx] PRIMARY KEY ([BXH], [LC]));");

                // OD_ZZ_YJ_0 to OD_ZZ_YJ_4 are five separate tables, each with its own (BXH, LC)
                // key. No foreign keys are declared, so a row in one needs no matching row in
                // another.
                if (!SqliteDb.IfTableExists("OD_ZZ_YJ_0"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_YJ_0] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [SFYBJSFF] CHAR(50) NOT NULL, \r\n  [XMBH] CHAR(100) NOT NULL, \r\n  [XMMC] CHAR(200) NOT NULL, \r\n  [XMDZ] CHAR(500) NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_YJ_0] PRIMARY KEY ([BXH], [LC]));"); 
                    
                if (!SqliteDb.IfTableExists("OD_ZZ_YJ_1"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_YJ_1] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [XSE] FLOAT NOT NULL, \r\n  [KCJE] FLOAT NOT NULL, \r\n  [YZL] FLOAT NOT NULL, \r\n  [YZSE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_YJ_1] PRIMARY KEY ([BXH], [LC]));"); 
                    
                if (!SqliteDb.IfTableExists("OD_ZZ_YJ_2"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_YJ_2] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [FPDM] CHAR(100), \r\n  [FPHM] CHAR(100), \r\n  [JE] FLOAT NOT NULL, \r\n  [SE] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_YJ_2] PRIMARY KEY ([BXH], [LC]));");	
                    
                if (!SqliteDb.IfTableExists("OD_ZZ_YJ_3"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_YJ_3] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [FBRSH] CHAR(50) NOT NULL, \r\n  [FPDM] CHAR(50) NOT NULL, \r\n  [FPHM] CHAR(50) NOT NULL, \r\n  [JE] FLOAT NOT NULL, \r\n  [SE] FLOAT NOT NULL, \r\n  [WSPZH] CHAR(50) NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_YJ_3] PRIMARY KEY ([BXH], [LC]));");
                    
                if (!SqliteDb.IfTableExists("OD_ZZ_YJ_4"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_YJ_4] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [MC] CHAR(50), \r\n  [SH] CHAR(50), \r\n  [JK] FLOAT NOT NULL, \r\n  CONSTRAINT [PK_OD_ZZ_YJ_4] PRIMARY KEY ([BXH], [LC]));");


                // The eight column additions, the eight creates and the number 1241 run in this
                // one call.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1241升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1241升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Writes 1242. Its batch holds the version row and at most one ALTER.
        /// </summary>
        private static bool DBUpdate_1242()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','1242','1242数据库升级');");

                // The column name is passed with brackets here, unlike in DBUpdate_1241. The guard
                // works only as far as IfColumExists matches that form.
                if (!SqliteDb.IfColumExists("OD_ZZ_XGM_FB01", "[L12Qmye]"))
                    arrSql.Add("Alter Table [OD_ZZ_XGM_FB01] Add [L12Qmye] FLOAT NOT NULL Default 0");
                
                    // This call runs even when only the version row was queued, so the number
                    // moves to 1242 in either case.
                    SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_1242升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_1242升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// The jump from 1242 to 2001 is only a number. DoUpdate runs this step purely because 1242
        /// &lt; 2001.
        /// </summary>
        private static bool DBUpdate_2001()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','2001','2001数据库升级');");

                // From this step on, every column name is passed to IfColumExists in brackets, as
                // in DBUpdate_1242.
                if (!SqliteDb.IfColumExists("OD_CW_YBQY_Syzqybdb","[BnQtzhsy]"))
                    arrSql.Add("Alter Table [OD_CW_YBQY_Syzqybdb] Add [BnQtzhsy] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_CW_YBQY_Syzqybdb", "[SnQtzhsy]"))
                    arrSql.Add("Alter Table [OD_CW_YBQY_Syzqybdb] Add [SnQtzhsy] FLOAT NOT NULL Default 0");
                // Text columns such as JmlxDM are added without a default, so existing rows hold
                // null in them. Only the FLOAT columns in this step carry NOT NULL Default 0.
                if (!SqliteDb.IfColumExists("OD_XF_Com_Jmmxb", "[JmlxDM]"))
                    arrSql.Add("Alter Table [OD_XF_Com_Jmmxb] Add [JmlxDM] CHAR(50)");
                if (!SqliteDb.IfColumExists("OD_XF_CPY_NSBB", "[SL]"))
                    arrSql.Add("Alter Table [OD_XF_CPY_NSBB] Add [SL] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_XF_CPY_NSBB", "[PMDM]"))
                    arrSql.Add("Alter Table [OD_XF_CPY_NSBB] Add [PMDM] CHAR(50)");
                if (!SqliteDb.IfColumExists("OD_XF_CPY_NSBB", "[XMMC]"))
                    arrSql.Add("Alter Table [OD_XF_CPY_NSBB] Add [XMMC] CHAR(200)");
                if (!SqliteDb.IfColumExists("OD_XF_JJJJ_NSSB", "[BLSL]"))
                    arrSql.Add("Alter Table [OD_XF_JJJJ_NSSB] Add [BLSL] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_XF_JJJJ_NSSB", "[DESL]"))
                    arrSql.Add("Alter Table [OD_XF_JJJJ_NSSB] Add [DESL] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_XF_JJJJ_NSSB", "[PMDM]"))
                    arrSql.Add("Alter Table [OD_XF_JJJJ_NSSB] Add [PMDM] CHAR(50)");
                if (!SqliteDb.IfColumExists("OD_XF_JJJJ_NSSB", "[XMMC]"))
                    arrSql.Add("Alter Table [OD_XF_JJJJ_NSSB] Add [XMMC] CHAR(200)");
                if (!SqliteDb.IfColumExists("OD_XF_QT_NSSB", "[SL]"))
                    arrSql.Add("Alter Table [OD_XF_QT_NSSB] Add [SL] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_XF_QT_NSSB", "[PMDM]"))
                    arrSql.Add("Alter Table [OD_XF_QT_NSSB] Add [PMDM] CHAR(50)");
                if (!SqliteDb.IfColumExists("OD_XF_QT_NSSB", "[XMMC]"))
                    arrSql.Add("Alter Table [OD_XF_QT_NSSB] Add [XMMC] CHAR(200)");
                if (!SqliteDb.IfColumExists("OD_XF_XQC_NSSB", "[SL]"))
                    arrSql.Add("Alter Table [OD_XF_XQC_NSSB] Add [SL] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_XF_XQC_NSSB", "[PMDM]"))
                    arrSql.Add("Alter Table [OD_XF_XQC_NSSB] Add [PMDM] CHAR(50)");
                if (!SqliteDb.IfColumExists("OD_XF_XQC_NSSB", "[XMMC]"))
                    arrSql.Add("Alter Table [OD_XF_XQC_NSSB] Add [XMMC] CHAR(200)");
                if (!SqliteDb.IfColumExists("OD_XF_YL_NSSB", "[BLSL]"))
                    arrSql.Add("Alter Table [OD_XF_YL_NSSB] Add [BLSL] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_XF_YL_NSSB", "[DESL]"))
                    arrSql.Add("Alter Table [OD_XF_YL_NSSB] Add [DESL] FLOAT NOT NULL Default 0");
                if (!SqliteDb.IfColumExists("OD_XF_YL_NSSB", "[PMDM]"))
                    arrSql.Add("Alter Table [OD_XF_YL_NSSB] Add [PMDM] CHAR(50)");
                if (!SqliteDb.IfColumExists("OD_XF_YL_NSSB", "[XMMC]"))
                    arrSql.Add("Alter Table [OD_XF_YL_NSSB] Add [XMMC] CHAR(200)");
                // Thirty-one Fx columns of Sys_Comp follow, and FxgltjDm makes thirty-two. Each is
                // checked and added on its own, so a Sys_Comp that already has some of them gets
                // only the rest.
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxDjxh]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxDjxh] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxGdslxDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxGdslxDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxSwdjlxDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxSwdjlxDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxDjzclxDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxDjzclxDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxScjydz]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxScjydz] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxNsrztDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxNsrztDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZcdzxzqhszDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZcdzxzqhszDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxJdxzDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxJdxzDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxDwlsgxDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxDwlsgxDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxGdghlxDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxGdghlxDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZgswjDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZgswjDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZgswjMc]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZgswjMc] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZgswskfjDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZgswskfjDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxSsglyDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxSsglyDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxDkdjbz]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxDkdjbz] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxWtdzbz]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxWtdzbz] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxLrrDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxLrrDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZzjgDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZzjgDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxFddbrhfzrhyzxm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxFddbrhfzrhyzxm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxFddbrhfzrhyzsfzjzlDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxFddbrhfzrhyzsfzjzlDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxFddbrhfzrhyzsfzjhm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxFddbrhfzrhyzsfzjhm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxSjgsdq]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxSjgsdq] CHAR(200)");
                // FxDjrq is the only one of these columns declared DATETIME; the other Fx columns
                // are CHAR(200).
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxDjrq]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxDjrq] DATETIME");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZzsqylxDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZzsqylxDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZcdyzbm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZcdyzbm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxScjydlxdh]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxScjydlxdh] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxHsfsDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxHsfsDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxCyrs]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxCyrs] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZzjglxDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZzjglxDm] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxZczb]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxZczb] CHAR(200)");
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxSsdabh]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxSsdabh] CHAR(200)");
                // Existing Sys_Comp rows get 0 in this column; the other Fx columns added here are
                // left null.
                if (!SqliteDb.IfColumExists("Sys_Comp", "[FxgltjDm]"))
                    arrSql.Add("Alter Table [Sys_Comp] Add [FxgltjDm] CHAR(200) DEFAULT 0");
                // No primary key is declared, so SQLite identifies rows by its hidden rowid, and
                // the same FxDjxh value may appear in several rows.
                if (!SqliteDb.IfTableExists("Sys_CompYhxx"))
                    arrSql.Add("CREATE TABLE [Sys_CompYhxx] (\r\n  [FxDjxh] CHAR(50) NOT NULL, \r\n  [yhDm] CHAR(50), \r\n  [yhMc] CHAR(200), \r\n  [khzh] CHAR(50), \r\n  [sfyzBj] CHAR(50), \r\n  [sfxyh] CHAR(50));");

                // Up to fifty-two column additions, one create and the number 2001 run in this one
                // call.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_2001升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_2001升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Writes 2003 and creates the two Hznsqyfpb tables. DBUpdate_3022 and DBUpdate_3019 later
        /// copy these tables with SELECT *, so the column count and order here have to match the
        /// definitions in those steps.
        /// </summary>
        private static bool DBUpdate_2003()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','2003','2003数据库升级');");

                // Every numeric column has DEFAULT 0, so inserts that leave those columns out
                // still satisfy NOT NULL.
                if (!SqliteDb.IfTableExists("OD_ZZ_Hznsqyfpb1"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_Hznsqyfpb1] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZJGNSRSBH] CHAR(50), \r\n  [YBTSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZFJGXSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGGDYJBL] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWJZJTXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWJZJTXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWFPBL] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWJZJTFPBL] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWFPBL] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWJZJTFPBL] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWJZJTFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWJZJTFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  CONSTRAINT [sqlite_autoindex_OD_ZZ_Hznsqyfpb1_1] PRIMARY KEY ([BXH], [LC]));");
                // Sixteen columns. DBUpdate_3019 recreates this table with the same sixteen and
                // changes the four ...FPBL columns to DECIMAL.
                if (!SqliteDb.IfTableExists("OD_ZZ_Hznsqyfpb2"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_Hznsqyfpb2] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [FZJGNSRSBH] CHAR(50), \r\n  [FZJGMC] CHAR(100), \r\n  [FZJGYBHWJLWXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYBHWJLWJZJTXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYSFWXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYSFWJZJTXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYBHWJLWFPBL] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYBHWJLWJZJTFPBL] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYSFWFPBL] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYSFWJZJTFPBL] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYBHWJLWFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYBHWJLWJZJTFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYSFWFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [FZJGYSFWJZJTFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  CONSTRAINT [sqlite_autoindex_OD_ZZ_Hznsqyfpb2_1] PRIMARY KEY ([BXH], [LC]));");
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_2003升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_2003升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Writes 2011 and adds four nullable text columns to OD_XF_Com_Jmmxb.
        /// </summary>
        private static bool DBUpdate_2011()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','2011','2011数据库升级');");

                if (!SqliteDb.IfColumExists("OD_XF_Com_Jmmxb", "[YSXFPDM]"))
                    arrSql.Add("Alter Table [OD_XF_Com_Jmmxb] Add [YSXFPDM] CHAR(50)");
                if (!SqliteDb.IfColumExists("OD_XF_Com_Jmmxb", "[JmxmDM]"))
                    arrSql.Add("Alter Table [OD_XF_Com_Jmmxb] Add [JmxmDM] CHAR(50)");
                if (!SqliteDb.IfColumExists("OD_XF_Com_Jmmxb", "[JmxzMC]"))
                    arrSql.Add("Alter Table [OD_XF_Com_Jmmxb] Add [JmxzMC] CHAR(200)");
                if (!SqliteDb.IfColumExists("OD_XF_Com_Jmmxb", "[JmlxMC]"))
                    arrSql.Add("Alter Table [OD_XF_Com_Jmmxb] Add [JmlxMC] CHAR(200)");


                // The four independent checks mean a table that already has some of these columns
                // gets only the rest, together with the number 2011.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_2011升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_2011升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Writes 3014 and creates fifteen OD_ZZ_CDD_ tables, each guarded.
        /// </summary>
        private static bool DBUpdate_3014()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','3014','3014数据库升级');");

                // Created only when absent, so a table that already exists keeps its old
                // definition.
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_DX1"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_DX1](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[XMDM] [varchar]  (50) NULL,\r\n[XMMC] [varchar]  (50) NULL,\r\n[XSE] [decimal]  (18,2) NOT NULL DEFAULT (0),\r\n[YSK] [decimal]  (18,2) NOT NULL,\r\n[YZL] [decimal]  (18,2) NOT NULL,\r\n[YJSE] [decimal]  (18,2) NOT NULL,\r\n[CBXSE] [decimal]  (18,2) NOT NULL,\r\n[SYSL] [decimal]  (18,2) NOT NULL,\r\n[CBSE] [decimal]  (18,2) NOT NULL,\r\n[BZ] [varchar]  (50) NULL,\r\nCONSTRAINT [] PRIMARY KEY ( [BXH],[LC]));");
                // SQLite derives each column's affinity from the bracketed type name: [int] gives
                // INTEGER, [varchar] gives TEXT and [decimal] gives NUMERIC. The numbers in (18,2)
                // and (50) are ignored, so values are not rounded to two places.
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_DX2"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_DX2] (\r\n[XH] [int]  NOT NULL,\r\n[PZZLDM] [varchar]  (50) NULL,\r\n[PZZLMC] [varchar]  (50) NULL,\r\n[JE] [decimal]  (18,2) NOT NULL,\r\n[JXSE] [decimal]  (18,2) NOT NULL,\r\n[SKSB] [decimal]  (18,2) NOT NULL,\r\n[RZ] [decimal]  (18,2) NOT NULL,\r\n[BZ] [varchar]  (50) NULL,\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC] ));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_DL1"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_DL1](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[NSRDJH] [varchar]  (50) NULL,\r\n[SLSDLJT] [varchar]  (50) NULL,\r\n[NSRMC] [varchar]  (50) NULL,\r\n[FDDBR] [varchar]  (50) NULL,\r\n[SCJYD] [varchar]  (50) NULL,\r\n[KHYH] [varchar]  (50) NULL,\r\n[YHZH] [varchar]  (50) NULL,\r\n[LXDH] [varchar]  (50) NULL,\r\n[QYLX] [varchar]  (50) NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_DL2"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_DL2](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[XSDL] [decimal]  (18,2) NOT NULL,\r\n[DJ] [decimal]  (18,2) NOT NULL,\r\n[SDSR] [decimal]  (18,2) NOT NULL,\r\n[QZBZSEJWFY] [decimal]  (18,2) NOT NULL,\r\n[YSJWFY] [decimal]  (18,2) NOT NULL,\r\n[DESLHZSL] [decimal]  (18,2) NOT NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_DL3"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_DL3](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[BQFSJX] [decimal]  (18,2) NOT NULL,\r\n[FSHWY] [decimal]  (18,2) NOT NULL,\r\n[FZCSS] [decimal]  (18,2) NOT NULL,\r\n[ZR] [decimal]  (18,2) NOT NULL,\r\n[BQSJDKJX] [decimal]  (18,2) NOT NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_DL4"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_DL4](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[BQYJZZS] [decimal]  (18,2) NOT NULL,\r\n[BQYJZZSH] [decimal]  (18,2) NOT NULL,\r\n[BQQJZZS] [decimal]  (18,2) NOT NULL,\r\n[BNLJJNZZS] [decimal]  (18,2) NOT NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_HK1"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_HK1](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[ZSXM] [varchar]  (50) NULL,\r\n[XSE] [decimal]  (18,2) NOT NULL,\r\n[YZL] [decimal]  (18,2) NOT NULL,\r\n[YJSE] [decimal]  (18,2) NOT NULL,\r\n[BJSE] [decimal]  (18,2) NOT NULL,\r\n[BZ] [varchar]  (50) NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                // RZ is varchar here and in OD_ZZ_CDD_TL2, but decimal in OD_ZZ_CDD_DX2 and
                // OD_ZZ_CDD_YZ2. The same column name therefore gets TEXT affinity in two tables
                // and NUMERIC in the other two.
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_HK2"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_HK2](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[FPDM] [varchar]  (50) NOT NULL,\r\n[JE] [decimal]  (18,2) NOT NULL,\r\n[JXSE] [decimal]  (18,2) NOT NULL,\r\n[RZ] [varchar]  (50) NOT NULL,\r\n[BZ] [varchar]  (50) NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_TL1"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_TL1](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[ZSXM] [varchar]  (50) NULL,\r\n[ZSXMDM] [varchar]  (50) NULL,\r\n[XSE] [decimal]  (18,2) NOT NULL,\r\n[YZL] [decimal]  (18,2) NOT NULL,\r\n[YJSE] [decimal]  (18,2) NOT NULL,\r\n[CBXSE] [decimal]  (18,2) NOT NULL,\r\n[SL] [decimal]  (18,2) NOT NULL,\r\n[CBSE] [decimal]  (18,2) NOT NULL,\r\n[TLJSJJ] [decimal]  (18,2) NOT NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_TL2"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_TL2](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[FPDM] [varchar]  (50) NOT NULL,\r\n[JE] [decimal]  (18,2) NOT NULL,\r\n[JXSE] [decimal]  (18,2) NOT NULL,\r\n[RZ] [varchar]  (50) NOT NULL,\r\n[BZ] [varchar]  (50) NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_YZ1"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_YZ1](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[ZSXM] [varchar]  (50) NULL,\r\n[ZSXMDM] [varchar]  (50) NULL,\r\n[XSE] [decimal]  (18,2) NOT NULL,\r\n[YDK] [decimal]  (18,2) NOT NULL,\r\n[YZL] [decimal]  (18,2) NOT NULL,\r\n[YJSE] [decimal]  (18,2) NOT NULL,\r\n[CBXSE] [decimal]  (18,2) NOT NULL,\r\n[SYSL] [decimal]  (18,2) NOT NULL,\r\n[CBSE] [decimal]  (18,2) NOT NULL,\r\n[BZ] [varchar]  (50) NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                // XH is a NOT NULL varchar here, while OD_ZZ_CDD_DX2 declares XH as int and puts
                // BXH and LC at the end of its column list. Both tables use the key (BXH, LC).
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_YZ2"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_YZ2](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[XH] [varchar]  (50) NOT NULL,\r\n[PZZL] [varchar]  (50) NULL,\r\n[PZZLDM] [varchar]  (50) NULL,\r\n[JE] [decimal]  (18,2) NOT NULL,\r\n[JXSE] [decimal]  (18,2) NOT NULL,\r\n[RZ] [decimal]  (18,2) NOT NULL,\r\n[BZ] [varchar]  (50) NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_HZ1"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_HZ1](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[FDDBRXM] [varchar]  (50) NULL,\r\n[LXDH] [varchar]  (50) NULL,\r\n[YYDZ] [varchar]  (50) NULL,\r\n[KHYH] [varchar]  (50) NULL,\r\n[YHZH] [varchar]  (50) NULL,\r\n[BSRY] [varchar]  (50) NULL,\r\n[DUHM] [varchar]  (50) NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_HZ2"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_HZ2](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[YSXM] [varchar]  (50) NULL,\r\n[YSXMDM] [varchar]  (50) NULL,\r\n[YSXSSR] [decimal]  (18,2) NOT NULL,\r\n[YZL] [decimal]  (18,2) NOT NULL,\r\n[YNSE] [decimal]  (18,2) NOT NULL,\r\n[FPSK] [decimal]  (18,2) NOT NULL,\r\n[YJSK] [decimal]  (18,2) NOT NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");
                if (!SqliteDb.IfTableExists("OD_ZZ_CDD_HZ3"))
                    arrSql.Add("CREATE TABLE [OD_ZZ_CDD_HZ3](\r\n[BXH] [int]  NOT NULL,\r\n[LC] [int]  NOT NULL,\r\n[BQFSJX] [decimal]  (18,2) NOT NULL,\r\n[MSHWY] [decimal]  (18,2) NOT NULL,\r\n[FZCSS] [decimal]  (18,2) NOT NULL,\r\n[QT] [decimal]  (18,2) NOT NULL,\r\n[XJ] [decimal]  (18,2) NOT NULL,\r\n[BQSJDKE] [decimal]  (18,2) NOT NULL,\r\nCONSTRAINT [] PRIMARY KEY ([BXH],[LC]));");

                // The fifteen creates that were queued and the number 3014 run in this one call.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_3014升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_3014升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Writes 3019, rebuilds OD_ZZ_Hznsqyfpb2 and adds one more table.
        /// </summary>
        private static bool DBUpdate_3019()
        {
            bool result = false;
            try
            {
                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','3019','3019数据库升级');");

                // Rebuilds the table created in DBUpdate_2003 with the four ...FPBL columns
                // declared DECIMAL. The column count and order stay the same, so SELECT * copies
                // the rows across.
                arrSql.Add("ALTER TABLE  OD_ZZ_Hznsqyfpb2 RENAME TO temp");
                // The string pieces join into a single CREATE statement with no line breaks, and
                // the "[" and "]" pieces put brackets around each name. A DECIMAL column has
                // NUMERIC affinity, so a copied 0.5 stays REAL while a copied 1.0 is stored as the
                // integer 1.
                arrSql.Add("CREATE TABLE [OD_ZZ_Hznsqyfpb2] ("+
                  "["+"BXH"+"] INTEGER NOT NULL, "+
                  "["+"LC"+"] INTEGER NOT NULL, "+
                  "["+"FZJGNSRSBH"+"] CHAR(50), "+
                  "["+"FZJGMC"+"] CHAR(100), "+
                  "["+"FZJGYBHWJLWXSSR"+"] FLOAT NOT NULL DEFAULT 0, "+
                  "["+"FZJGYBHWJLWJZJTXSSR"+"] FLOAT NOT NULL DEFAULT 0, "+
                  "["+"FZJGYSFWXSSR"+"] FLOAT NOT NULL DEFAULT 0, "+
                  "["+"FZJGYSFWJZJTXSSR"+"] FLOAT NOT NULL DEFAULT 0, "+
                  "["+"FZJGYBHWJLWFPBL"+"] DECIMAL NOT NULL DEFAULT 0, "+
                  "["+"FZJGYBHWJLWJZJTFPBL"+"] DECIMAL NOT NULL DEFAULT 0, "+
                  "["+"FZJGYSFWFPBL"+"] DECIMAL NOT NULL DEFAULT 0, "+
                  "["+"FZJGYSFWJZJTFPBL"+"] DECIMAL NOT NULL DEFAULT 0, "+
                  "["+"FZJGYBHWJLWFPSE"+"] FLOAT NOT NULL DEFAULT 0, "+
                  "["+"FZJGYBHWJLWJZJTFPSE"+"] FLOAT NOT NULL DEFAULT 0, "+
                  "["+"FZJGYSFWFPSE"+"] FLOAT NOT NULL DEFAULT 0, "+
                  "["+"FZJGYSFWJZJTFPSE"+"] FLOAT NOT NULL DEFAULT 0, "+
                  "CONSTRAINT ["+"sqlite_autoindex_OD_ZZ_Hznsqyfpb2_1"+"] PRIMARY KEY "+
"(["+"BXH"+"], ["+"LC"+"])); ");

                // Copies the sixteen columns by position. A table created by DBUpdate_2003 has the
                // same sixteen in the same order, so each old value lands in the column of the
                // same name.
                arrSql.Add("INSERT INTO OD_ZZ_Hznsqyfpb2 SELECT * FROM temp");
                // Dropping temp also removes the old primary-key index. The new table built its
                // own index when it was created.
                arrSql.Add("DROP TABLE temp");


                if (!SqliteDb.IfTableExists("OD_SD_YJ_DYNSBAB"))
                {
                    // TZQYQDGQSJ is declared [datetime], which SQLite gives NUMERIC affinity. BZ
                    // is the only column in this table that allows null.
                    arrSql.Add("CREATE TABLE [OD_SD_YJ_DYNSBAB](" +
	"[BXH] [int] NOT NULL, "+
	"[LC] [int] NOT NULL, "+
	"[TZQYJSCGMC] [varchar](100) NOT NULL, "+
	"[TZQYJSCGLX] [varchar](50) NOT NULL, "+
	"[TZQYJSCGBH] [varchar](50) NOT NULL, "+
	"[TZQYGYJZ] [decimal](18, 2) NOT NULL, "+
	"[TZQYJSJC] [decimal](18, 2) NOT NULL, "+
	"[TZQYQDGQSJ] [datetime] NOT NULL, "+
	"[TZQYDYSD] [decimal](18, 2) NOT NULL, "+
	"[BTZQYQYMC] [varchar](100) NOT NULL, "+
	"[BTZQYNSRSBH] [varchar](50) NOT NULL, "+
	"[BTZQYZGSWJG] [varchar](100) NOT NULL, "+
	"[BTZQYSFWGLQY] [varchar](50) NOT NULL, "+
	"[BZ] [varchar](100) NULL,"+
	" CONSTRAINT [] PRIMARY KEY ([BXH] ,[LC] ));");                    
                }

                // The rebuild, the optional create and the number 3019 run in this one call.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_3019升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_3019升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Writes 3022, the last threshold in DoUpdate. It adds ZT to OD_HG_WSDKQD and rebuilds
        /// OD_ZZ_Hznsqyfpb1.
        /// </summary>
        private static bool DBUpdate_3022()
        {
            bool result = false;
            try
            {

                ArrayList arrSql = new ArrayList();

                arrSql.Add("Delete From Sys_Version;INSERT INTO Sys_Version VALUES(1,'db','3022','3022数据库升级');");

                // Existing rows get the default 1 in ZT.
                if (!SqliteDb.IfColumExists("OD_HG_WSDKQD", "[ZT]"))
                    arrSql.Add("Alter Table [OD_HG_WSDKQD] Add [ZT] CHAR(10) Default 1");



                // Same change for the first table from DBUpdate_2003: the four ...FPBL columns
                // become DECIMAL, and count and order are unchanged for SELECT *.
                arrSql.Add("ALTER TABLE  OD_ZZ_Hznsqyfpb1 RENAME TO temp");
                // Eighteen columns, with the same names and order DBUpdate_2003 used, so the
                // SELECT * below maps each old column onto the column of the same name.
                arrSql.Add("CREATE TABLE [OD_ZZ_Hznsqyfpb1] (\r\n  [BXH] INTEGER NOT NULL, \r\n  [LC] INTEGER NOT NULL, \r\n  [ZJGNSRSBH] CHAR(50), \r\n  [YBTSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZFJGXSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGGDYJBL] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWJZJTXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWJZJTXSSR] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWFPBL] DECIMAL NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWJZJTFPBL] DECIMAL NOT NULL DEFAULT 0, \r\n  [ZJGYSFWFPBL] DECIMAL NOT NULL DEFAULT 0, \r\n  [ZJGYSFWJZJTFPBL] DECIMAL NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYBHWJLWJZJTFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  [ZJGYSFWJZJTFPSE] FLOAT NOT NULL DEFAULT 0, \r\n  CONSTRAINT [sqlite_autoindex_OD_ZZ_Hznsqyfpb1_1] PRIMARY KEY ([BXH], [LC]));");
                arrSql.Add("INSERT INTO OD_ZZ_Hznsqyfpb1 SELECT * FROM temp");
                arrSql.Add("DROP TABLE temp");


                // The new ZT column, the rebuilt table and the number 3022 all run in this one
                // call. When it succeeds, DoUpdate reaches its final return true.
                SqliteDb.ExecuteSqlTran(arrSql);

                Log.Info("DBUpdate_3022升级成功");
                result = true;
            }
            catch (Exception ex)
            {
                Log.Info("DBUpdate_3022升级失败");
                result = false;
                Log.Error(ex.Message);
            }
            return result;
        }




    }
}
