/*
 * Maps rows of table TS_QS_21901001 to and from Model.TS_QS_21901001 through DbHelperSQL. Reads
 * take two routes: GetList returns a raw DataSet for a filter text the caller writes, and GetModel
 * fetches the row matching a BXH and LC pair and converts the first result row with
 * DataRowToModel. The only write path is DeleteAddTran, which queues one delete covering a whole
 * BXH plus one insert per model built by GetAddSql, then passes the whole list to ExecuteSqlTran
 * in a single call. The same fifty columns are spelled out in the select lists, the insert column
 * list, the insert placeholders and the parameter array, and all of them must stay in step when a
 * column is added or renamed.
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
    /// 数据访问类:TS_QS_21901001
    /// </summary>
    public class TS_QS_21901001
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with column BXH and this table's name; whatever number
        /// that helper derives from the BXH values is returned unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_QS_21901001");
        }
        /// <summary>
        /// Builds a fresh model and copies each of the fifty columns into it. A column is copied
        /// only when its text form is non-empty, so a DBNull value, whose ToString is an empty
        /// string, leaves that model member at the model's own default. An empty varchar is treated
        /// the same way, so NULL and '' cannot be told apart afterwards. Reading a column name the
        /// row's table lacks makes the DataRow indexer throw, so the row must come from a query
        /// that selects all fifty columns, as GetList and GetModel do.
        /// </summary>
        public Model.TS_QS_21901001 DataRowToModel(DataRow row)
        {
            Model.TS_QS_21901001 model = new Model.TS_QS_21901001();
            // A null row is not an error: the caller gets back a new model with every member left
            // at its default.
            if (row != null)
            {
                // Worked example: BXH stored as 12 gives the text "12", which passes both checks
                // and becomes model.bxh = 12. A BXH of DBNull yields "" and is skipped.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // BXH, LC and BDH are the only integer columns and go through int.Parse, which
                    // throws FormatException on text that is not a plain integer and
                    // OverflowException outside the Int32 range.
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if ((row["GLBM"] != null) && (row["GLBM"].ToString() != ""))
                {
                    // From here the string columns are copied as text without trimming or
                    // conversion. Date-like columns such as SQQ, SQZ and TBRQ are also kept as
                    // strings, in whatever format the row's ToString gives them.
                    model.GLBM = row["GLBM"].ToString();
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.nsrsbh = row["NSRSBH"].ToString();
                }
                if ((row["NSRMC"] != null) && (row["NSRMC"].ToString() != ""))
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if ((row["XMDM"] != null) && (row["XMDM"].ToString() != ""))
                {
                    model.XMDM = row["XMDM"].ToString();
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if ((row["SQQ"] != null) && (row["SQQ"].ToString() != ""))
                {
                    model.sqq = row["SQQ"].ToString();
                }
                if ((row["SQZ"] != null) && (row["SQZ"].ToString() != ""))
                {
                    model.sqz = row["SQZ"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.tbrq = row["TBRQ"].ToString();
                }
                if ((row["CSF_MC"] != null) && (row["CSF_MC"].ToString() != ""))
                {
                    model.csf_mc = row["CSF_MC"].ToString();
                }
                if ((row["CSF_NSRLB"] != null) && (row["CSF_NSRLB"].ToString() != ""))
                {
                    model.csf_nsrlb = row["CSF_NSRLB"].ToString();
                }
                if ((row["CSF_ZCLX"] != null) && (row["CSF_ZCLX"].ToString() != ""))
                {
                    model.csf_zclx = row["CSF_ZCLX"].ToString();
                }
                if ((row["CSF_HY"] != null) && (row["CSF_HY"].ToString() != ""))
                {
                    model.csf_hy = row["CSF_HY"].ToString();
                }
                if ((row["CSF_SFZJLX"] != null) && (row["CSF_SFZJLX"].ToString() != ""))
                {
                    model.csf_sfzjlx = row["CSF_SFZJLX"].ToString();
                }
                if ((row["CSF_SFZJMC"] != null) && (row["CSF_SFZJMC"].ToString() != ""))
                {
                    model.csf_sfzjmc = row["CSF_SFZJMC"].ToString();
                }
                if ((row["CSF_SFZJHM"] != null) && (row["CSF_SFZJHM"].ToString() != ""))
                {
                    model.csf_sfzjhm = row["CSF_SFZJHM"].ToString();
                }
                if ((row["CSF_LXR"] != null) && (row["CSF_LXR"].ToString() != ""))
                {
                    model.csf_lxr = row["CSF_LXR"].ToString();
                }
                if ((row["CSF_LXFS"] != null) && (row["CSF_LXFS"].ToString() != ""))
                {
                    model.csf_lxfs = row["CSF_LXFS"].ToString();
                }
                if ((row["ZRF_MC"] != null) && (row["ZRF_MC"].ToString() != ""))
                {
                    model.zrf_mc = row["ZRF_MC"].ToString();
                }
                if ((row["ZRF_NSRLB"] != null) && (row["ZRF_NSRLB"].ToString() != ""))
                {
                    model.zrf_nsrlb = row["ZRF_NSRLB"].ToString();
                }
                if ((row["ZRF_SBH"] != null) && (row["ZRF_SBH"].ToString() != ""))
                {
                    model.zrf_sbh = row["ZRF_SBH"].ToString();
                }
                if ((row["ZRF_ZCLX"] != null) && (row["ZRF_ZCLX"].ToString() != ""))
                {
                    model.zrf_zclx = row["ZRF_ZCLX"].ToString();
                }
                if ((row["ZRF_HY"] != null) && (row["ZRF_HY"].ToString() != ""))
                {
                    model.zrf_hy = row["ZRF_HY"].ToString();
                }
                if ((row["ZRF_SFZJLX"] != null) && (row["ZRF_SFZJLX"].ToString() != ""))
                {
                    model.zrf_sfzjlx = row["ZRF_SFZJLX"].ToString();
                }
                if ((row["ZRF_SFZJMC"] != null) && (row["ZRF_SFZJMC"].ToString() != ""))
                {
                    model.zrf_sfzjmc = row["ZRF_SFZJMC"].ToString();
                }
                if ((row["ZRF_SFZJHM"] != null) && (row["ZRF_SFZJHM"].ToString() != ""))
                {
                    model.zrf_sfzjhm = row["ZRF_SFZJHM"].ToString();
                }
                if ((row["ZRF_LXFS"] != null) && (row["ZRF_LXFS"].ToString() != ""))
                {
                    model.zrf_lxfs = row["ZRF_LXFS"].ToString();
                }
                if ((row["HTQDRQ"] != null) && (row["HTQDRQ"].ToString() != ""))
                {
                    model.htqdrq = row["HTQDRQ"].ToString();
                }
                if ((row["FWDZ"] != null) && (row["FWDZ"].ToString() != ""))
                {
                    model.fwdz = row["FWDZ"].ToString();
                }
                if ((row["QSZYDX"] != null) && (row["QSZYDX"].ToString() != ""))
                {
                    model.qszydx = row["QSZYDX"].ToString();
                }
                if ((row["QSZYFS"] != null) && (row["QSZYFS"].ToString() != ""))
                {
                    model.qszyfs = row["QSZYFS"].ToString();
                }
                if ((row["YT"] != null) && (row["YT"].ToString() != ""))
                {
                    model.yt = row["YT"].ToString();
                }
                if ((row["WYZF"] != null) && (row["WYZF"].ToString() != ""))
                {
                    model.wyzf = row["WYZF"].ToString();
                }
                // QSZYMJ through YNSE, except JMXZDM, are the nine decimal columns. decimal.Parse
                // reads the text using the current thread culture, so the decimal separator in the
                // text must match that culture or parsing throws.
                if ((row["QSZYMJ"] != null) && (row["QSZYMJ"].ToString() != ""))
                {
                    model.qszymj = decimal.Parse(row["QSZYMJ"].ToString());
                }
                if ((row["CJJG"] != null) && (row["CJJG"].ToString() != ""))
                {
                    model.cjjg = decimal.Parse(row["CJJG"].ToString());
                }
                if ((row["CJDJ"] != null) && (row["CJDJ"].ToString() != ""))
                {
                    model.cjdj = decimal.Parse(row["CJDJ"].ToString());
                }
                if ((row["PGJG"] != null) && (row["PGJG"].ToString() != ""))
                {
                    model.pgjg = decimal.Parse(row["PGJG"].ToString());
                }
                if ((row["JSJG"] != null) && (row["JSJG"].ToString() != ""))
                {
                    model.jsjg = decimal.Parse(row["JSJG"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["SL"].ToString());
                }
                if ((row["JZSE"] != null) && (row["JZSE"].ToString() != ""))
                {
                    model.jzse = decimal.Parse(row["JZSE"].ToString());
                }
                if ((row["JMXZDM"] != null) && (row["JMXZDM"].ToString() != ""))
                {
                    model.jmxzdm = row["JMXZDM"].ToString();
                }
                // JMSE and YNSE follow the same rule: DBNull is skipped and any other value must
                // parse as a decimal.
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["DLR"] != null) && (row["DLR"].ToString() != ""))
                {
                    model.DLR = row["DLR"].ToString();
                }
                if ((row["DLRSFZH"] != null) && (row["DLRSFZH"].ToString() != ""))
                {
                    model.DLRSFZH = row["DLRSFZH"].ToString();
                }
                if ((row["SLR"] != null) && (row["SLR"].ToString() != ""))
                {
                    model.SLR = row["SLR"].ToString();
                }
                if ((row["SLRQ"] != null) && (row["SLRQ"].ToString() != ""))
                {
                    model.SLRQ = row["SLRQ"].ToString();
                }
                if ((row["SLJG"] != null) && (row["SLJG"].ToString() != ""))
                {
                    model.SLJG = row["SLJG"].ToString();
                }
            }
            // Members whose columns were NULL or empty keep their defaults rather than being
            // marked as missing.
            return model;
        }

        /// <summary>
        /// Returns every matching row with all fifty columns, in the same order as the insert.
        /// Passing null for strWhere throws on Trim. A blank or whitespace-only string selects the
        /// whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,CSF_MC,CSF_NSRLB,CSF_ZCLX,CSF_HY,CSF_SFZJLX,CSF_SFZJMC,CSF_SFZJHM,CSF_LXR,CSF_LXFS,ZRF_MC,ZRF_NSRLB,ZRF_SBH,ZRF_ZCLX,ZRF_HY,ZRF_SFZJLX,ZRF_SFZJMC,ZRF_SFZJHM,ZRF_LXFS,HTQDRQ,FWDZ,QSZYDX,QSZYFS,YT,WYZF,QSZYMJ,CJJG,CJDJ,PGJG,JSJG,SL,JZSE,JMXZDM,JMSE,YNSE,DLR,DLRSFZH,SLR,SLRQ,SLJG ");
            builder.Append(" FROM TS_QS_21901001 ");
            // Whitespace-only filters are dropped here, so no dangling where keyword is produced.
            if (strWhere.Trim() != "")
            {
                // The filter text is appended after where exactly as given, so the caller must
                // supply a complete SQL condition written against this table's column names.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Produces the insert as a pair: the SQL text as Key and the SqlParameter array, boxed as
        /// object, as Value. DeleteAddTran collects these pairs and ExecuteSqlTran receives them,
        /// so the Value must stay a SqlParameter[].
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_QS_21901001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_QS_21901001(");
            builder.Append("BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,CSF_MC,CSF_NSRLB,CSF_ZCLX,CSF_HY,CSF_SFZJLX,CSF_SFZJMC,CSF_SFZJHM,CSF_LXR,CSF_LXFS,ZRF_MC,ZRF_NSRLB,ZRF_SBH,ZRF_ZCLX,ZRF_HY,ZRF_SFZJLX,ZRF_SFZJMC,ZRF_SFZJHM,ZRF_LXFS,HTQDRQ,FWDZ,QSZYDX,QSZYFS,YT,WYZF,QSZYMJ,CJJG,CJDJ,PGJG,JSJG,SL,JZSE,JMXZDM,JMSE,YNSE,DLR,DLRSFZH,SLR,SLRQ,SLJG)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BDH,@GLBM,@NSRSBH,@NSRMC,@XMDM,@XMMC,@SQQ,@SQZ,@TBRQ,@CSF_MC,@CSF_NSRLB,@CSF_ZCLX,@CSF_HY,@CSF_SFZJLX,@CSF_SFZJMC,@CSF_SFZJHM,@CSF_LXR,@CSF_LXFS,@ZRF_MC,@ZRF_NSRLB,@ZRF_SBH,@ZRF_ZCLX,@ZRF_HY,@ZRF_SFZJLX,@ZRF_SFZJMC,@ZRF_SFZJHM,@ZRF_LXFS,@HTQDRQ,@FWDZ,@QSZYDX,@QSZYFS,@YT,@WYZF,@QSZYMJ,@CJJG,@CJDJ,@PGJG,@JSJG,@SL,@JZSE,@JMXZDM,@JMSE,@YNSE,@DLR,@DLRSFZH,@SLR,@SLRQ,@SLJG)");
            // The parameters are bound by name, so the SQL placeholders match them by name. The
            // value assignments below, however, go by array index, so the position of each entry
            // here must match the index that receives the matching model member.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@GLBM", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@NSRMC", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@SQQ", SqlDbType.VarChar, 500), new SqlParameter("@SQZ", SqlDbType.VarChar, 500), new SqlParameter("@TBRQ", SqlDbType.VarChar, 500), new SqlParameter("@CSF_MC", SqlDbType.VarChar, 500), new SqlParameter("@CSF_NSRLB", SqlDbType.VarChar, 500), new SqlParameter("@CSF_ZCLX", SqlDbType.VarChar, 500), new SqlParameter("@CSF_HY", SqlDbType.VarChar, 500), new SqlParameter("@CSF_SFZJLX", SqlDbType.VarChar, 500), new SqlParameter("@CSF_SFZJMC", SqlDbType.VarChar, 500), new SqlParameter("@CSF_SFZJHM", SqlDbType.VarChar, 500), new SqlParameter("@CSF_LXR", SqlDbType.VarChar, 500), new SqlParameter("@CSF_LXFS", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_MC", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_NSRLB", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_SBH", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_ZCLX", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_HY", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_SFZJLX", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_SFZJMC", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_SFZJHM", SqlDbType.VarChar, 500), new SqlParameter("@ZRF_LXFS", SqlDbType.VarChar, 500), new SqlParameter("@HTQDRQ", SqlDbType.VarChar, 500), new SqlParameter("@FWDZ", SqlDbType.VarChar, 500), new SqlParameter("@QSZYDX", SqlDbType.VarChar, 500), new SqlParameter("@QSZYFS", SqlDbType.VarChar, 500), new SqlParameter("@YT", SqlDbType.VarChar, 500), new SqlParameter("@WYZF", SqlDbType.VarChar, 500), new SqlParameter("@QSZYMJ", SqlDbType.Decimal, 9), new SqlParameter("@CJJG", SqlDbType.Decimal, 9), new SqlParameter("@CJDJ", SqlDbType.Decimal, 9), new SqlParameter("@PGJG", SqlDbType.Decimal, 9), new SqlParameter("@JSJG", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@JZSE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 500), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@DLR", SqlDbType.VarChar, 500), new SqlParameter("@DLRSFZH", SqlDbType.VarChar, 500), new SqlParameter("@SLR", SqlDbType.VarChar, 500), new SqlParameter("@SLRQ", SqlDbType.VarChar, 500), new SqlParameter("@SLJG", SqlDbType.VarChar, 500) };
            // Index 0 is BXH, 35 to 41 and 43 to 44 are the decimals, and 49 is SLJG. Inserting a
            // new parameter in the middle shifts every later index by one.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.BDH;
            parameters[3].Value = model.GLBM;
            parameters[4].Value = model.nsrsbh;
            parameters[5].Value = model.NSRMC;
            parameters[6].Value = model.XMDM;
            parameters[7].Value = model.XMMC;
            parameters[8].Value = model.sqq;
            parameters[9].Value = model.sqz;
            parameters[10].Value = model.tbrq;
            parameters[11].Value = model.csf_mc;
            parameters[12].Value = model.csf_nsrlb;
            parameters[13].Value = model.csf_zclx;
            parameters[14].Value = model.csf_hy;
            parameters[15].Value = model.csf_sfzjlx;
            parameters[16].Value = model.csf_sfzjmc;
            parameters[17].Value = model.csf_sfzjhm;
            parameters[18].Value = model.csf_lxr;
            parameters[19].Value = model.csf_lxfs;
            parameters[20].Value = model.zrf_mc;
            parameters[21].Value = model.zrf_nsrlb;
            parameters[22].Value = model.zrf_sbh;
            parameters[23].Value = model.zrf_zclx;
            parameters[24].Value = model.zrf_hy;
            parameters[25].Value = model.zrf_sfzjlx;
            parameters[26].Value = model.zrf_sfzjmc;
            parameters[27].Value = model.zrf_sfzjhm;
            parameters[28].Value = model.zrf_lxfs;
            parameters[29].Value = model.htqdrq;
            parameters[30].Value = model.fwdz;
            parameters[31].Value = model.qszydx;
            parameters[32].Value = model.qszyfs;
            parameters[33].Value = model.yt;
            parameters[34].Value = model.wyzf;
            parameters[35].Value = model.qszymj;
            parameters[36].Value = model.cjjg;
            parameters[37].Value = model.cjdj;
            parameters[38].Value = model.pgjg;
            parameters[39].Value = model.jsjg;
            parameters[40].Value = model.sl;
            parameters[41].Value = model.jzse;
            parameters[42].Value = model.jmxzdm;
            parameters[43].Value = model.jmse;
            parameters[44].Value = model.ynse;
            parameters[45].Value = model.DLR;
            parameters[46].Value = model.DLRSFZH;
            parameters[47].Value = model.SLR;
            parameters[48].Value = model.SLRQ;
            parameters[49].Value = model.SLJG;
            // The pair is returned without being executed. Nothing reaches the database until
            // DeleteAddTran hands the whole list to ExecuteSqlTran.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Looks up a single row by the pair BXH and LC. If several rows share the pair, only the
        /// first returned is used. The result is null when nothing matches.
        /// </summary>
        public Model.TS_QS_21901001 GetModel(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,CSF_MC,CSF_NSRLB,CSF_ZCLX,CSF_HY,CSF_SFZJLX,CSF_SFZJMC,CSF_SFZJHM,CSF_LXR,CSF_LXFS,ZRF_MC,ZRF_NSRLB,ZRF_SBH,ZRF_ZCLX,ZRF_HY,ZRF_SFZJLX,ZRF_SFZJMC,ZRF_SFZJHM,ZRF_LXFS,HTQDRQ,FWDZ,QSZYDX,QSZYFS,YT,WYZF,QSZYMJ,CJJG,CJDJ,PGJG,JSJG,SL,JZSE,JMXZDM,JMSE,YNSE,DLR,DLRSFZH,SLR,SLRQ,SLJG from TS_QS_21901001 ");
            // Both values go in as Int parameters, so callers pass numbers and no quoting happens
            // in the SQL text.
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            // Only Tables[0] is read, which is the single result set of this one select.
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            // A null return means no row matched. Callers must check for it, unlike
            // DataRowToModel, which never returns null.
            return null;
        }
        /// <summary>
        /// Replaces every row of one BXH with the given models. The list ends up as one delete
        /// followed by one insert per item. Worked example: inBXH 7 and three models give four
        /// commands, the delete for BXH 7 then three inserts. An empty lst still queues the delete,
        /// so all rows for that BXH are removed and nothing replaces them. A null lst throws at the
        /// foreach, before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_QS_21901001> lst)
        {
            // Each entry pairs SQL text with its SqlParameter array, in the same shape GetAddSql
            // returns.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                // The delete filters on BXH alone, so it removes rows for every LC under that BXH,
                // not just the LC values present in lst.
                builder.Append("delete from TS_QS_21901001 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // The delete is added before any insert, so within the list the old rows for inBXH
                // come ahead of the new ones.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // The models are not checked against inBXH. An item whose bxh differs is inserted
            // under its own value, and the rows for that other BXH are not deleted first.
            foreach (Model.TS_QS_21901001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // All commands go to DbHelperSQL.ExecuteSqlTran in a single call. How failures are
            // handled and whether anything is rolled back are decided there, not in this method.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
