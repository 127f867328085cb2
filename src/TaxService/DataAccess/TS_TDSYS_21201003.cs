/*
 * Reads and writes rows of table TS_TDSYS_21201003 through the shared DbHelperSQL helper, and maps
 * each row to and from Model.TS_TDSYS_21201003. Reads build a select, run it through
 * DbHelperSQL.Query and pass result rows to DataRowToModel, which copies each non-empty column
 * into the model. Single rows are addressed by the pair BXH and LC. DeleteAddTran replaces every
 * row of one NSRSBH by queuing a delete, then one insert per model built by GetAddSql, and passes
 * the whole queue to DbHelperSQL.ExecuteSqlTran. The column list is repeated in GetList, GetModel,
 * GetAddSql and DataRowToModel, so a column change must be made in all four.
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
    /// 数据访问类:TS_TDSYS_21201003
    /// </summary>
    public class TS_TDSYS_21201003
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged. LC plays no part, even though it is half of the key that Delete and GetModel
        /// use.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDSYS_21201003");
        }
        /// <summary>
        /// Builds a fresh model and fills it column by column from the row. A null row returns that
        /// model with every field still at its default. A column is copied only when its cell is
        /// non-null and its text is non-empty, and DBNull.Value converts to an empty string, so
        /// database NULLs leave the field untouched. Indexing by a column name that the row's table
        /// lacks throws, so the row must come from a query that selects every column read here, as
        /// GetList and GetModel do.
        /// </summary>
        public Model.TS_TDSYS_21201003 DataRowToModel(DataRow row)
        {
            Model.TS_TDSYS_21201003 model = new Model.TS_TDSYS_21201003();
            if (row != null)
            {
                // Integer columns go through their text and int.Parse. For example, a BXH cell
                // holding 17 becomes "17" and then 17, while text that is not a whole number in
                // int range throws FormatException or OverflowException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                // LC follows the same integer rule. Together with BXH it forms the key that Delete
                // and GetModel filter on.
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.bdh = int.Parse(row["BDH"].ToString());
                }
                if ((row["GLBM"] != null) && (row["GLBM"].ToString() != ""))
                {
                    // String columns are copied as the cell's ToString text with no trimming or
                    // parsing. An all-space value is therefore kept, while an empty one leaves the
                    // model field as it was.
                    model.glbm = row["GLBM"].ToString();
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.nsrsbh = row["NSRSBH"].ToString();
                }
                if ((row["NSRMC"] != null) && (row["NSRMC"].ToString() != ""))
                {
                    model.nsrmc = row["NSRMC"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.tbrq = row["TBRQ"].ToString();
                }
                if ((row["NSRLB"] != null) && (row["NSRLB"].ToString() != ""))
                {
                    model.nsrlb = row["NSRLB"].ToString();
                }
                if ((row["SFZJLX"] != null) && (row["SFZJLX"].ToString() != ""))
                {
                    model.sfzjlx = row["SFZJLX"].ToString();
                }
                if ((row["SFZJMC"] != null) && (row["SFZJMC"].ToString() != ""))
                {
                    model.sfzjmc = row["SFZJMC"].ToString();
                }
                if ((row["SFZJHM"] != null) && (row["SFZJHM"].ToString() != ""))
                {
                    model.sfzjhm = row["SFZJHM"].ToString();
                }
                if ((row["TDBH"] != null) && (row["TDBH"].ToString() != ""))
                {
                    model.tdbh = row["TDBH"].ToString();
                }
                if ((row["DH"] != null) && (row["DH"].ToString() != ""))
                {
                    model.dh = row["DH"].ToString();
                }
                if ((row["TDMC"] != null) && (row["TDMC"].ToString() != ""))
                {
                    model.tdmc = row["TDMC"].ToString();
                }
                if ((row["NSRLX"] != null) && (row["NSRLX"].ToString() != ""))
                {
                    model.nsrlx = row["NSRLX"].ToString();
                }
                if ((row["TDSYQSBH"] != null) && (row["TDSYQSBH"].ToString() != ""))
                {
                    model.tdsyqsbh = row["TDSYQSBH"].ToString();
                }
                if ((row["TDSYQMC"] != null) && (row["TDSYQMC"].ToString() != ""))
                {
                    model.tdsyqmc = row["TDSYQMC"].ToString();
                }
                if ((row["TDSYQZH"] != null) && (row["TDSYQZH"].ToString() != ""))
                {
                    model.tdsyqzh = row["TDSYQZH"].ToString();
                }
                if ((row["TDXZ"] != null) && (row["TDXZ"].ToString() != ""))
                {
                    model.tdxz = row["TDXZ"].ToString();
                }
                if ((row["TDQDFS"] != null) && (row["TDQDFS"].ToString() != ""))
                {
                    model.tdqdfs = row["TDQDFS"].ToString();
                }
                if ((row["TDYT"] != null) && (row["TDYT"].ToString() != ""))
                {
                    model.tdyt = row["TDYT"].ToString();
                }
                if ((row["SHENG"] != null) && (row["SHENG"].ToString() != ""))
                {
                    model.sheng = row["SHENG"].ToString();
                }
                if ((row["SHI"] != null) && (row["SHI"].ToString() != ""))
                {
                    model.shi = row["SHI"].ToString();
                }
                if ((row["QX"] != null) && (row["QX"].ToString() != ""))
                {
                    model.qx = row["QX"].ToString();
                }
                if ((row["JD"] != null) && (row["JD"].ToString() != ""))
                {
                    model.jd = row["JD"].ToString();
                }
                if ((row["QTDZ"] != null) && (row["QTDZ"].ToString() != ""))
                {
                    model.qtdz = row["QTDZ"].ToString();
                }
                if ((row["ZGKG"] != null) && (row["ZGKG"].ToString() != ""))
                {
                    model.zgkg = row["ZGKG"].ToString();
                }
                if ((row["TDQDRQ"] != null) && (row["TDQDRQ"].ToString() != ""))
                {
                    model.tdqdrq = row["TDQDRQ"].ToString();
                }
                if ((row["BGLX"] != null) && (row["BGLX"].ToString() != ""))
                {
                    model.bglx = row["BGLX"].ToString();
                }
                if ((row["BGRQ"] != null) && (row["BGRQ"].ToString() != ""))
                {
                    model.bgrq = row["BGRQ"].ToString();
                }
                // Decimal columns are parsed from their text with decimal.Parse. A decimal cell
                // holding 120.50 yields "120.50" and then 120.50m. Both ToString and Parse use the
                // current culture, so the text converts back under a single culture setting.
                if ((row["ZDMJ"] != null) && (row["ZDMJ"].ToString() != ""))
                {
                    model.zdmj = decimal.Parse(row["ZDMJ"].ToString());
                }
                // TDDJ is read as text even though it sits between decimal columns. This matches
                // the VarChar parameter that GetAddSql binds for it.
                if ((row["TDDJ"] != null) && (row["TDDJ"].ToString() != ""))
                {
                    model.tddj = row["TDDJ"].ToString();
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["DWSE"].ToString());
                }
                if ((row["DJ"] != null) && (row["DJ"].ToString() != ""))
                {
                    model.dj = decimal.Parse(row["DJ"].ToString());
                }
                if ((row["ZFJE"] != null) && (row["ZFJE"].ToString() != ""))
                {
                    model.zfje = decimal.Parse(row["ZFJE"].ToString());
                }
                if ((row["KFCB"] != null) && (row["KFCB"].ToString() != ""))
                {
                    model.kfcb = decimal.Parse(row["KFCB"].ToString());
                }
                // The suffixes 1, 2 and 3 mark three parallel groups of six columns, each read in
                // the same order: four text columns followed by two decimal columns.
                if ((row["JMXZDM1"] != null) && (row["JMXZDM1"].ToString() != ""))
                {
                    model.jmxzdm1 = row["JMXZDM1"].ToString();
                }
                if ((row["JMXZMC1"] != null) && (row["JMXZMC1"].ToString() != ""))
                {
                    model.jmxzmc1 = row["JMXZMC1"].ToString();
                }
                if ((row["JMKSRQ1"] != null) && (row["JMKSRQ1"].ToString() != ""))
                {
                    model.jmksrq1 = row["JMKSRQ1"].ToString();
                }
                if ((row["JMJSRQ1"] != null) && (row["JMJSRQ1"].ToString() != ""))
                {
                    model.jmjsrq1 = row["JMJSRQ1"].ToString();
                }
                if ((row["JMTDMJ1"] != null) && (row["JMTDMJ1"].ToString() != ""))
                {
                    model.jmtdmj1 = decimal.Parse(row["JMTDMJ1"].ToString());
                }
                if ((row["YJMSE1"] != null) && (row["YJMSE1"].ToString() != ""))
                {
                    model.yjmse1 = decimal.Parse(row["YJMSE1"].ToString());
                }
                // The second group has the same layout and parsing rules as the first.
                if ((row["JMXZDM2"] != null) && (row["JMXZDM2"].ToString() != ""))
                {
                    model.jmxzdm2 = row["JMXZDM2"].ToString();
                }
                if ((row["JMXZMC2"] != null) && (row["JMXZMC2"].ToString() != ""))
                {
                    model.jmxzmc2 = row["JMXZMC2"].ToString();
                }
                if ((row["JMKSRQ2"] != null) && (row["JMKSRQ2"].ToString() != ""))
                {
                    model.jmksrq2 = row["JMKSRQ2"].ToString();
                }
                if ((row["JMJSRQ2"] != null) && (row["JMJSRQ2"].ToString() != ""))
                {
                    model.jmjsrq2 = row["JMJSRQ2"].ToString();
                }
                if ((row["JMTDMJ2"] != null) && (row["JMTDMJ2"].ToString() != ""))
                {
                    model.jmtdmj2 = decimal.Parse(row["JMTDMJ2"].ToString());
                }
                if ((row["YJMSE2"] != null) && (row["YJMSE2"].ToString() != ""))
                {
                    model.yjmse2 = decimal.Parse(row["YJMSE2"].ToString());
                }
                // The third group repeats that layout again.
                if ((row["JMXZDM3"] != null) && (row["JMXZDM3"].ToString() != ""))
                {
                    model.jmxzdm3 = row["JMXZDM3"].ToString();
                }
                if ((row["JMXZMC3"] != null) && (row["JMXZMC3"].ToString() != ""))
                {
                    model.jmxzmc3 = row["JMXZMC3"].ToString();
                }
                if ((row["JMKSRQ3"] != null) && (row["JMKSRQ3"].ToString() != ""))
                {
                    model.jmksrq3 = row["JMKSRQ3"].ToString();
                }
                if ((row["JMJSRQ3"] != null) && (row["JMJSRQ3"].ToString() != ""))
                {
                    model.jmjsrq3 = row["JMJSRQ3"].ToString();
                }
                if ((row["JMTDMJ3"] != null) && (row["JMTDMJ3"].ToString() != ""))
                {
                    model.jmtdmj3 = decimal.Parse(row["JMTDMJ3"].ToString());
                }
                if ((row["YJMSE3"] != null) && (row["YJMSE3"].ToString() != ""))
                {
                    model.yjmse3 = decimal.Parse(row["YJMSE3"].ToString());
                }
                // The remaining five columns are all copied as text.
                if ((row["DLR"] != null) && (row["DLR"].ToString() != ""))
                {
                    model.dlr = row["DLR"].ToString();
                }
                if ((row["DLRSFZH"] != null) && (row["DLRSFZH"].ToString() != ""))
                {
                    model.dlrsfzh = row["DLRSFZH"].ToString();
                }
                if ((row["SLR"] != null) && (row["SLR"].ToString() != ""))
                {
                    model.slr = row["SLR"].ToString();
                }
                if ((row["SLRQ"] != null) && (row["SLRQ"].ToString() != ""))
                {
                    model.slrq = row["SLRQ"].ToString();
                }
                if ((row["SLJG"] != null) && (row["SLJG"].ToString() != ""))
                {
                    model.sljg = row["SLJG"].ToString();
                }
            }
            // The model is returned even when the row was null or every cell was empty, so callers
            // cannot tell a blank row from a missing one by the result alone.
            return model;
        }

        /// <summary>
        /// Returns every column of the table, optionally filtered. strWhere is appended as-is after
        /// where, so it must be a complete SQL condition over this table's columns. Blank or
        /// all-space text returns every row, and a null strWhere throws at Trim before any query
        /// runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // The column order here matches the insert list in GetAddSql and the order
            // DataRowToModel reads them in.
            builder.Append("select BXH,LC,BDH,GLBM,NSRSBH,NSRMC,TBRQ,NSRLB,SFZJLX,SFZJMC,SFZJHM,TDBH,DH,TDMC,NSRLX,TDSYQSBH,TDSYQMC,TDSYQZH,TDXZ,TDQDFS,TDYT,SHENG,SHI,QX,JD,QTDZ,ZGKG,TDQDRQ,BGLX,BGRQ,ZDMJ,TDDJ,DWSE,DJ,ZFJE,KFCB,JMXZDM1,JMXZMC1,JMKSRQ1,JMJSRQ1,JMTDMJ1,YJMSE1,JMXZDM2,JMXZMC2,JMKSRQ2,JMJSRQ2,JMTDMJ2,YJMSE2,JMXZDM3,JMXZMC3,JMKSRQ3,JMJSRQ3,JMTDMJ3,YJMSE3,DLR,DLRSFZH,SLR,SLRQ,SLJG ");
            builder.Append(" FROM TS_TDSYS_21201003 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The query runs without parameters, so any values in strWhere must already be written
            // into its text.
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert statement with its parameter array and types the array as object so it
        /// fits the command queue that DeleteAddTran passes to DbHelperSQL.ExecuteSqlTran. Nothing
        /// is executed here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDSYS_21201003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDSYS_21201003(");
            builder.Append("BXH,LC,BDH,GLBM,NSRSBH,NSRMC,TBRQ,NSRLB,SFZJLX,SFZJMC,SFZJHM,TDBH,DH,TDMC,NSRLX,TDSYQSBH,TDSYQMC,TDSYQZH,TDXZ,TDQDFS,TDYT,SHENG,SHI,QX,JD,QTDZ,ZGKG,TDQDRQ,BGLX,BGRQ,ZDMJ,TDDJ,DWSE,DJ,ZFJE,KFCB,JMXZDM1,JMXZMC1,JMKSRQ1,JMJSRQ1,JMTDMJ1,YJMSE1,JMXZDM2,JMXZMC2,JMKSRQ2,JMJSRQ2,JMTDMJ2,YJMSE2,JMXZDM3,JMXZMC3,JMKSRQ3,JMJSRQ3,JMTDMJ3,YJMSE3,DLR,DLRSFZH,SLR,SLRQ,SLJG)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BDH,@GLBM,@NSRSBH,@NSRMC,@TBRQ,@NSRLB,@SFZJLX,@SFZJMC,@SFZJHM,@TDBH,@DH,@TDMC,@NSRLX,@TDSYQSBH,@TDSYQMC,@TDSYQZH,@TDXZ,@TDQDFS,@TDYT,@SHENG,@SHI,@QX,@JD,@QTDZ,@ZGKG,@TDQDRQ,@BGLX,@BGRQ,@ZDMJ,@TDDJ,@DWSE,@DJ,@ZFJE,@KFCB,@JMXZDM1,@JMXZMC1,@JMKSRQ1,@JMJSRQ1,@JMTDMJ1,@YJMSE1,@JMXZDM2,@JMXZMC2,@JMKSRQ2,@JMJSRQ2,@JMTDMJ2,@YJMSE2,@JMXZDM3,@JMXZMC3,@JMKSRQ3,@JMJSRQ3,@JMTDMJ3,@YJMSE3,@DLR,@DLRSFZH,@SLR,@SLRQ,@SLJG)");
            // Each parameter's position in this array is the index used in the assignments below.
            // Adding or moving a column therefore means changing the column list, the placeholder
            // list, this array and those assignments together. BXH, LC and BDH are bound as Int;
            // ZDMJ, DWSE, DJ, ZFJE, KFCB and the JMTDMJ and YJMSE columns as Decimal; all the rest
            // as VarChar with size 500.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@GLBM", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@NSRMC", SqlDbType.VarChar, 500), new SqlParameter("@TBRQ", SqlDbType.VarChar, 500), new SqlParameter("@NSRLB", SqlDbType.VarChar, 500), new SqlParameter("@SFZJLX", SqlDbType.VarChar, 500), new SqlParameter("@SFZJMC", SqlDbType.VarChar, 500), new SqlParameter("@SFZJHM", SqlDbType.VarChar, 500), new SqlParameter("@TDBH", SqlDbType.VarChar, 500), new SqlParameter("@DH", SqlDbType.VarChar, 500), new SqlParameter("@TDMC", SqlDbType.VarChar, 500), new SqlParameter("@NSRLX", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQSBH", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQMC", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQZH", SqlDbType.VarChar, 500), new SqlParameter("@TDXZ", SqlDbType.VarChar, 500), new SqlParameter("@TDQDFS", SqlDbType.VarChar, 500), new SqlParameter("@TDYT", SqlDbType.VarChar, 500), new SqlParameter("@SHENG", SqlDbType.VarChar, 500), new SqlParameter("@SHI", SqlDbType.VarChar, 500), new SqlParameter("@QX", SqlDbType.VarChar, 500), new SqlParameter("@JD", SqlDbType.VarChar, 500), new SqlParameter("@QTDZ", SqlDbType.VarChar, 500), new SqlParameter("@ZGKG", SqlDbType.VarChar, 500), new SqlParameter("@TDQDRQ", SqlDbType.VarChar, 500), new SqlParameter("@BGLX", SqlDbType.VarChar, 500), new SqlParameter("@BGRQ", SqlDbType.VarChar, 500), new SqlParameter("@ZDMJ", SqlDbType.Decimal, 9), new SqlParameter("@TDDJ", SqlDbType.VarChar, 500), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@DJ", SqlDbType.Decimal, 9), new SqlParameter("@ZFJE", SqlDbType.Decimal, 9), new SqlParameter("@KFCB", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM1", SqlDbType.VarChar, 500), new SqlParameter("@JMXZMC1", SqlDbType.VarChar, 500), new SqlParameter("@JMKSRQ1", SqlDbType.VarChar, 500), new SqlParameter("@JMJSRQ1", SqlDbType.VarChar, 500), new SqlParameter("@JMTDMJ1", SqlDbType.Decimal, 9), new SqlParameter("@YJMSE1", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM2", SqlDbType.VarChar, 500), new SqlParameter("@JMXZMC2", SqlDbType.VarChar, 500), new SqlParameter("@JMKSRQ2", SqlDbType.VarChar, 500), new SqlParameter("@JMJSRQ2", SqlDbType.VarChar, 500), new SqlParameter("@JMTDMJ2", SqlDbType.Decimal, 9), new SqlParameter("@YJMSE2", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM3", SqlDbType.VarChar, 500), new SqlParameter("@JMXZMC3", SqlDbType.VarChar, 500), new SqlParameter("@JMKSRQ3", SqlDbType.VarChar, 500), new SqlParameter("@JMJSRQ3", SqlDbType.VarChar, 500), new SqlParameter("@JMTDMJ3", SqlDbType.Decimal, 9), new SqlParameter("@YJMSE3", SqlDbType.Decimal, 9), new SqlParameter("@DLR", SqlDbType.VarChar, 500), new SqlParameter("@DLRSFZH", SqlDbType.VarChar, 500), new SqlParameter("@SLR", SqlDbType.VarChar, 500), new SqlParameter("@SLRQ", SqlDbType.VarChar, 500), new SqlParameter("@SLJG", SqlDbType.VarChar, 500) };
            // Values are set by position, so index 0 must stay @BXH, index 30 @ZDMJ, index 41
            // @YJMSE1, and so on down to index 58 @SLJG.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.bdh;
            // String fields are bound exactly as they sit on the model. A field that
            // DataRowToModel skipped carries whatever default the model gives it.
            parameters[3].Value = model.glbm;
            parameters[4].Value = model.nsrsbh;
            parameters[5].Value = model.nsrmc;
            parameters[6].Value = model.tbrq;
            parameters[7].Value = model.nsrlb;
            parameters[8].Value = model.sfzjlx;
            parameters[9].Value = model.sfzjmc;
            parameters[10].Value = model.sfzjhm;
            parameters[11].Value = model.tdbh;
            parameters[12].Value = model.dh;
            parameters[13].Value = model.tdmc;
            parameters[14].Value = model.nsrlx;
            parameters[15].Value = model.tdsyqsbh;
            parameters[16].Value = model.tdsyqmc;
            parameters[17].Value = model.tdsyqzh;
            parameters[18].Value = model.tdxz;
            parameters[19].Value = model.tdqdfs;
            parameters[20].Value = model.tdyt;
            parameters[21].Value = model.sheng;
            parameters[22].Value = model.shi;
            parameters[23].Value = model.qx;
            parameters[24].Value = model.jd;
            parameters[25].Value = model.qtdz;
            parameters[26].Value = model.zgkg;
            parameters[27].Value = model.tdqdrq;
            parameters[28].Value = model.bglx;
            parameters[29].Value = model.bgrq;
            parameters[30].Value = model.zdmj;
            parameters[31].Value = model.tddj;
            parameters[32].Value = model.dwse;
            parameters[33].Value = model.dj;
            parameters[34].Value = model.zfje;
            parameters[35].Value = model.kfcb;
            parameters[36].Value = model.jmxzdm1;
            parameters[37].Value = model.jmxzmc1;
            parameters[38].Value = model.jmksrq1;
            parameters[39].Value = model.jmjsrq1;
            parameters[40].Value = model.jmtdmj1;
            parameters[41].Value = model.yjmse1;
            parameters[42].Value = model.jmxzdm2;
            parameters[43].Value = model.jmxzmc2;
            parameters[44].Value = model.jmksrq2;
            parameters[45].Value = model.jmjsrq2;
            parameters[46].Value = model.jmtdmj2;
            parameters[47].Value = model.yjmse2;
            parameters[48].Value = model.jmxzdm3;
            parameters[49].Value = model.jmxzmc3;
            parameters[50].Value = model.jmksrq3;
            parameters[51].Value = model.jmjsrq3;
            parameters[52].Value = model.jmtdmj3;
            parameters[53].Value = model.yjmse3;
            parameters[54].Value = model.dlr;
            parameters[55].Value = model.dlrsfzh;
            parameters[56].Value = model.slr;
            parameters[57].Value = model.slrq;
            parameters[58].Value = model.sljg;
            // The key is the SQL text and the value is the SqlParameter array, which the queue
            // consumer must read back in that shape.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes the row addressed by the composite key BXH and LC. It returns true when
        /// DbHelperSQL.ExecuteSql reports a count above zero; for example, Delete(5, 2) with no
        /// such row returns false instead of throwing.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDSYS_21201003 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // The parameter names match the placeholders in the where clause above, and their
            // values are set by position, BXH first.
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
        /// Loads one row by BXH and LC, or returns null when nothing matches. If several rows share
        /// the pair, only the first returned is mapped.
        /// </summary>
        public Model.TS_TDSYS_21201003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDH,GLBM,NSRSBH,NSRMC,TBRQ,NSRLB,SFZJLX,SFZJMC,SFZJHM,TDBH,DH,TDMC,NSRLX,TDSYQSBH,TDSYQMC,TDSYQZH,TDXZ,TDQDFS,TDYT,SHENG,SHI,QX,JD,QTDZ,ZGKG,TDQDRQ,BGLX,BGRQ,ZDMJ,TDDJ,DWSE,DJ,ZFJE,KFCB,JMXZDM1,JMXZMC1,JMKSRQ1,JMJSRQ1,JMTDMJ1,YJMSE1,JMXZDM2,JMXZMC2,JMKSRQ2,JMJSRQ2,JMTDMJ2,YJMSE2,JMXZDM3,JMXZMC3,JMKSRQ3,JMJSRQ3,JMTDMJ3,YJMSE3,DLR,DLRSFZH,SLR,SLRQ,SLJG from TS_TDSYS_21201003 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // Unlike GetList, the key values travel as parameters rather than being written into
            // the SQL text.
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first table of the result set is inspected, and a non-empty table yields
            // the first row through DataRowToModel.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces all rows of one NSRSBH with the models in lst: it queues a delete on NSRSBH,
        /// then one insert per item, and passes the queue to DbHelperSQL.ExecuteSqlTran. The delete
        /// is queued first so that it does not remove the newly inserted rows that share the
        /// NSRSBH. Items are inserted as given, and their own nsrsbh is not compared with the
        /// argument. An empty lst queues only the delete. A null lst throws in the foreach before
        /// ExecuteSqlTran is called, so nothing is run.
        /// </summary>
        public void DeleteAddTran(string NSRSBH, List<Model.TS_TDSYS_21201003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // This block keeps builder and parameters local to the single delete command.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDSYS_21201003 ");
                builder.Append(" where NSRSBH=@NSRSBH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500) };
                // The delete matches on NSRSBH alone, so every LC and BXH under that identifier is
                // removed.
                parameters[0].Value = NSRSBH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Inserts are queued in the order of lst, after the delete.
            foreach (Model.TS_TDSYS_21201003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
