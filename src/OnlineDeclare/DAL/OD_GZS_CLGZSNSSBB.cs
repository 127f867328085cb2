/*
 * Maps rows of the OD_GZS_CLGZSNSSBB table to and from model objects, keyed by BXH and, within a
 * BXH, by LC. Reads fetch rows by BXH, by BXH and LC, or by a caller-supplied condition, and each
 * result row is turned into a model by DataRowToModel. Writes either delete every row for a BXH
 * directly, or replace that BXH's whole set of rows through DeleteAddTran. DeleteAddTran queues
 * the statement from GetDeleteSql and one statement from GetAddSql per model, then hands the list
 * to DbHelperSQL.ExecuteSqlTran in a single call. The same column list appears in the three
 * selects, the insert, the parameter array and the mapper, so a column change must touch all of
 * them.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GZS_CLGZSNSSBB
    {
        /// <summary>
        /// Removes every row whose BXH equals the argument, so several rows that share one BXH
        /// under different LC values all go at once. It returns true when the count from
        /// DbHelperSQL.ExecuteSql is above zero, and false when no row had that BXH.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GZS_CLGZSNSSBB ");
            strSql.Append(" where BXH=@BXH ");
            // Size 4 is the byte width of a SQL Server int. BXH is bound as a parameter rather
            // than joined into the SQL text.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            // The same column list is repeated in the other GetModel overload and in GetList.
            // DataRowToModel reads each of these columns by name, so a column dropped here makes
            // the mapping throw.
            strSql.Append("select BXH,LC,TBRQ,TBRQ2,NSRMC,ZJMC,ZJDM,ZJHM,HYMC,HYDM,ZCLXDM,ZCLXMC,LXDH,DZ,CLLBDM,CLLBMC,SCQYMC,HGZBH,CPXH,CLSBDHCJH,FDJH,ZW,DW,PL,JDCXSTYFPDM,JDCXSTYFPHM,JDCXSTYFPMC,JDCXSTYFPJG,QTYXPZMC,QTYXPZHM,QTYXPZDM,QTYXPZJG,JWFYHJ,HGJKWSZYJKSHM,GSWSJG,GS,XFS,GZRQ,GZRQ2,SBJSJG,SQR,SMR,DLSBR,DLRMC,JBRXM,JBRZJMC,JBRZJHM,JBRZJDM,HDJSJG,SL,SL2,YNSE,JMSE,SNSE,ZLJJE,JSR,JSRQ,JSRQ2,BZ,HC,BY1,BY2,BY3,BY4,BY5,BYNUM1,BYNUM2,BYNUM3,BYNUM4,BYNUM5 from OD_GZS_CLGZSNSSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is mapped. When several rows share a BXH and there is no ORDER
            // BY, which row comes first is up to the server. No match returns null, not an empty
            // model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the whole set of rows for inBXH: one delete, then one insert per list element,
        /// all passed to ExecuteSqlTran in one call. An empty lst leaves only the delete, which
        /// clears that BXH. Each insert takes its BXH from the model itself, not from inBXH, so
        /// callers must set model.BXH to match for the new rows to land under the same key.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete must come first in the list. Placed after the inserts, it would also
            // remove the new rows that carry the same BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB g in lst)
            {
                // Each entry pairs the SQL text with its SqlParameter array, the shape that both
                // GetDeleteSql and GetAddSql return. The inserts run in the order of lst.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,TBRQ,TBRQ2,NSRMC,ZJMC,ZJDM,ZJHM,HYMC,HYDM,ZCLXDM,ZCLXMC,LXDH,DZ,CLLBDM,CLLBMC,SCQYMC,HGZBH,CPXH,CLSBDHCJH,FDJH,ZW,DW,PL,JDCXSTYFPDM,JDCXSTYFPHM,JDCXSTYFPMC,JDCXSTYFPJG,QTYXPZMC,QTYXPZHM,QTYXPZDM,QTYXPZJG,JWFYHJ,HGJKWSZYJKSHM,GSWSJG,GS,XFS,GZRQ,GZRQ2,SBJSJG,SQR,SMR,DLSBR,DLRMC,JBRXM,JBRZJMC,JBRZJHM,JBRZJDM,HDJSJG,SL,SL2,YNSE,JMSE,SNSE,ZLJJE,JSR,JSRQ,JSRQ2,BZ,HC,BY1,BY2,BY3,BY4,BY5,BYNUM1,BYNUM2,BYNUM3,BYNUM4,BYNUM5 from OD_GZS_CLGZSNSSBB ");
            // Adding LC picks out one specific row when several rows share a BXH. As with the
            // single-key overload, no match returns null.
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Returns the raw DataSet rather than models, so callers map the rows themselves with
        /// DataRowToModel. That works because this select names every column the mapper reads.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,TBRQ,TBRQ2,NSRMC,ZJMC,ZJDM,ZJHM,HYMC,HYDM,ZCLXDM,ZCLXMC,LXDH,DZ,CLLBDM,CLLBMC,SCQYMC,HGZBH,CPXH,CLSBDHCJH,FDJH,ZW,DW,PL,JDCXSTYFPDM,JDCXSTYFPHM,JDCXSTYFPMC,JDCXSTYFPJG,QTYXPZMC,QTYXPZHM,QTYXPZDM,QTYXPZJG,JWFYHJ,HGJKWSZYJKSHM,GSWSJG,GS,XFS,GZRQ,GZRQ2,SBJSJG,SQR,SMR,DLSBR,DLRMC,JBRXM,JBRZJMC,JBRZJHM,JBRZJDM,HDJSJG,SL,SL2,YNSE,JMSE,SNSE,ZLJJE,JSR,JSRQ,JSRQ2,BZ,HC,BY1,BY2,BY3,BY4,BY5,BYNUM1,BYNUM2,BYNUM3,BYNUM4,BYNUM5 ");
            strSql.Append(" FROM OD_GZS_CLGZSNSSBB ");
            // strWhere is appended exactly as written after "where", so it must be a complete SQL
            // condition. An empty or whitespace-only string selects every row, and a null string
            // throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row must contain every column read below, as the selects in this class do; a missing
        /// column throws from the DataRow indexer. A null row gives a new model with default
        /// property values, not null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB();
            if (row != null)
            {
                // For a NULL column, a DataRow returns DBNull.Value, not null, and DBNull's
                // ToString is the empty string. The empty-string test is therefore what skips
                // NULLs here, leaving the model's default in place and keeping int.Parse from
                // throwing on a NULL BXH.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // String columns only get the null check, so a NULL TBRQ arrives as the empty
                // string rather than null. The same holds for every text property below.
                if (row["TBRQ"] != null)
                {
                    model.TBRQ = row["TBRQ"].ToString();
                }
                // TBRQ2 is the DateTime column beside the text column TBRQ. It goes through its
                // default string form and back through DateTime.Parse under the current culture.
                // That form has no fraction of a second, so a stored 10:15:30.500 reads back as
                // 10:15:30.
                if ((row["TBRQ2"] != null) && (row["TBRQ2"].ToString() != ""))
                {
                    model.TBRQ2 = DateTime.Parse(row["TBRQ2"].ToString());
                }
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if (row["ZJMC"] != null)
                {
                    model.ZJMC = row["ZJMC"].ToString();
                }
                if (row["ZJDM"] != null)
                {
                    model.ZJDM = row["ZJDM"].ToString();
                }
                if (row["ZJHM"] != null)
                {
                    model.ZJHM = row["ZJHM"].ToString();
                }
                if (row["HYMC"] != null)
                {
                    model.HYMC = row["HYMC"].ToString();
                }
                if (row["HYDM"] != null)
                {
                    model.HYDM = row["HYDM"].ToString();
                }
                if (row["ZCLXDM"] != null)
                {
                    model.ZCLXDM = row["ZCLXDM"].ToString();
                }
                if (row["ZCLXMC"] != null)
                {
                    model.ZCLXMC = row["ZCLXMC"].ToString();
                }
                if (row["LXDH"] != null)
                {
                    model.LXDH = row["LXDH"].ToString();
                }
                if (row["DZ"] != null)
                {
                    model.DZ = row["DZ"].ToString();
                }
                if (row["CLLBDM"] != null)
                {
                    model.CLLBDM = row["CLLBDM"].ToString();
                }
                if (row["CLLBMC"] != null)
                {
                    model.CLLBMC = row["CLLBMC"].ToString();
                }
                if (row["SCQYMC"] != null)
                {
                    model.SCQYMC = row["SCQYMC"].ToString();
                }
                if (row["HGZBH"] != null)
                {
                    model.HGZBH = row["HGZBH"].ToString();
                }
                if (row["CPXH"] != null)
                {
                    model.CPXH = row["CPXH"].ToString();
                }
                if (row["CLSBDHCJH"] != null)
                {
                    model.CLSBDHCJH = row["CLSBDHCJH"].ToString();
                }
                if (row["FDJH"] != null)
                {
                    model.FDJH = row["FDJH"].ToString();
                }
                // Decimal columns are formatted to text and parsed back with decimal.Parse, both
                // under the current culture, so a value such as 1.5 comes back unchanged. An empty
                // string, which means NULL, leaves the default.
                if ((row["ZW"] != null) && (row["ZW"].ToString() != ""))
                {
                    model.ZW = decimal.Parse(row["ZW"].ToString());
                }
                if ((row["DW"] != null) && (row["DW"].ToString() != ""))
                {
                    model.DW = decimal.Parse(row["DW"].ToString());
                }
                if ((row["PL"] != null) && (row["PL"].ToString() != ""))
                {
                    model.PL = decimal.Parse(row["PL"].ToString());
                }
                if (row["JDCXSTYFPDM"] != null)
                {
                    model.JDCXSTYFPDM = row["JDCXSTYFPDM"].ToString();
                }
                if (row["JDCXSTYFPHM"] != null)
                {
                    model.JDCXSTYFPHM = row["JDCXSTYFPHM"].ToString();
                }
                if (row["JDCXSTYFPMC"] != null)
                {
                    model.JDCXSTYFPMC = row["JDCXSTYFPMC"].ToString();
                }
                if ((row["JDCXSTYFPJG"] != null) && (row["JDCXSTYFPJG"].ToString() != ""))
                {
                    model.JDCXSTYFPJG = decimal.Parse(row["JDCXSTYFPJG"].ToString());
                }
                if (row["QTYXPZMC"] != null)
                {
                    model.QTYXPZMC = row["QTYXPZMC"].ToString();
                }
                if (row["QTYXPZHM"] != null)
                {
                    model.QTYXPZHM = row["QTYXPZHM"].ToString();
                }
                if (row["QTYXPZDM"] != null)
                {
                    model.QTYXPZDM = row["QTYXPZDM"].ToString();
                }
                if ((row["QTYXPZJG"] != null) && (row["QTYXPZJG"].ToString() != ""))
                {
                    model.QTYXPZJG = decimal.Parse(row["QTYXPZJG"].ToString());
                }
                if ((row["JWFYHJ"] != null) && (row["JWFYHJ"].ToString() != ""))
                {
                    model.JWFYHJ = decimal.Parse(row["JWFYHJ"].ToString());
                }
                if (row["HGJKWSZYJKSHM"] != null)
                {
                    model.HGJKWSZYJKSHM = row["HGJKWSZYJKSHM"].ToString();
                }
                if ((row["GSWSJG"] != null) && (row["GSWSJG"].ToString() != ""))
                {
                    model.GSWSJG = decimal.Parse(row["GSWSJG"].ToString());
                }
                if ((row["GS"] != null) && (row["GS"].ToString() != ""))
                {
                    model.GS = decimal.Parse(row["GS"].ToString());
                }
                if ((row["XFS"] != null) && (row["XFS"].ToString() != ""))
                {
                    model.XFS = decimal.Parse(row["XFS"].ToString());
                }
                if ((row["GZRQ"] != null) && (row["GZRQ"].ToString() != ""))
                {
                    model.GZRQ = DateTime.Parse(row["GZRQ"].ToString());
                }
                // GZRQ2 is read as text even though GZRQ just above it is a DateTime. GetAddSql
                // binds them as VarChar and DateTime to match. SL and SL2, and JSRQ and JSRQ2,
                // follow the same split.
                if (row["GZRQ2"] != null)
                {
                    model.GZRQ2 = row["GZRQ2"].ToString();
                }
                if ((row["SBJSJG"] != null) && (row["SBJSJG"].ToString() != ""))
                {
                    model.SBJSJG = decimal.Parse(row["SBJSJG"].ToString());
                }
                if (row["SQR"] != null)
                {
                    model.SQR = row["SQR"].ToString();
                }
                if (row["SMR"] != null)
                {
                    model.SMR = row["SMR"].ToString();
                }
                if (row["DLSBR"] != null)
                {
                    model.DLSBR = row["DLSBR"].ToString();
                }
                if (row["DLRMC"] != null)
                {
                    model.DLRMC = row["DLRMC"].ToString();
                }
                if (row["JBRXM"] != null)
                {
                    model.JBRXM = row["JBRXM"].ToString();
                }
                if (row["JBRZJMC"] != null)
                {
                    model.JBRZJMC = row["JBRZJMC"].ToString();
                }
                if (row["JBRZJHM"] != null)
                {
                    model.JBRZJHM = row["JBRZJHM"].ToString();
                }
                if (row["JBRZJDM"] != null)
                {
                    model.JBRZJDM = row["JBRZJDM"].ToString();
                }
                if ((row["HDJSJG"] != null) && (row["HDJSJG"].ToString() != ""))
                {
                    model.HDJSJG = decimal.Parse(row["HDJSJG"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if (row["SL2"] != null)
                {
                    model.SL2 = row["SL2"].ToString();
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.JMSE = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["SNSE"] != null) && (row["SNSE"].ToString() != ""))
                {
                    model.SNSE = decimal.Parse(row["SNSE"].ToString());
                }
                if ((row["ZLJJE"] != null) && (row["ZLJJE"].ToString() != ""))
                {
                    model.ZLJJE = decimal.Parse(row["ZLJJE"].ToString());
                }
                if (row["JSR"] != null)
                {
                    model.JSR = row["JSR"].ToString();
                }
                if ((row["JSRQ"] != null) && (row["JSRQ"].ToString() != ""))
                {
                    model.JSRQ = DateTime.Parse(row["JSRQ"].ToString());
                }
                if (row["JSRQ2"] != null)
                {
                    model.JSRQ2 = row["JSRQ2"].ToString();
                }
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
                // The columns are named BYNUM1 to BYNUM5, but the model properties are spelled
                // BYNum1 to BYNum5. Both spellings have to be kept in step if either side is
                // renamed.
                if ((row["BYNUM1"] != null) && (row["BYNUM1"].ToString() != ""))
                {
                    model.BYNum1 = decimal.Parse(row["BYNUM1"].ToString());
                }
                if ((row["BYNUM2"] != null) && (row["BYNUM2"].ToString() != ""))
                {
                    model.BYNum2 = decimal.Parse(row["BYNUM2"].ToString());
                }
                if ((row["BYNUM3"] != null) && (row["BYNUM3"].ToString() != ""))
                {
                    model.BYNum3 = decimal.Parse(row["BYNUM3"].ToString());
                }
                if ((row["BYNUM4"] != null) && (row["BYNUM4"].ToString() != ""))
                {
                    model.BYNum4 = decimal.Parse(row["BYNUM4"].ToString());
                }
                if ((row["BYNUM5"] != null) && (row["BYNUM5"].ToString() != ""))
                {
                    model.BYNum5 = decimal.Parse(row["BYNUM5"].ToString());
                }
            }
            // Properties whose column was NULL keep their defaults, as does the whole model when
            // row was null.
            return model;
        }

        /// <summary>
        /// Builds the same delete statement that Delete runs, but returns it instead of executing
        /// it, so that DeleteAddTran can queue it ahead of the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GZS_CLGZSNSSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // The value half of the pair is the SqlParameter array typed as object, which is the
            // form DeleteAddTran collects for ExecuteSqlTran.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, but does not run, an insert that writes every column from one model. The column
        /// list, the @-name list and the parameter array must stay in the same order, because the
        /// values below are assigned by array index rather than by name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GZS_CLGZSNSSBB(");
            strSql.Append("BXH,LC,TBRQ,TBRQ2,NSRMC,ZJMC,ZJDM,ZJHM,HYMC,HYDM,ZCLXDM,ZCLXMC,LXDH,DZ,CLLBDM,CLLBMC,SCQYMC,HGZBH,CPXH,CLSBDHCJH,FDJH,ZW,DW,PL,JDCXSTYFPDM,JDCXSTYFPHM,JDCXSTYFPMC,JDCXSTYFPJG,QTYXPZMC,QTYXPZHM,QTYXPZDM,QTYXPZJG,JWFYHJ,HGJKWSZYJKSHM,GSWSJG,GS,XFS,GZRQ,GZRQ2,SBJSJG,SQR,SMR,DLSBR,DLRMC,JBRXM,JBRZJMC,JBRZJHM,JBRZJDM,HDJSJG,SL,SL2,YNSE,JMSE,SNSE,ZLJJE,JSR,JSRQ,JSRQ2,BZ,HC,BY1,BY2,BY3,BY4,BY5,BYNUM1,BYNUM2,BYNUM3,BYNUM4,BYNUM5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@TBRQ,@TBRQ2,@NSRMC,@ZJMC,@ZJDM,@ZJHM,@HYMC,@HYDM,@ZCLXDM,@ZCLXMC,@LXDH,@DZ,@CLLBDM,@CLLBMC,@SCQYMC,@HGZBH,@CPXH,@CLSBDHCJH,@FDJH,@ZW,@DW,@PL,@JDCXSTYFPDM,@JDCXSTYFPHM,@JDCXSTYFPMC,@JDCXSTYFPJG,@QTYXPZMC,@QTYXPZHM,@QTYXPZDM,@QTYXPZJG,@JWFYHJ,@HGJKWSZYJKSHM,@GSWSJG,@GS,@XFS,@GZRQ,@GZRQ2,@SBJSJG,@SQR,@SMR,@DLSBR,@DLRMC,@JBRXM,@JBRZJMC,@JBRZJHM,@JBRZJDM,@HDJSJG,@SL,@SL2,@YNSE,@JMSE,@SNSE,@ZLJJE,@JSR,@JSRQ,@JSRQ2,@BZ,@HC,@BY1,@BY2,@BY3,@BY4,@BY5,@BYNUM1,@BYNUM2,@BYNUM3,@BYNUM4,@BYNUM5)");
            // Text columns are bound as VarChar of size 200, amounts as Decimal, BXH and LC as
            // Int, and TBRQ2, GZRQ and JSRQ as DateTime, matching the types DataRowToModel parses
            // them into.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@TBRQ", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ2", SqlDbType.DateTime), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200), new SqlParameter("@ZJMC", SqlDbType.VarChar, 200), new SqlParameter("@ZJDM", SqlDbType.VarChar, 200), new SqlParameter("@ZJHM", SqlDbType.VarChar, 200), new SqlParameter("@HYMC", SqlDbType.VarChar, 200), new SqlParameter("@HYDM", SqlDbType.VarChar, 200), new SqlParameter("@ZCLXDM", SqlDbType.VarChar, 200), new SqlParameter("@ZCLXMC", SqlDbType.VarChar, 200), new SqlParameter("@LXDH", SqlDbType.VarChar, 200), new SqlParameter("@DZ", SqlDbType.VarChar, 200), new SqlParameter("@CLLBDM", SqlDbType.VarChar, 200), new SqlParameter("@CLLBMC", SqlDbType.VarChar, 200), new SqlParameter("@SCQYMC", SqlDbType.VarChar, 200), new SqlParameter("@HGZBH", SqlDbType.VarChar, 200), new SqlParameter("@CPXH", SqlDbType.VarChar, 200), new SqlParameter("@CLSBDHCJH", SqlDbType.VarChar, 200), new SqlParameter("@FDJH", SqlDbType.VarChar, 200), new SqlParameter("@ZW", SqlDbType.Decimal, 9), new SqlParameter("@DW", SqlDbType.Decimal, 9), new SqlParameter("@PL", SqlDbType.Decimal, 9), new SqlParameter("@JDCXSTYFPDM", SqlDbType.VarChar, 200), new SqlParameter("@JDCXSTYFPHM", SqlDbType.VarChar, 200), new SqlParameter("@JDCXSTYFPMC", SqlDbType.VarChar, 200), new SqlParameter("@JDCXSTYFPJG", SqlDbType.Decimal, 9), new SqlParameter("@QTYXPZMC", SqlDbType.VarChar, 200), new SqlParameter("@QTYXPZHM", SqlDbType.VarChar, 200), new SqlParameter("@QTYXPZDM", SqlDbType.VarChar, 200), new SqlParameter("@QTYXPZJG", SqlDbType.Decimal, 9), new SqlParameter("@JWFYHJ", SqlDbType.Decimal, 9), new SqlParameter("@HGJKWSZYJKSHM", SqlDbType.VarChar, 200), new SqlParameter("@GSWSJG", SqlDbType.Decimal, 9), new SqlParameter("@GS", SqlDbType.Decimal, 9), new SqlParameter("@XFS", SqlDbType.Decimal, 9), new SqlParameter("@GZRQ", SqlDbType.DateTime), new SqlParameter("@GZRQ2", SqlDbType.VarChar, 200), new SqlParameter("@SBJSJG", SqlDbType.Decimal, 9), new SqlParameter("@SQR", SqlDbType.VarChar, 200), new SqlParameter("@SMR", SqlDbType.VarChar, 200), new SqlParameter("@DLSBR", SqlDbType.VarChar, 200), new SqlParameter("@DLRMC", SqlDbType.VarChar, 200), new SqlParameter("@JBRXM", SqlDbType.VarChar, 200), new SqlParameter("@JBRZJMC", SqlDbType.VarChar, 200), new SqlParameter("@JBRZJHM", SqlDbType.VarChar, 200), new SqlParameter("@JBRZJDM", SqlDbType.VarChar, 200), new SqlParameter("@HDJSJG", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SL2", SqlDbType.VarChar, 200), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@SNSE", SqlDbType.Decimal, 9), new SqlParameter("@ZLJJE", SqlDbType.Decimal, 9), new SqlParameter("@JSR", SqlDbType.VarChar, 200), new SqlParameter("@JSRQ", SqlDbType.DateTime), new SqlParameter("@JSRQ2", SqlDbType.VarChar, 200), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BYNUM1", SqlDbType.Decimal, 9), new SqlParameter("@BYNUM2", SqlDbType.Decimal, 9), new SqlParameter("@BYNUM3", SqlDbType.Decimal, 9), new SqlParameter("@BYNUM4", SqlDbType.Decimal, 9), new SqlParameter("@BYNUM5", SqlDbType.Decimal, 9) };
            // Indices 0 through 69 follow the array above one for one. Adding a column in the
            // middle shifts every later index, so the array and these assignments must change
            // together.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.TBRQ;
            parameters[3].Value = model.TBRQ2;
            parameters[4].Value = model.NSRMC;
            parameters[5].Value = model.ZJMC;
            parameters[6].Value = model.ZJDM;
            parameters[7].Value = model.ZJHM;
            parameters[8].Value = model.HYMC;
            parameters[9].Value = model.HYDM;
            parameters[10].Value = model.ZCLXDM;
            parameters[11].Value = model.ZCLXMC;
            parameters[12].Value = model.LXDH;
            parameters[13].Value = model.DZ;
            parameters[14].Value = model.CLLBDM;
            parameters[15].Value = model.CLLBMC;
            parameters[16].Value = model.SCQYMC;
            parameters[17].Value = model.HGZBH;
            parameters[18].Value = model.CPXH;
            parameters[19].Value = model.CLSBDHCJH;
            parameters[20].Value = model.FDJH;
            parameters[21].Value = model.ZW;
            parameters[22].Value = model.DW;
            parameters[23].Value = model.PL;
            parameters[24].Value = model.JDCXSTYFPDM;
            parameters[25].Value = model.JDCXSTYFPHM;
            parameters[26].Value = model.JDCXSTYFPMC;
            parameters[27].Value = model.JDCXSTYFPJG;
            parameters[28].Value = model.QTYXPZMC;
            parameters[29].Value = model.QTYXPZHM;
            parameters[30].Value = model.QTYXPZDM;
            parameters[31].Value = model.QTYXPZJG;
            parameters[32].Value = model.JWFYHJ;
            parameters[33].Value = model.HGJKWSZYJKSHM;
            parameters[34].Value = model.GSWSJG;
            parameters[35].Value = model.GS;
            parameters[36].Value = model.XFS;
            parameters[37].Value = model.GZRQ;
            parameters[38].Value = model.GZRQ2;
            parameters[39].Value = model.SBJSJG;
            parameters[40].Value = model.SQR;
            parameters[41].Value = model.SMR;
            parameters[42].Value = model.DLSBR;
            parameters[43].Value = model.DLRMC;
            parameters[44].Value = model.JBRXM;
            parameters[45].Value = model.JBRZJMC;
            parameters[46].Value = model.JBRZJHM;
            parameters[47].Value = model.JBRZJDM;
            parameters[48].Value = model.HDJSJG;
            parameters[49].Value = model.SL;
            parameters[50].Value = model.SL2;
            parameters[51].Value = model.YNSE;
            parameters[52].Value = model.JMSE;
            parameters[53].Value = model.SNSE;
            parameters[54].Value = model.ZLJJE;
            parameters[55].Value = model.JSR;
            parameters[56].Value = model.JSRQ;
            parameters[57].Value = model.JSRQ2;
            parameters[58].Value = model.BZ;
            parameters[59].Value = model.HC;
            parameters[60].Value = model.BY1;
            parameters[61].Value = model.BY2;
            parameters[62].Value = model.BY3;
            parameters[63].Value = model.BY4;
            parameters[64].Value = model.BY5;
            parameters[65].Value = model.BYNum1;
            parameters[66].Value = model.BYNum2;
            parameters[67].Value = model.BYNum3;
            parameters[68].Value = model.BYNum4;
            parameters[69].Value = model.BYNum5;
            // The statement is returned unexecuted together with its parameters. Nothing is
            // written until the caller passes the pair to DbHelperSQL.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
