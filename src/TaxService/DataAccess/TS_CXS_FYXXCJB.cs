/*
 * Moves rows of the TS_CXS_FYXXCJB table between the database and Model.TS_CXS_FYXXCJB objects
 * through the static DbHelperSQL helper. Reads go through GetList, which hands back the raw
 * DataSet for an optional condition, or through GetModel, which fetches one row by fyxxuuid and
 * converts it with DataRowToModel. Delete removes rows by that same fyxxuuid. DeleteAddTran
 * collects SQL text and parameter pairs, first a delete on a caller-chosen column and then one
 * insert per model built by GetAddSql, and passes the whole list to DbHelperSQL.ExecuteSqlTran in
 * that order. The class keeps no fields, so every call stands on its own.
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
    /// 数据访问类:TS_CXS_FYXXCJB
    /// </summary>
    public class TS_CXS_FYXXCJB
    {
        /// <summary>
        /// Copies the row's 39 columns into a new model, one field per column, all as strings
        /// except jzmj. The row's table must hold every column named here, because indexing a
        /// DataRow by a name it lacks throws; GetList and GetModel select exactly this set, so
        /// their rows qualify.
        /// </summary>
        public Model.TS_CXS_FYXXCJB DataRowToModel(DataRow row)
        {
            Model.TS_CXS_FYXXCJB model = new Model.TS_CXS_FYXXCJB();
            // A null row is not an error: the method returns the new model with no field set, so a
            // caller cannot tell a null row from an empty one by the result alone.
            if (row != null)
            {
                // A database NULL arrives here as DBNull.Value, not null, so this test passes and
                // DBNull's ToString gives an empty string; for the text columns a NULL therefore
                // ends up as "" in the model, not as null.
                if (row["cjpkbz"] != null)
                {
                    model.cjpkbz = row["cjpkbz"].ToString();
                }
                if (row["csqdsj"] != null)
                {
                    model.csqdsj = row["csqdsj"].ToString();
                }
                if (row["czpkbz"] != null)
                {
                    model.czpkbz = row["czpkbz"].ToString();
                }
                if (row["czrsj"] != null)
                {
                    model.czrsj = row["czrsj"].ToString();
                }
                if (row["djxh"] != null)
                {
                    model.djxh = row["djxh"].ToString();
                }
                if (row["dlr"] != null)
                {
                    model.dlr = row["dlr"].ToString();
                }
                if (row["dlrsfzjhm1"] != null)
                {
                    model.dlrsfzjhm1 = row["dlrsfzjhm1"].ToString();
                }
                if (row["dwlsgx_dm"] != null)
                {
                    model.dwlsgx_dm = row["dwlsgx_dm"].ToString();
                }
                if (row["fcmc"] != null)
                {
                    model.fcmc = row["fcmc"].ToString();
                }
                if (row["fcsnsrlx"] != null)
                {
                    model.fcsnsrlx = row["fcsnsrlx"].ToString();
                }
                if (row["fcyt_dm"] != null)
                {
                    model.fcyt_dm = row["fcyt_dm"].ToString();
                }
                if (row["fwcqzsh"] != null)
                {
                    model.fwcqzsh = row["fwcqzsh"].ToString();
                }
                if (row["fwzldz"] != null)
                {
                    model.fwzldz = row["fwzldz"].ToString();
                }
                if (row["fybh"] != null)
                {
                    model.fybh = row["fybh"].ToString();
                }
                if (row["fyxxuuid"] != null)
                {
                    model.fyxxuuid = row["fyxxuuid"].ToString();
                }
                if (row["hy_dm"] != null)
                {
                    model.hy_dm = row["hy_dm"].ToString();
                }
                if (row["jdxz_dm"] != null)
                {
                    model.jdxz_dm = row["jdxz_dm"].ToString();
                }
                // jzmj is the only numeric column, and the extra empty-string test is what keeps a
                // NULL, which prints as "", away from decimal.Parse; the field then keeps whatever
                // the new model started with. A stored 85.5 prints and parses back to 85.5 because
                // ToString and Parse both use the current culture, while non-numeric text throws
                // FormatException and the whole conversion stops.
                if ((row["jzmj"] != null) && (row["jzmj"].ToString() != ""))
                {
                    model.jzmj = decimal.Parse(row["jzmj"].ToString());
                }
                if (row["lrr_dm"] != null)
                {
                    model.lrr_dm = row["lrr_dm"].ToString();
                }
                if (row["lrrq"] != null)
                {
                    model.lrrq = row["lrrq"].ToString();
                }
                if (row["nsrlx"] != null)
                {
                    model.nsrlx = row["nsrlx"].ToString();
                }
                if (row["nsywzzsj"] != null)
                {
                    model.nsywzzsj = row["nsywzzsj"].ToString();
                }
                if (row["qsrnsrmc"] != null)
                {
                    model.qsrnsrmc = row["qsrnsrmc"].ToString();
                }
                if (row["qsrnsrsbh"] != null)
                {
                    model.qsrnsrsbh = row["qsrnsrsbh"].ToString();
                }
                if (row["sjgsdq"] != null)
                {
                    model.sjgsdq = row["sjgsdq"].ToString();
                }
                if (row["slr"] != null)
                {
                    model.slr = row["slr"].ToString();
                }
                if (row["slrq"] != null)
                {
                    model.slrq = row["slrq"].ToString();
                }
                if (row["slswjg_dm"] != null)
                {
                    model.slswjg_dm = row["slswjg_dm"].ToString();
                }
                if (row["tbr"] != null)
                {
                    model.tbr = row["tbr"].ToString();
                }
                if (row["tbrq_1"] != null)
                {
                    model.tbrq_1 = row["tbrq_1"].ToString();
                }
                if (row["tdsybh"] != null)
                {
                    model.tdsybh = row["tdsybh"].ToString();
                }
                if (row["xgr_dm"] != null)
                {
                    model.xgr_dm = row["xgr_dm"].ToString();
                }
                if (row["xgrq"] != null)
                {
                    model.xgrq = row["xgrq"].ToString();
                }
                if (row["xzqhsz_dm"] != null)
                {
                    model.xzqhsz_dm = row["xzqhsz_dm"].ToString();
                }
                if (row["yxbz"] != null)
                {
                    model.yxbz = row["yxbz"].ToString();
                }
                if (row["yxqq"] != null)
                {
                    model.yxqq = row["yxqq"].ToString();
                }
                if (row["yxqz"] != null)
                {
                    model.yxqz = row["yxqz"].ToString();
                }
                if (row["zgswskfj_dm"] != null)
                {
                    model.zgswskfj_dm = row["zgswskfj_dm"].ToString();
                }
                if (row["lx"] != null)
                {
                    model.lx = row["lx"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns whatever DbHelperSQL.Query gives for the fixed 39-column list. When strWhere has
        /// any non-whitespace character it is placed after " where " as written; a blank or
        /// whitespace-only string returns every row, and a null strWhere throws on Trim. No
        /// parameters are passed, so any values must already be part of the condition text.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select cjpkbz,csqdsj,czpkbz,czrsj,djxh,dlr,dlrsfzjhm1,dwlsgx_dm,fcmc,fcsnsrlx,fcyt_dm,fwcqzsh,fwzldz,fybh,fyxxuuid,hy_dm,jdxz_dm,jzmj,lrr_dm,lrrq,nsrlx,nsywzzsj,qsrnsrmc,qsrnsrsbh,sjgsdq,slr,slrq,slswjg_dm,tbr,tbrq_1,tdsybh,xgr_dm,xgrq,xzqhsz_dm,yxbz,yxqq,yxqz,zgswskfj_dm,lx ");
            builder.Append(" FROM TS_CXS_FYXXCJB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert without running it and returns it as a pair of SQL text and the
        /// SqlParameter array boxed as object, the shape DeleteAddTran collects for
        /// DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CXS_FYXXCJB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_FYXXCJB(");
            builder.Append("cjpkbz,csqdsj,czpkbz,czrsj,djxh,dlr,dlrsfzjhm1,dwlsgx_dm,fcmc,fcsnsrlx,fcyt_dm,fwcqzsh,fwzldz,fybh,fyxxuuid,hy_dm,jdxz_dm,jzmj,lrr_dm,lrrq,nsrlx,nsywzzsj,qsrnsrmc,qsrnsrsbh,sjgsdq,slr,slrq,slswjg_dm,tbr,tbrq_1,tdsybh,xgr_dm,xgrq,xzqhsz_dm,yxbz,yxqq,yxqz,zgswskfj_dm,lx)");
            builder.Append(" values (");
            builder.Append("@cjpkbz,@csqdsj,@czpkbz,@czrsj,@djxh,@dlr,@dlrsfzjhm1,@dwlsgx_dm,@fcmc,@fcsnsrlx,@fcyt_dm,@fwcqzsh,@fwzldz,@fybh,@fyxxuuid,@hy_dm,@jdxz_dm,@jzmj,@lrr_dm,@lrrq,@nsrlx,@nsywzzsj,@qsrnsrmc,@qsrnsrsbh,@sjgsdq,@slr,@slrq,@slswjg_dm,@tbr,@tbrq_1,@tdsybh,@xgr_dm,@xgrq,@xzqhsz_dm,@yxbz,@yxqq,@yxqz,@zgswskfj_dm,@lx)");
            // The assignments below fill this array by index, so it must keep the same order as
            // the column list and the value list above; @jzmj at index 17 is the only Decimal, and
            // every other parameter is VarChar sized 500.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@cjpkbz", SqlDbType.VarChar, 500), new SqlParameter("@csqdsj", SqlDbType.VarChar, 500), new SqlParameter("@czpkbz", SqlDbType.VarChar, 500), new SqlParameter("@czrsj", SqlDbType.VarChar, 500), new SqlParameter("@djxh", SqlDbType.VarChar, 500), new SqlParameter("@dlr", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzjhm1", SqlDbType.VarChar, 500), new SqlParameter("@dwlsgx_dm", SqlDbType.VarChar, 500), new SqlParameter("@fcmc", SqlDbType.VarChar, 500), new SqlParameter("@fcsnsrlx", SqlDbType.VarChar, 500), new SqlParameter("@fcyt_dm", SqlDbType.VarChar, 500), new SqlParameter("@fwcqzsh", SqlDbType.VarChar, 500), new SqlParameter("@fwzldz", SqlDbType.VarChar, 500), new SqlParameter("@fybh", SqlDbType.VarChar, 500), new SqlParameter("@fyxxuuid", SqlDbType.VarChar, 500), new SqlParameter("@hy_dm", SqlDbType.VarChar, 500), new SqlParameter("@jdxz_dm", SqlDbType.VarChar, 500), new SqlParameter("@jzmj", SqlDbType.Decimal, 9), new SqlParameter("@lrr_dm", SqlDbType.VarChar, 500), new SqlParameter("@lrrq", SqlDbType.VarChar, 500), new SqlParameter("@nsrlx", SqlDbType.VarChar, 500), new SqlParameter("@nsywzzsj", SqlDbType.VarChar, 500), new SqlParameter("@qsrnsrmc", SqlDbType.VarChar, 500), new SqlParameter("@qsrnsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@sjgsdq", SqlDbType.VarChar, 500), new SqlParameter("@slr", SqlDbType.VarChar, 500), new SqlParameter("@slrq", SqlDbType.VarChar, 500), new SqlParameter("@slswjg_dm", SqlDbType.VarChar, 500), new SqlParameter("@tbr", SqlDbType.VarChar, 500), new SqlParameter("@tbrq_1", SqlDbType.VarChar, 500), new SqlParameter("@tdsybh", SqlDbType.VarChar, 500), new SqlParameter("@xgr_dm", SqlDbType.VarChar, 500), new SqlParameter("@xgrq", SqlDbType.VarChar, 500), new SqlParameter("@xzqhsz_dm", SqlDbType.VarChar, 500), new SqlParameter("@yxbz", SqlDbType.VarChar, 500), new SqlParameter("@yxqq", SqlDbType.VarChar, 500), new SqlParameter("@yxqz", SqlDbType.VarChar, 500), new SqlParameter("@zgswskfj_dm", SqlDbType.VarChar, 500), new SqlParameter("@lx", SqlDbType.VarChar, 500) };
            // Index i here matches the i-th name in both lists, for example index 14 binds
            // fyxxuuid to @fyxxuuid and index 38 binds lx to @lx.
            parameters[0].Value = model.cjpkbz;
            parameters[1].Value = model.csqdsj;
            parameters[2].Value = model.czpkbz;
            parameters[3].Value = model.czrsj;
            parameters[4].Value = model.djxh;
            parameters[5].Value = model.dlr;
            parameters[6].Value = model.dlrsfzjhm1;
            parameters[7].Value = model.dwlsgx_dm;
            parameters[8].Value = model.fcmc;
            parameters[9].Value = model.fcsnsrlx;
            parameters[10].Value = model.fcyt_dm;
            parameters[11].Value = model.fwcqzsh;
            parameters[12].Value = model.fwzldz;
            parameters[13].Value = model.fybh;
            parameters[14].Value = model.fyxxuuid;
            parameters[15].Value = model.hy_dm;
            parameters[16].Value = model.jdxz_dm;
            parameters[17].Value = model.jzmj;
            parameters[18].Value = model.lrr_dm;
            parameters[19].Value = model.lrrq;
            parameters[20].Value = model.nsrlx;
            parameters[21].Value = model.nsywzzsj;
            parameters[22].Value = model.qsrnsrmc;
            parameters[23].Value = model.qsrnsrsbh;
            parameters[24].Value = model.sjgsdq;
            parameters[25].Value = model.slr;
            parameters[26].Value = model.slrq;
            parameters[27].Value = model.slswjg_dm;
            parameters[28].Value = model.tbr;
            parameters[29].Value = model.tbrq_1;
            parameters[30].Value = model.tdsybh;
            parameters[31].Value = model.xgr_dm;
            parameters[32].Value = model.xgrq;
            parameters[33].Value = model.xzqhsz_dm;
            parameters[34].Value = model.yxbz;
            parameters[35].Value = model.yxqq;
            parameters[36].Value = model.yxqz;
            parameters[37].Value = model.zgswskfj_dm;
            parameters[38].Value = model.lx;
            // The array is created anew on every call, so each queued insert owns its own
            // parameter objects and no two commands in a list share one.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes by fyxxuuid and returns true only when DbHelperSQL.ExecuteSql reports a positive
        /// count, so a value that matches no row gives false.
        /// </summary>
        public bool Delete(string fyxxuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_FYXXCJB ");
            builder.Append(" where fyxxuuid=@fyxxuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@fyxxuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = fyxxuuid;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up by fyxxuuid and converts the first row returned; if several rows share the
        /// value the rest are ignored, and if none match the result is null, unlike DataRowToModel,
        /// which never returns null.
        /// </summary>
        public Model.TS_CXS_FYXXCJB GetModel(string fyxxuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select cjpkbz,csqdsj,czpkbz,czrsj,djxh,dlr,dlrsfzjhm1,dwlsgx_dm,fcmc,fcsnsrlx,fcyt_dm,fwcqzsh,fwzldz,fybh,fyxxuuid,hy_dm,jdxz_dm,jzmj,lrr_dm,lrrq,nsrlx,nsywzzsj,qsrnsrmc,qsrnsrsbh,sjgsdq,slr,slrq,slswjg_dm,tbr,tbrq_1,tdsybh,xgr_dm,xgrq,xzqhsz_dm,yxbz,yxqq,yxqz,zgswskfj_dm,lx from TS_CXS_FYXXCJB ");
            builder.Append(" where fyxxuuid=@fyxxuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@fyxxuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = fyxxuuid;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>replaces the rows whose column (fyxxuuid or djxh, as the callers name it) holds the value by lst</summary>
        public void DeleteAddTran(string value, string column, List<Model.TS_CXS_FYXXCJB> lst)
        {
            // The commands run in list order, so the delete is queued first and every insert after
            // it; with an empty lst the list holds only the delete, which just removes the
            // matching rows.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The bare braces keep this builder and parameter array local to the delete
                // command.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CXS_FYXXCJB ");
                builder.Append(" where " + column + "=@value ");
                // Whichever column is named, the value is bound through @value as VarChar of size
                // 500.
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@value", SqlDbType.VarChar, 500) };
                parameters[0].Value = value;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CXS_FYXXCJB item in lst)
            {
                // Each model becomes its own insert from GetAddSql, added in the same order as
                // lst.
                cmdLst.Add(this.GetAddSql(item));
            }
            // The table is not touched before this line; the whole list reaches
            // DbHelperSQL.ExecuteSqlTran in one call, delete first.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
