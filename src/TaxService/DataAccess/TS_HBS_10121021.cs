/*
 * Reads and rewrites rows of table TS_HBS_10121021 as Model.TaxSourceRecord objects through
 * DbHelperSQL. GetList and GetModel select thirty-six columns, which DataRowToModel copies into
 * the record. GetAddSql reverses that into an insert with one positional parameter per column.
 * Most columns are text; BXH and LC are integers, and JD and WD are decimals. Rows are located by
 * BXH together with LC, except in DeleteAddTran, which replaces every row sharing a BXH in one
 * batch.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_HBS_10121021
    /// </summary>
    public class TS_HBS_10121021
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with column BXH and this table; the result reflects
        /// only what that helper finds in TS_HBS_10121021.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121021");
        }
        /// <summary>
        /// Fills a new TaxSourceRecord from a row; a null row gives back an empty record instead of
        /// null, and a NULL or empty column leaves its property at the default.
        /// </summary>
        public Model.TaxSourceRecord DataRowToModel(DataRow row)
        {
            Model.TaxSourceRecord model = new Model.TaxSourceRecord();
            // Each of the thirty-six names read below must be a column of row.Table, because an
            // unknown name makes the DataRow indexer throw ArgumentException; rows from this
            // class's two selects include all of them.
            if (row != null)
            {
                // A database NULL reads as DBNull and converts to empty text, which this check
                // filters out before int.Parse would otherwise throw FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // BXH is read as an int, so a stored 1024 becomes 1024; a value beyond the
                    // Int32 range would throw OverflowException.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["PWXKZBH"] != null) && (row["PWXKZBH"].ToString() != ""))
                {
                    model.PWXKZBH = row["PWXKZBH"].ToString();
                }
                if ((row["SCJYCSDZ"] != null) && (row["SCJYCSDZ"].ToString() != ""))
                {
                    model.SCJYCSDZ = row["SCJYCSDZ"].ToString();
                }
                // XKZYXQXQ is copied as raw text with no parsing, like every VarChar column here,
                // so its format is whatever the table holds.
                if ((row["XKZYXQXQ"] != null) && (row["XKZYXQXQ"].ToString() != ""))
                {
                    model.XKZYXQXQ = row["XKZYXQXQ"].ToString();
                }
                if ((row["XKZYXQXZ"] != null) && (row["XKZYXQXZ"].ToString() != ""))
                {
                    model.XKZYXQXZ = row["XKZYXQXZ"].ToString();
                }
                if ((row["PFKDL"] != null) && (row["PFKDL"].ToString() != ""))
                {
                    model.PFKDL = row["PFKDL"].ToString();
                }
                if ((row["SYBH"] != null) && (row["SYBH"].ToString() != ""))
                {
                    model.SYBH = row["SYBH"].ToString();
                }
                if ((row["SYYXQXQ"] != null) && (row["SYYXQXQ"].ToString() != ""))
                {
                    model.SYYXQXQ = row["SYYXQXQ"].ToString();
                }
                if ((row["SYYXQXZ"] != null) && (row["SYYXQXZ"].ToString() != ""))
                {
                    model.SYYXQXZ = row["SYYXQXZ"].ToString();
                }
                if ((row["PFKBH"] != null) && (row["PFKBH"].ToString() != ""))
                {
                    model.PFKBH = row["PFKBH"].ToString();
                }
                if ((row["PFKMC"] != null) && (row["PFKMC"].ToString() != ""))
                {
                    model.PFKMC = row["PFKMC"].ToString();
                }
                if ((row["XZQH"] != null) && (row["XZQH"].ToString() != ""))
                {
                    model.XZQH = row["XZQH"].ToString();
                }
                if ((row["JDXZ"] != null) && (row["JDXZ"].ToString() != ""))
                {
                    model.JDXZ = row["JDXZ"].ToString();
                }
                if ((row["PFKWZ"] != null) && (row["PFKWZ"].ToString() != ""))
                {
                    model.PFKWZ = row["PFKWZ"].ToString();
                }
                // JD and WD are the only columns here parsed as decimal; their _MC companions are
                // copied as plain text and are not derived from them.
                if ((row["JD"] != null) && (row["JD"].ToString() != ""))
                {
                    // decimal.Parse reads the value's text form in the current culture, so a
                    // stored 113.25 becomes 113.25m, while a non-numeric string throws and no
                    // record is returned.
                    model.JD = decimal.Parse(row["JD"].ToString());
                }
                if ((row["JD_MC"] != null) && (row["JD_MC"].ToString() != ""))
                {
                    model.JD_MC = row["JD_MC"].ToString();
                }
                if ((row["WD"] != null) && (row["WD"].ToString() != ""))
                {
                    model.WD = decimal.Parse(row["WD"].ToString());
                }
                if ((row["WD_MC"] != null) && (row["WD_MC"].ToString() != ""))
                {
                    model.WD_MC = row["WD_MC"].ToString();
                }
                if ((row["PFFS"] != null) && (row["PFFS"].ToString() != ""))
                {
                    model.PFFS = row["PFFS"].ToString();
                }
                if ((row["PSQX"] != null) && (row["PSQX"].ToString() != ""))
                {
                    model.PSQX = row["PSQX"].ToString();
                }
                if ((row["XKZGKYQ"] != null) && (row["XKZGKYQ"].ToString() != ""))
                {
                    model.XKZGKYQ = row["XKZGKYQ"].ToString();
                }
                if ((row["DQWRWPFKLB"] != null) && (row["DQWRWPFKLB"].ToString() != ""))
                {
                    model.DQWRWPFKLB = row["DQWRWPFKLB"].ToString();
                }
                if ((row["HJBHZGBM"] != null) && (row["HJBHZGBM"].ToString() != ""))
                {
                    model.HJBHZGBM = row["HJBHZGBM"].ToString();
                }
                if ((row["ZGSWJ"] != null) && (row["ZGSWJ"].ToString() != ""))
                {
                    model.ZGSWJ = row["ZGSWJ"].ToString();
                }
                if ((row["YL1"] != null) && (row["YL1"].ToString() != ""))
                {
                    model.YL1 = row["YL1"].ToString();
                }
                if ((row["YL2"] != null) && (row["YL2"].ToString() != ""))
                {
                    model.YL2 = row["YL2"].ToString();
                }
                if ((row["YL3"] != null) && (row["YL3"].ToString() != ""))
                {
                    model.YL3 = row["YL3"].ToString();
                }
                // From CZFS onward, the upper-case column names feed lower-case properties such as
                // czfs and hbsjcxxuuid. Renaming either side means updating this mapping, the
                // select lists and GetAddSql together.
                if ((row["CZFS"] != null) && (row["CZFS"].ToString() != ""))
                {
                    model.czfs = row["CZFS"].ToString();
                }
                if ((row["HBSJCXXUUID"] != null) && (row["HBSJCXXUUID"].ToString() != ""))
                {
                    model.hbsjcxxuuid = row["HBSJCXXUUID"].ToString();
                }
                if ((row["SYUUID"] != null) && (row["SYUUID"].ToString() != ""))
                {
                    model.syuuid = row["SYUUID"].ToString();
                }
                if ((row["WBJHPFKUUID"] != null) && (row["WBJHPFKUUID"].ToString() != ""))
                {
                    model.wbjhpfkuuid = row["WBJHPFKUUID"].ToString();
                }
                if ((row["PFKWYBM"] != null) && (row["PFKWYBM"].ToString() != ""))
                {
                    model.pfkwybm = row["PFKWYBM"].ToString();
                }
                if ((row["XKZFBWYBM"] != null) && (row["XKZFBWYBM"].ToString() != ""))
                {
                    model.xkzfbwybm = row["XKZFBWYBM"].ToString();
                }
                if ((row["SBBZ"] != null) && (row["SBBZ"].ToString() != ""))
                {
                    model.sbbz = row["SBBZ"].ToString();
                }
                if ((row["YXBZ"] != null) && (row["YXBZ"].ToString() != ""))
                {
                    model.yxbz = row["YXBZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all thirty-six columns, filtered by strWhere when it is not blank. The text is
        /// appended after where untouched, so it must be a valid condition over these columns, and
        /// a null argument throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,PWXKZBH,SCJYCSDZ,XKZYXQXQ,XKZYXQXZ,PFKDL,SYBH,SYYXQXQ,SYYXQXZ,PFKBH,PFKMC,XZQH,JDXZ,PFKWZ,JD,JD_MC,WD,WD_MC,PFFS,PSQX,XKZGKYQ,DQWRWPFKLB,HJBHZGBM,ZGSWJ,YL1,YL2,YL3,CZFS,HBSJCXXUUID,SYUUID,WBJHPFKUUID,PFKWYBM,XKZFBWYBM,SBBZ,YXBZ ");
            builder.Append(" FROM TS_HBS_10121021 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Creates but does not run an insert for one record; the pair holds the SQL and the
        /// SqlParameter array as object, the form DeleteAddTran puts into its command list.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TaxSourceRecord model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121021(");
            builder.Append("BXH,LC,PWXKZBH,SCJYCSDZ,XKZYXQXQ,XKZYXQXZ,PFKDL,SYBH,SYYXQXQ,SYYXQXZ,PFKBH,PFKMC,XZQH,JDXZ,PFKWZ,JD,JD_MC,WD,WD_MC,PFFS,PSQX,XKZGKYQ,DQWRWPFKLB,HJBHZGBM,ZGSWJ,YL1,YL2,YL3,CZFS,HBSJCXXUUID,SYUUID,WBJHPFKUUID,PFKWYBM,XKZFBWYBM,SBBZ,YXBZ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@PWXKZBH,@SCJYCSDZ,@XKZYXQXQ,@XKZYXQXZ,@PFKDL,@SYBH,@SYYXQXQ,@SYYXQXZ,@PFKBH,@PFKMC,@XZQH,@JDXZ,@PFKWZ,@JD,@JD_MC,@WD,@WD_MC,@PFFS,@PSQX,@XKZGKYQ,@DQWRWPFKLB,@HJBHZGBM,@ZGSWJ,@YL1,@YL2,@YL3,@CZFS,@HBSJCXXUUID,@SYUUID,@WBJHPFKUUID,@PFKWYBM,@XKZFBWYBM,@SBBZ,@YXBZ)");
            // Parameter order follows the column order in the insert text, and the value
            // assignments below address this array by position: index 0 is @BXH, 15 is @JD, 17 is
            // @WD and 35 is @YXBZ.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@PWXKZBH", SqlDbType.VarChar, 500), new SqlParameter("@SCJYCSDZ", SqlDbType.VarChar, 500), new SqlParameter("@XKZYXQXQ", SqlDbType.VarChar, 500), new SqlParameter("@XKZYXQXZ", SqlDbType.VarChar, 500), new SqlParameter("@PFKDL", SqlDbType.VarChar, 500), new SqlParameter("@SYBH", SqlDbType.VarChar, 500), new SqlParameter("@SYYXQXQ", SqlDbType.VarChar, 500), new SqlParameter("@SYYXQXZ", SqlDbType.VarChar, 500), new SqlParameter("@PFKBH", SqlDbType.VarChar, 500), new SqlParameter("@PFKMC", SqlDbType.VarChar, 500), new SqlParameter("@XZQH", SqlDbType.VarChar, 500), new SqlParameter("@JDXZ", SqlDbType.VarChar, 500), new SqlParameter("@PFKWZ", SqlDbType.VarChar, 500), new SqlParameter("@JD", SqlDbType.Decimal, 9), new SqlParameter("@JD_MC", SqlDbType.VarChar, 500), new SqlParameter("@WD", SqlDbType.Decimal, 9), new SqlParameter("@WD_MC", SqlDbType.VarChar, 500), new SqlParameter("@PFFS", SqlDbType.VarChar, 500), new SqlParameter("@PSQX", SqlDbType.VarChar, 500), new SqlParameter("@XKZGKYQ", SqlDbType.VarChar, 500), new SqlParameter("@DQWRWPFKLB", SqlDbType.VarChar, 500), new SqlParameter("@HJBHZGBM", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWJ", SqlDbType.VarChar, 500), new SqlParameter("@YL1", SqlDbType.VarChar, 500), new SqlParameter("@YL2", SqlDbType.VarChar, 500), new SqlParameter("@YL3", SqlDbType.VarChar, 500), new SqlParameter("@CZFS", SqlDbType.VarChar, 500), new SqlParameter("@HBSJCXXUUID", SqlDbType.VarChar, 500), new SqlParameter("@SYUUID", SqlDbType.VarChar, 500), new SqlParameter("@WBJHPFKUUID", SqlDbType.VarChar, 500), new SqlParameter("@PFKWYBM", SqlDbType.VarChar, 500), new SqlParameter("@XKZFBWYBM", SqlDbType.VarChar, 500), new SqlParameter("@SBBZ", SqlDbType.VarChar, 500), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.PWXKZBH;
            parameters[3].Value = model.SCJYCSDZ;
            parameters[4].Value = model.XKZYXQXQ;
            parameters[5].Value = model.XKZYXQXZ;
            parameters[6].Value = model.PFKDL;
            parameters[7].Value = model.SYBH;
            parameters[8].Value = model.SYYXQXQ;
            parameters[9].Value = model.SYYXQXZ;
            parameters[10].Value = model.PFKBH;
            parameters[11].Value = model.PFKMC;
            parameters[12].Value = model.XZQH;
            parameters[13].Value = model.JDXZ;
            parameters[14].Value = model.PFKWZ;
            // JD and WD go to the Decimal parameters at 15 and 17; every other value from here to
            // 35 is text bound to a VarChar parameter of declared size 500.
            parameters[15].Value = model.JD;
            parameters[16].Value = model.JD_MC;
            parameters[17].Value = model.WD;
            parameters[18].Value = model.WD_MC;
            parameters[19].Value = model.PFFS;
            parameters[20].Value = model.PSQX;
            parameters[21].Value = model.XKZGKYQ;
            parameters[22].Value = model.DQWRWPFKLB;
            parameters[23].Value = model.HJBHZGBM;
            parameters[24].Value = model.ZGSWJ;
            parameters[25].Value = model.YL1;
            parameters[26].Value = model.YL2;
            parameters[27].Value = model.YL3;
            // Indexes 28 to 35 take the lower-case properties that DataRowToModel fills from CZFS
            // through YXBZ, keeping the write side in step with the read side.
            parameters[28].Value = model.czfs;
            parameters[29].Value = model.hbsjcxxuuid;
            parameters[30].Value = model.syuuid;
            parameters[31].Value = model.wbjhpfkuuid;
            parameters[32].Value = model.pfkwybm;
            parameters[33].Value = model.xkzfbwybm;
            parameters[34].Value = model.sbbz;
            parameters[35].Value = model.yxbz;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes rows matching both BXH and LC and returns true only when DbHelperSQL.ExecuteSql
        /// reports more than zero affected rows; no match gives false.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121021 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fetches the record for one BXH and LC pair; when the query returns rows only the first
        /// is mapped, and when it returns none the method returns null.
        /// </summary>
        public Model.TaxSourceRecord GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,PWXKZBH,SCJYCSDZ,XKZYXQXQ,XKZYXQXZ,PFKDL,SYBH,SYYXQXQ,SYYXQXZ,PFKBH,PFKMC,XZQH,JDXZ,PFKWZ,JD,JD_MC,WD,WD_MC,PFFS,PSQX,XKZGKYQ,DQWRWPFKLB,HJBHZGBM,ZGSWJ,YL1,YL2,YL3,CZFS,HBSJCXXUUID,SYUUID,WBJHPFKUUID,PFKWYBM,XKZFBWYBM,SBBZ,YXBZ from TS_HBS_10121021 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Rewrites the full set of records for inBXH. A delete of every row with that BXH is
        /// queued first, one insert per record follows in list order, and ExecuteSqlTran receives
        /// the whole list in one call. Records are inserted with their own BXH, which is not
        /// checked against inBXH, and an empty list queues only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TaxSourceRecord> lst)
        {
            // Command order in this list is the execution order handed to the helper; the delete
            // has to stay first, or inserted records carrying inBXH would be removed by it.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121021 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each record contributes one insert from GetAddSql; a null entry in lst would throw
            // NullReferenceException when its properties are read.
            foreach (Model.TaxSourceRecord item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Nothing is returned here, so any failure surfaces only through
            // DbHelperSQL.ExecuteSqlTran itself.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
