/*
 * Each test runs on its own temp copy of the starting database, made by the StartingDbCopy field
 * and removed by Dispose, so rows added by one test never reach another. The FP_SFRDXX tests call
 * the Fpyy BLL's DeleteAddTrans and read the rows back through Rds. The OD_CW_BX_Zcfzb tests call
 * the DAL's Add, Exists, GetMaxId and GetList directly, and their first asserts expect that table
 * to start empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Pelbevio.eTax.Common.DBUtility;
using Xunit;
using FpyyModel = Pelbevio.eTax.Fpyy.Model;
using ODModel = Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.Tests.CommonCore
{
    /// <summary>
    /// Common.DBUtility.DbHelperSQL as the DALs call it, on a copy of the starting database: the ordered
    /// transaction under FP_SFRDXX's delete-then-add (the Fpyy class library's DealWithResponse calls it), and Exists, GetMaxID and the
    /// "select top N" rewrite under OD_CW_BX_Zcfzb's DAL.
    /// </summary>
    public class DbHelperSqlTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>
        /// Every record uses the one NSRSBH that Rds filters on, so each DeleteAddTrans call acts
        /// on the same taxpayer's rows.
        /// </summary>
        private static FpyyModel.FP_SFRDXX Rd(string uuid, string zsxm)
        {
            return new FpyyModel.FP_SFRDXX { NSRSBH = "91000000000000001X", RDPZUUID = uuid, ZSXMDM = zsxm };
        }

        /// <summary>
        /// Sorting by RDPZUUID lets the result be compared with a fixed array whatever order the
        /// rows went in.
        /// </summary>
        private static List<string> Rds()
        {
            return DbHelperSQL.Query("select RDPZUUID, ZSXMDM from FP_SFRDXX where NSRSBH=@NSRSBH order by RDPZUUID",
                    new SqlParameter("@NSRSBH", "91000000000000001X")).Tables[0].Rows.Cast<DataRow>()
                .Select(r => r[0] + "=" + r[1]).ToList();
        }

        [Fact]
        public void TransactionRunsItsListInOrder()
        {
            Fpyy.BLL.FP_SFRDXX bll = new Fpyy.BLL.FP_SFRDXX();
            bll.DeleteAddTrans(new List<FpyyModel.FP_SFRDXX> { Rd("u1", "10101"), Rd("u2", "10109") }, "91000000000000001X");

            // The same key again: it can only be added because the list's delete ran first.
            bll.DeleteAddTrans(new List<FpyyModel.FP_SFRDXX> { Rd("u1", "30203") }, "91000000000000001X");

            // u2 is gone as well, because the second call's delete removed both of this taxpayer's
            // rows before adding the new u1.
            Assert.Equal(new[] { "u1=30203" }, Rds());
        }

        [Fact]
        public void TransactionRollsBackAllWhenOneStatementFails()
        {
            Fpyy.BLL.FP_SFRDXX bll = new Fpyy.BLL.FP_SFRDXX();
            bll.DeleteAddTrans(new List<FpyyModel.FP_SFRDXX> { Rd("u1", "10101"), Rd("u2", "10109") }, "91000000000000001X");

            // The delete and the first add run, then the second add breaks the primary key.
            Assert.ThrowsAny<Exception>(() => bll.DeleteAddTrans(
                new List<FpyyModel.FP_SFRDXX> { Rd("u3", "30203"), Rd("u3", "30203") }, "91000000000000001X"));

            // These rows are unchanged only if the whole list rolled back, including its delete
            // and its first u3 add.
            Assert.Equal(new[] { "u1=10101", "u2=10109" }, Rds());
        }

        [Fact]
        public void ExistsIsTrueOnlyWhenTheCountIsAboveZero()
        {
            OnlineDeclare.DAL.OD_CW_BX_Zcfzb dal = new OnlineDeclare.DAL.OD_CW_BX_Zcfzb();
            Assert.False(dal.Exists(1, 1));

            dal.Add(new ODModel.OD_CW_BX_Zcfzb { BXH = 1, LC = 1, QMYE = 12.5m, NCYE = 3m });

            Assert.True(dal.Exists(1, 1));
            // The stored row has LC 1, so the same BXH with LC 2 must not match. Exists therefore
            // needs both keys to match.
            Assert.False(dal.Exists(1, 2));
        }

        [Fact]
        public void GetMaxIdIsOneOnAnEmptyTableElseMaxPlusOne()
        {
            OnlineDeclare.DAL.OD_CW_BX_Zcfzb dal = new OnlineDeclare.DAL.OD_CW_BX_Zcfzb();
            Assert.Equal(1, dal.GetMaxId());

            dal.Add(new ODModel.OD_CW_BX_Zcfzb { BXH = 7, LC = 1 });
            dal.Add(new ODModel.OD_CW_BX_Zcfzb { BXH = 3, LC = 1 });

            // The highest BXH is 7, not the 3 added last, so the result is 7 + 1 = 8.
            Assert.Equal(8, dal.GetMaxId());
        }

        [Fact]
        public void SelectTopNReturnsTheFirstNRowsInTheGivenOrder()
        {
            OnlineDeclare.DAL.OD_CW_BX_Zcfzb dal = new OnlineDeclare.DAL.OD_CW_BX_Zcfzb();
            foreach (int lc in new[] { 2, 5, 1, 4 })
            {
                dal.Add(new ODModel.OD_CW_BX_Zcfzb { BXH = 1, LC = lc, QMYE = lc * 1.5m });
            }

            // Of LC values 2, 5, 1 and 4 sorted descending, the first two are 5 and 4.
            DataTable top = dal.GetList(2, "BXH=1", "LC desc").Tables[0];

            Assert.Equal(new long[] { 5, 4 }, top.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["LC"])).ToArray());
            // The row for LC 5 was stored with QMYE 5 × 1.5 = 7.5, so the other columns come from
            // the same row.
            Assert.Equal(7.5m, Convert.ToDecimal(top.Rows[0]["QMYE"]));
        }
    }
}
