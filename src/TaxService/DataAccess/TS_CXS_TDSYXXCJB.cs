/*
 * Moves rows of the TS_CXS_TDSYXXCJB table between the database and Model.TS_CXS_TDSYXXCJB objects
 * through the static DbHelperSQL helper, with upper-case column names in SQL and lower-case fields
 * on the model. GetList returns the raw DataSet for an optional condition, GetModel fetches one
 * row by SYUUID and converts it with DataRowToModel, and Delete removes rows by that same SYUUID.
 * DeleteAddTran queues a delete on a caller-chosen column and then one insert per model, building
 * those inserts inline with one more column, lx, than GetAddSql writes, and passes the queue to
 * DbHelperSQL.ExecuteSqlTran in that order. The class keeps no fields, so every call stands on its
 * own.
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
    /// 数据访问类:TS_CXS_TDSYXXCJB
    /// </summary>
    public class TS_CXS_TDSYXXCJB
    {
        /// <summary>
        /// Fills a new model from the 42 columns that GetList and GetModel select, four of them
        /// parsed as decimals and the rest copied as strings. Each column named here must exist in
        /// the row's table, because indexing a DataRow by a name it lacks throws.
        /// </summary>
        public Model.TS_CXS_TDSYXXCJB DataRowToModel(DataRow row)
        {
            Model.TS_CXS_TDSYXXCJB model = new Model.TS_CXS_TDSYXXCJB();
            // A null row gives back the new model with no field set, not null, so a caller cannot
            // tell it apart from a row whose columns were all empty.
            if (row != null)
            {
                // Every column in this method is skipped when it is NULL or empty: DBNull.Value
                // passes the null test but prints as "", so the second test is the one that
                // filters it. The model field then keeps its initial value instead of being set to
                // an empty string, which differs from the TS_CXS_FYXXCJB mapping, where text
                // columns become "".
                if ((row["SYUUID"] != null) && (row["SYUUID"].ToString() != ""))
                {
                    model.syuuid = row["SYUUID"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.djxh = row["DJXH"].ToString();
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.nsrsbh = row["NSRSBH"].ToString();
                }
                if ((row["NSRLX"] != null) && (row["NSRLX"].ToString() != ""))
                {
                    model.nsrlx = row["NSRLX"].ToString();
                }
                if ((row["TDSYBH"] != null) && (row["TDSYBH"].ToString() != ""))
                {
                    model.tdsybh = row["TDSYBH"].ToString();
                }
                if ((row["DH_1"] != null) && (row["DH_1"].ToString() != ""))
                {
                    model.dh_1 = row["DH_1"].ToString();
                }
                if ((row["TDSYZBH"] != null) && (row["TDSYZBH"].ToString() != ""))
                {
                    model.tdsyzbh = row["TDSYZBH"].ToString();
                }
                if ((row["TDMC_1"] != null) && (row["TDMC_1"].ToString() != ""))
                {
                    model.tdmc_1 = row["TDMC_1"].ToString();
                }
                if ((row["TDSYQRNSRSBH"] != null) && (row["TDSYQRNSRSBH"].ToString() != ""))
                {
                    model.tdsyqrnsrsbh = row["TDSYQRNSRSBH"].ToString();
                }
                if ((row["TDSYQRMC"] != null) && (row["TDSYQRMC"].ToString() != ""))
                {
                    model.tdsyqrmc = row["TDSYQRMC"].ToString();
                }
                if ((row["TDXZ_DM"] != null) && (row["TDXZ_DM"].ToString() != ""))
                {
                    model.tdxz_dm = row["TDXZ_DM"].ToString();
                }
                if ((row["TDQDFS_DM"] != null) && (row["TDQDFS_DM"].ToString() != ""))
                {
                    model.tdqdfs_dm = row["TDQDFS_DM"].ToString();
                }
                if ((row["TDYT_DM"] != null) && (row["TDYT_DM"].ToString() != ""))
                {
                    model.tdyt_dm = row["TDYT_DM"].ToString();
                }
                if ((row["HY_DM"] != null) && (row["HY_DM"].ToString() != ""))
                {
                    model.hy_dm = row["HY_DM"].ToString();
                }
                if ((row["XZQHSZ_DM"] != null) && (row["XZQHSZ_DM"].ToString() != ""))
                {
                    model.xzqhsz_dm = row["XZQHSZ_DM"].ToString();
                }
                if ((row["JDXZ_DM"] != null) && (row["JDXZ_DM"].ToString() != ""))
                {
                    model.jdxz_dm = row["JDXZ_DM"].ToString();
                }
                if ((row["ZGSWSKFJ_DM"] != null) && (row["ZGSWSKFJ_DM"].ToString() != ""))
                {
                    model.zgswskfj_dm = row["ZGSWSKFJ_DM"].ToString();
                }
                if ((row["TDZLDZ"] != null) && (row["TDZLDZ"].ToString() != ""))
                {
                    model.tdzldz = row["TDZLDZ"].ToString();
                }
                // ZYTDMJ1, TDDJ, QZQDTDSYQZFJE and QZTDKFCB are the four numeric columns. A stored
                // 1200.50 prints as text and parses back to 1200.50 because ToString and
                // decimal.Parse both use the current culture, while text that is not a number
                // throws FormatException and ends the whole conversion.
                if ((row["ZYTDMJ1"] != null) && (row["ZYTDMJ1"].ToString() != ""))
                {
                    model.zytdmj1 = decimal.Parse(row["ZYTDMJ1"].ToString());
                }
                // Same rule as above: an empty or NULL value never reaches decimal.Parse and
                // leaves the field as the new model had it.
                if ((row["TDDJ"] != null) && (row["TDDJ"].ToString() != ""))
                {
                    model.tddj = decimal.Parse(row["TDDJ"].ToString());
                }
                // Same guarded parse; only values that print as non-empty text are converted.
                if ((row["QZQDTDSYQZFJE"] != null) && (row["QZQDTDSYQZFJE"].ToString() != ""))
                {
                    model.qzqdtdsyqzfje = decimal.Parse(row["QZQDTDSYQZFJE"].ToString());
                }
                // This is the last of the four numeric columns; all columns after it are copied as
                // text.
                if ((row["QZTDKFCB"] != null) && (row["QZTDKFCB"].ToString() != ""))
                {
                    model.qztdkfcb = decimal.Parse(row["QZTDKFCB"].ToString());
                }
                // From here on each column is copied as a string whenever it prints as non-empty
                // text.
                if ((row["CSQDSJ"] != null) && (row["CSQDSJ"].ToString() != ""))
                {
                    model.csqdsj = row["CSQDSJ"].ToString();
                }
                if ((row["NSYWZZSJ"] != null) && (row["NSYWZZSJ"].ToString() != ""))
                {
                    model.nsywzzsj = row["NSYWZZSJ"].ToString();
                }
                if ((row["YXQQ"] != null) && (row["YXQQ"].ToString() != ""))
                {
                    model.yxqq = row["YXQQ"].ToString();
                }
                if ((row["YXQZ"] != null) && (row["YXQZ"].ToString() != ""))
                {
                    model.yxqz = row["YXQZ"].ToString();
                }
                if ((row["SLR"] != null) && (row["SLR"].ToString() != ""))
                {
                    model.slr = row["SLR"].ToString();
                }
                if ((row["SLRQ"] != null) && (row["SLRQ"].ToString() != ""))
                {
                    model.slrq = row["SLRQ"].ToString();
                }
                if ((row["DLRSFZJHM_1"] != null) && (row["DLRSFZJHM_1"].ToString() != ""))
                {
                    model.dlrsfzjhm_1 = row["DLRSFZJHM_1"].ToString();
                }
                if ((row["SLSWJG"] != null) && (row["SLSWJG"].ToString() != ""))
                {
                    model.slswjg = row["SLSWJG"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.tbrq = row["TBRQ"].ToString();
                }
                if ((row["YXBZ"] != null) && (row["YXBZ"].ToString() != ""))
                {
                    model.yxbz = row["YXBZ"].ToString();
                }
                if ((row["XGR_DM"] != null) && (row["XGR_DM"].ToString() != ""))
                {
                    model.xgr_dm = row["XGR_DM"].ToString();
                }
                if ((row["XGRQ"] != null) && (row["XGRQ"].ToString() != ""))
                {
                    model.xgrq = row["XGRQ"].ToString();
                }
                if ((row["DJZCLX_DM"] != null) && (row["DJZCLX_DM"].ToString() != ""))
                {
                    model.djzclx_dm = row["DJZCLX_DM"].ToString();
                }
                if ((row["SJGSDQ"] != null) && (row["SJGSDQ"].ToString() != ""))
                {
                    model.sjgsdq = row["SJGSDQ"].ToString();
                }
                if ((row["LRR_DM"] != null) && (row["LRR_DM"].ToString() != ""))
                {
                    model.lrr_dm = row["LRR_DM"].ToString();
                }
                if ((row["LRRQ"] != null) && (row["LRRQ"].ToString() != ""))
                {
                    model.lrrq = row["LRRQ"].ToString();
                }
                if ((row["TDSYQRDJXH"] != null) && (row["TDSYQRDJXH"].ToString() != ""))
                {
                    model.tdsyqrdjxh = row["TDSYQRDJXH"].ToString();
                }
                if ((row["CZRSJ"] != null) && (row["CZRSJ"].ToString() != ""))
                {
                    model.czrsj = row["CZRSJ"].ToString();
                }
                if ((row["ZXRQ"] != null) && (row["ZXRQ"].ToString() != ""))
                {
                    model.zxrq = row["ZXRQ"].ToString();
                }
                if ((row["PKBZ"] != null) && (row["PKBZ"].ToString() != ""))
                {
                    model.pkbz = row["PKBZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns whatever DbHelperSQL.Query gives for the fixed 42-column list, which is the list
        /// DataRowToModel expects, so its rows can be passed to that method.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SYUUID,DJXH,NSRSBH,NSRLX,TDSYBH,DH_1,TDSYZBH,TDMC_1,TDSYQRNSRSBH,TDSYQRMC,TDXZ_DM,TDQDFS_DM,TDYT_DM,HY_DM,XZQHSZ_DM,JDXZ_DM,ZGSWSKFJ_DM,TDZLDZ,ZYTDMJ1,TDDJ,QZQDTDSYQZFJE,QZTDKFCB,CSQDSJ,NSYWZZSJ,YXQQ,YXQZ,SLR,SLRQ,DLRSFZJHM_1,SLSWJG,TBRQ,YXBZ,XGR_DM,XGRQ,DJZCLX_DM,SJGSDQ,LRR_DM,LRRQ,TDSYQRDJXH,CZRSJ,ZXRQ,PKBZ ");
            builder.Append(" FROM TS_CXS_TDSYXXCJB ");
            // Trim only decides whether the clause is added; the untrimmed strWhere is what gets
            // appended. A blank or whitespace-only string returns every row, and a null one throws
            // on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // No parameters are passed here, so any values the condition needs must already be
            // written into strWhere.
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert for the 42 columns without running it and returns a pair of SQL text
        /// and the boxed SqlParameter array. It writes no lx column, which is where it differs from
        /// the insert DeleteAddTran builds inline.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CXS_TDSYXXCJB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_TDSYXXCJB(");
            builder.Append("SYUUID,DJXH,NSRSBH,NSRLX,TDSYBH,DH_1,TDSYZBH,TDMC_1,TDSYQRNSRSBH,TDSYQRMC,TDXZ_DM,TDQDFS_DM,TDYT_DM,HY_DM,XZQHSZ_DM,JDXZ_DM,ZGSWSKFJ_DM,TDZLDZ,ZYTDMJ1,TDDJ,QZQDTDSYQZFJE,QZTDKFCB,CSQDSJ,NSYWZZSJ,YXQQ,YXQZ,SLR,SLRQ,DLRSFZJHM_1,SLSWJG,TBRQ,YXBZ,XGR_DM,XGRQ,DJZCLX_DM,SJGSDQ,LRR_DM,LRRQ,TDSYQRDJXH,CZRSJ,ZXRQ,PKBZ)");
            builder.Append(" values (");
            builder.Append("@SYUUID,@DJXH,@NSRSBH,@NSRLX,@TDSYBH,@DH_1,@TDSYZBH,@TDMC_1,@TDSYQRNSRSBH,@TDSYQRMC,@TDXZ_DM,@TDQDFS_DM,@TDYT_DM,@HY_DM,@XZQHSZ_DM,@JDXZ_DM,@ZGSWSKFJ_DM,@TDZLDZ,@ZYTDMJ1,@TDDJ,@QZQDTDSYQZFJE,@QZTDKFCB,@CSQDSJ,@NSYWZZSJ,@YXQQ,@YXQZ,@SLR,@SLRQ,@DLRSFZJHM_1,@SLSWJG,@TBRQ,@YXBZ,@XGR_DM,@XGRQ,@DJZCLX_DM,@SJGSDQ,@LRR_DM,@LRRQ,@TDSYQRDJXH,@CZRSJ,@ZXRQ,@PKBZ)");
            // The assignments below fill this array by index, so it must keep the same order as
            // the column list and the value list above; indexes 18 to 21 are the Decimal
            // parameters and all others are VarChar sized 500.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SYUUID", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@NSRLX", SqlDbType.VarChar, 500), new SqlParameter("@TDSYBH", SqlDbType.VarChar, 500), new SqlParameter("@DH_1", SqlDbType.VarChar, 500), new SqlParameter("@TDSYZBH", SqlDbType.VarChar, 500), new SqlParameter("@TDMC_1", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQRNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQRMC", SqlDbType.VarChar, 500), new SqlParameter("@TDXZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@TDQDFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@TDYT_DM", SqlDbType.VarChar, 500), new SqlParameter("@HY_DM", SqlDbType.VarChar, 500), new SqlParameter("@XZQHSZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@JDXZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWSKFJ_DM", SqlDbType.VarChar, 500), new SqlParameter("@TDZLDZ", SqlDbType.VarChar, 500), new SqlParameter("@ZYTDMJ1", SqlDbType.Decimal, 9), new SqlParameter("@TDDJ", SqlDbType.Decimal, 9), new SqlParameter("@QZQDTDSYQZFJE", SqlDbType.Decimal, 9), new SqlParameter("@QZTDKFCB", SqlDbType.Decimal, 9), new SqlParameter("@CSQDSJ", SqlDbType.VarChar, 500), new SqlParameter("@NSYWZZSJ", SqlDbType.VarChar, 500), new SqlParameter("@YXQQ", SqlDbType.VarChar, 500), new SqlParameter("@YXQZ", SqlDbType.VarChar, 500), new SqlParameter("@SLR", SqlDbType.VarChar, 500), new SqlParameter("@SLRQ", SqlDbType.VarChar, 500), new SqlParameter("@DLRSFZJHM_1", SqlDbType.VarChar, 500), new SqlParameter("@SLSWJG", SqlDbType.VarChar, 500), new SqlParameter("@TBRQ", SqlDbType.VarChar, 500), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500), new SqlParameter("@XGR_DM", SqlDbType.VarChar, 500), new SqlParameter("@XGRQ", SqlDbType.VarChar, 500), new SqlParameter("@DJZCLX_DM", SqlDbType.VarChar, 500), new SqlParameter("@SJGSDQ", SqlDbType.VarChar, 500), new SqlParameter("@LRR_DM", SqlDbType.VarChar, 500), new SqlParameter("@LRRQ", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQRDJXH", SqlDbType.VarChar, 500), new SqlParameter("@CZRSJ", SqlDbType.VarChar, 500), new SqlParameter("@ZXRQ", SqlDbType.VarChar, 500), new SqlParameter("@PKBZ", SqlDbType.VarChar, 500) };
            // Index i matches the i-th name in both lists, for example index 0 binds syuuid to
            // @SYUUID and index 41 binds pkbz to @PKBZ.
            parameters[0].Value = model.syuuid;
            parameters[1].Value = model.djxh;
            parameters[2].Value = model.nsrsbh;
            parameters[3].Value = model.nsrlx;
            parameters[4].Value = model.tdsybh;
            parameters[5].Value = model.dh_1;
            parameters[6].Value = model.tdsyzbh;
            parameters[7].Value = model.tdmc_1;
            parameters[8].Value = model.tdsyqrnsrsbh;
            parameters[9].Value = model.tdsyqrmc;
            parameters[10].Value = model.tdxz_dm;
            parameters[11].Value = model.tdqdfs_dm;
            parameters[12].Value = model.tdyt_dm;
            parameters[13].Value = model.hy_dm;
            parameters[14].Value = model.xzqhsz_dm;
            parameters[15].Value = model.jdxz_dm;
            parameters[16].Value = model.zgswskfj_dm;
            parameters[17].Value = model.tdzldz;
            // Indexes 18 to 21 carry the four decimal fields into their Decimal parameters.
            parameters[18].Value = model.zytdmj1;
            parameters[19].Value = model.tddj;
            parameters[20].Value = model.qzqdtdsyqzfje;
            parameters[21].Value = model.qztdkfcb;
            parameters[22].Value = model.csqdsj;
            parameters[23].Value = model.nsywzzsj;
            parameters[24].Value = model.yxqq;
            parameters[25].Value = model.yxqz;
            parameters[26].Value = model.slr;
            parameters[27].Value = model.slrq;
            parameters[28].Value = model.dlrsfzjhm_1;
            parameters[29].Value = model.slswjg;
            parameters[30].Value = model.tbrq;
            parameters[31].Value = model.yxbz;
            parameters[32].Value = model.xgr_dm;
            parameters[33].Value = model.xgrq;
            parameters[34].Value = model.djzclx_dm;
            parameters[35].Value = model.sjgsdq;
            parameters[36].Value = model.lrr_dm;
            parameters[37].Value = model.lrrq;
            parameters[38].Value = model.tdsyqrdjxh;
            parameters[39].Value = model.czrsj;
            parameters[40].Value = model.zxrq;
            parameters[41].Value = model.pkbz;
            // New SqlParameter objects are made on every call, so no two queued commands share a
            // parameter.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes by SYUUID; the column and parameter names are upper case here, matching the rest
        /// of the SQL in this class.
        /// </summary>
        public bool Delete(string syuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_TDSYXXCJB ");
            builder.Append(" where SYUUID=@SYUUID ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SYUUID", SqlDbType.VarChar, 500) };
            parameters[0].Value = syuuid;
            // The result is true only for a positive count from DbHelperSQL.ExecuteSql, so an
            // SYUUID that matches no row gives false.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up by SYUUID using the same 42-column list as GetList and hands the first row to
        /// DataRowToModel.
        /// </summary>
        public Model.TS_CXS_TDSYXXCJB GetModel(string syuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SYUUID,DJXH,NSRSBH,NSRLX,TDSYBH,DH_1,TDSYZBH,TDMC_1,TDSYQRNSRSBH,TDSYQRMC,TDXZ_DM,TDQDFS_DM,TDYT_DM,HY_DM,XZQHSZ_DM,JDXZ_DM,ZGSWSKFJ_DM,TDZLDZ,ZYTDMJ1,TDDJ,QZQDTDSYQZFJE,QZTDKFCB,CSQDSJ,NSYWZZSJ,YXQQ,YXQZ,SLR,SLRQ,DLRSFZJHM_1,SLSWJG,TBRQ,YXBZ,XGR_DM,XGRQ,DJZCLX_DM,SJGSDQ,LRR_DM,LRRQ,TDSYQRDJXH,CZRSJ,ZXRQ,PKBZ from TS_CXS_TDSYXXCJB ");
            builder.Append(" where SYUUID=@SYUUID ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SYUUID", SqlDbType.VarChar, 500) };
            parameters[0].Value = syuuid;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // When several rows carry the SYUUID only Rows[0] is converted; with none the method
            // returns null, whereas DataRowToModel on its own never returns null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>replaces the rows whose column (syuuid or djxh, as the callers name it) holds the value by lst</summary>
        public void DeleteAddTran(string value, string column, List<Model.TS_CXS_TDSYXXCJB> lst)
        {
            // The list runs in order, so the delete goes in first and every insert follows it;
            // with an empty lst only the delete is queued, and the matching rows are removed with
            // nothing added back.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // These braces end the delete's builder and parameters before the loop, which
                // declares locals of the same names; without them the loop's declarations would
                // clash with these in an enclosing scope and fail to compile.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CXS_TDSYXXCJB ");
                builder.Append(" where " + column + "=@value ");
                // Whichever column is named, the value is bound through @value as VarChar of size
                // 500.
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@value", SqlDbType.VarChar, 500) };
                parameters[0].Value = value;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert is built here rather than through GetAddSql, so changing the column set
            // means editing both places.
            foreach (Model.TS_CXS_TDSYXXCJB item in lst)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_CXS_TDSYXXCJB(");
                // The column list ends with lx, so it and the value list each hold 43 names, one
                // more than GetAddSql's 42.
                builder.Append("SYUUID,DJXH,NSRSBH,NSRLX,TDSYBH,DH_1,TDSYZBH,TDMC_1,TDSYQRNSRSBH,TDSYQRMC,TDXZ_DM,TDQDFS_DM,TDYT_DM,HY_DM,XZQHSZ_DM,JDXZ_DM,ZGSWSKFJ_DM,TDZLDZ,ZYTDMJ1,TDDJ,QZQDTDSYQZFJE,QZTDKFCB,CSQDSJ,NSYWZZSJ,YXQQ,YXQZ,SLR,SLRQ,DLRSFZJHM_1,SLSWJG,TBRQ,YXBZ,XGR_DM,XGRQ,DJZCLX_DM,SJGSDQ,LRR_DM,LRRQ,TDSYQRDJXH,CZRSJ,ZXRQ,PKBZ,lx)");
                builder.Append(" values (");
                builder.Append("@SYUUID,@DJXH,@NSRSBH,@NSRLX,@TDSYBH,@DH_1,@TDSYZBH,@TDMC_1,@TDSYQRNSRSBH,@TDSYQRMC,@TDXZ_DM,@TDQDFS_DM,@TDYT_DM,@HY_DM,@XZQHSZ_DM,@JDXZ_DM,@ZGSWSKFJ_DM,@TDZLDZ,@ZYTDMJ1,@TDDJ,@QZQDTDSYQZFJE,@QZTDKFCB,@CSQDSJ,@NSYWZZSJ,@YXQQ,@YXQZ,@SLR,@SLRQ,@DLRSFZJHM_1,@SLSWJG,@TBRQ,@YXBZ,@XGR_DM,@XGRQ,@DJZCLX_DM,@SJGSDQ,@LRR_DM,@LRRQ,@TDSYQRDJXH,@CZRSJ,@ZXRQ,@PKBZ,@lx)");
                // Indexes 0 to 41 follow the same order and types as in GetAddSql, with 18 to 21
                // Decimal; index 42, @lx, is the extra VarChar parameter, and the array is created
                // anew for each item.
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SYUUID", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@NSRLX", SqlDbType.VarChar, 500), new SqlParameter("@TDSYBH", SqlDbType.VarChar, 500), new SqlParameter("@DH_1", SqlDbType.VarChar, 500), new SqlParameter("@TDSYZBH", SqlDbType.VarChar, 500), new SqlParameter("@TDMC_1", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQRNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQRMC", SqlDbType.VarChar, 500), new SqlParameter("@TDXZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@TDQDFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@TDYT_DM", SqlDbType.VarChar, 500), new SqlParameter("@HY_DM", SqlDbType.VarChar, 500), new SqlParameter("@XZQHSZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@JDXZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWSKFJ_DM", SqlDbType.VarChar, 500), new SqlParameter("@TDZLDZ", SqlDbType.VarChar, 500), new SqlParameter("@ZYTDMJ1", SqlDbType.Decimal, 9), new SqlParameter("@TDDJ", SqlDbType.Decimal, 9), new SqlParameter("@QZQDTDSYQZFJE", SqlDbType.Decimal, 9), new SqlParameter("@QZTDKFCB", SqlDbType.Decimal, 9), new SqlParameter("@CSQDSJ", SqlDbType.VarChar, 500), new SqlParameter("@NSYWZZSJ", SqlDbType.VarChar, 500), new SqlParameter("@YXQQ", SqlDbType.VarChar, 500), new SqlParameter("@YXQZ", SqlDbType.VarChar, 500), new SqlParameter("@SLR", SqlDbType.VarChar, 500), new SqlParameter("@SLRQ", SqlDbType.VarChar, 500), new SqlParameter("@DLRSFZJHM_1", SqlDbType.VarChar, 500), new SqlParameter("@SLSWJG", SqlDbType.VarChar, 500), new SqlParameter("@TBRQ", SqlDbType.VarChar, 500), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500), new SqlParameter("@XGR_DM", SqlDbType.VarChar, 500), new SqlParameter("@XGRQ", SqlDbType.VarChar, 500), new SqlParameter("@DJZCLX_DM", SqlDbType.VarChar, 500), new SqlParameter("@SJGSDQ", SqlDbType.VarChar, 500), new SqlParameter("@LRR_DM", SqlDbType.VarChar, 500), new SqlParameter("@LRRQ", SqlDbType.VarChar, 500), new SqlParameter("@TDSYQRDJXH", SqlDbType.VarChar, 500), new SqlParameter("@CZRSJ", SqlDbType.VarChar, 500), new SqlParameter("@ZXRQ", SqlDbType.VarChar, 500), new SqlParameter("@PKBZ", SqlDbType.VarChar, 500), new SqlParameter("@lx", SqlDbType.VarChar, 500) };
                // Item fields fill positions 0 to 41 in the same order as the name lists, for
                // example index 4 binds tdsybh to @TDSYBH.
                parameters[0].Value = item.syuuid;
                parameters[1].Value = item.djxh;
                parameters[2].Value = item.nsrsbh;
                parameters[3].Value = item.nsrlx;
                parameters[4].Value = item.tdsybh;
                parameters[5].Value = item.dh_1;
                parameters[6].Value = item.tdsyzbh;
                parameters[7].Value = item.tdmc_1;
                parameters[8].Value = item.tdsyqrnsrsbh;
                parameters[9].Value = item.tdsyqrmc;
                parameters[10].Value = item.tdxz_dm;
                parameters[11].Value = item.tdqdfs_dm;
                parameters[12].Value = item.tdyt_dm;
                parameters[13].Value = item.hy_dm;
                parameters[14].Value = item.xzqhsz_dm;
                parameters[15].Value = item.jdxz_dm;
                parameters[16].Value = item.zgswskfj_dm;
                parameters[17].Value = item.tdzldz;
                // Indexes 18 to 21 carry the four decimal fields into their Decimal parameters.
                parameters[18].Value = item.zytdmj1;
                parameters[19].Value = item.tddj;
                parameters[20].Value = item.qzqdtdsyqzfje;
                parameters[21].Value = item.qztdkfcb;
                parameters[22].Value = item.csqdsj;
                parameters[23].Value = item.nsywzzsj;
                parameters[24].Value = item.yxqq;
                parameters[25].Value = item.yxqz;
                parameters[26].Value = item.slr;
                parameters[27].Value = item.slrq;
                parameters[28].Value = item.dlrsfzjhm_1;
                parameters[29].Value = item.slswjg;
                parameters[30].Value = item.tbrq;
                parameters[31].Value = item.yxbz;
                parameters[32].Value = item.xgr_dm;
                parameters[33].Value = item.xgrq;
                parameters[34].Value = item.djzclx_dm;
                parameters[35].Value = item.sjgsdq;
                parameters[36].Value = item.lrr_dm;
                parameters[37].Value = item.lrrq;
                parameters[38].Value = item.tdsyqrdjxh;
                parameters[39].Value = item.czrsj;
                parameters[40].Value = item.zxrq;
                parameters[41].Value = item.pkbz;
                parameters[42].Value = column;
                // Each item adds its own SQL text and parameter array, so inserts run in the same
                // order as lst.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // The table is not touched before this line; the whole list reaches
            // DbHelperSQL.ExecuteSqlTran in one call, delete first.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
