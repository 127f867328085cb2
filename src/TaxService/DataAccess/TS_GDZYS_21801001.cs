/*
 * Reads and writes rows of the TS_GDZYS_21801001 table, mapping them to and from the Model type of
 * the same name. The class keeps no state between calls. GetModel queries through DbHelperSQL and
 * turns the first returned row into a model with DataRowToModel. DeleteAddTran replaces the stored
 * rows for one bxh: it queues a delete for that bxh, then one insert per model built by GetAddSql,
 * and hands the whole list to DbHelperSQL.ExecuteSqlTran in that order. The thirty column names
 * are repeated in both selects, the insert, the parameter array and the mapping, so a new column
 * must be added to every one of them.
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
    /// 数据访问类:TS_GDZYS_21801001
    /// </summary>
    public class TS_GDZYS_21801001
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to the shared helper and returns its
        /// result unchanged, so what the number means is decided by DbHelperSQL.GetMaxID.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GDZYS_21801001");
        }
        /// <summary>
        /// Builds a model from one row of the select used by GetList and GetModel. The row must
        /// carry every column read below, because the DataRow indexer throws ArgumentException for
        /// an unknown column name. A null row yields a model with every field left at its initial
        /// value.
        /// </summary>
        public Model.TS_GDZYS_21801001 DataRowToModel(DataRow row)
        {
            Model.TS_GDZYS_21801001 model = new Model.TS_GDZYS_21801001();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is the empty string, so the
                // second test is what skips NULL columns and leaves the field untouched. Numeric
                // columns are round-tripped through text: a stored 7 becomes "7" and int.Parse
                // gives 7 back, while text it cannot read throws FormatException.
                if ((row["bdh"] != null) && (row["bdh"].ToString() != ""))
                {
                    model.bdh = int.Parse(row["bdh"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                // Text columns are copied as their ToString result, so an empty string stored in
                // the database reads back as an unset field, exactly like NULL.
                if ((row["dlr"] != null) && (row["dlr"].ToString() != ""))
                {
                    model.dlr = row["dlr"].ToString();
                }
                if ((row["dlrsfzh"] != null) && (row["dlrsfzh"].ToString() != ""))
                {
                    model.dlrsfzh = row["dlrsfzh"].ToString();
                }
                if ((row["hy"] != null) && (row["hy"].ToString() != ""))
                {
                    model.hy = row["hy"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["lxfs"] != null) && (row["lxfs"].ToString() != ""))
                {
                    model.lxfs = row["lxfs"].ToString();
                }
                if ((row["lxr"] != null) && (row["lxr"].ToString() != ""))
                {
                    model.lxr = row["lxr"].ToString();
                }
                if ((row["nsrlb"] != null) && (row["nsrlb"].ToString() != ""))
                {
                    model.nsrlb = row["nsrlb"].ToString();
                }
                if ((row["nsrmc"] != null) && (row["nsrmc"].ToString() != ""))
                {
                    model.nsrmc = row["nsrmc"].ToString();
                }
                if ((row["nsrsbh"] != null) && (row["nsrsbh"].ToString() != ""))
                {
                    model.nsrsbh = row["nsrsbh"].ToString();
                }
                if ((row["pzrq"] != null) && (row["pzrq"].ToString() != ""))
                {
                    model.pzrq = row["pzrq"].ToString();
                }
                if ((row["pzzdbm"] != null) && (row["pzzdbm"].ToString() != ""))
                {
                    model.pzzdbm = row["pzzdbm"].ToString();
                }
                // decimal.Parse uses the current culture, the same one ToString formatted with, so
                // a stored 123.45 becomes "123.45" and parses back to 123.45m when both run under
                // one culture.
                if ((row["pzzdmj"] != null) && (row["pzzdmj"].ToString() != ""))
                {
                    model.pzzdmj = decimal.Parse(row["pzzdmj"].ToString());
                }
                if ((row["pzzdwh"] != null) && (row["pzzdwh"].ToString() != ""))
                {
                    model.pzzdwh = row["pzzdwh"].ToString();
                }
                if ((row["sf_xgm"] != null) && (row["sf_xgm"].ToString() != ""))
                {
                    model.sf_xgm = row["sf_xgm"].ToString();
                }
                if ((row["sfzjlx"] != null) && (row["sfzjlx"].ToString() != ""))
                {
                    model.sfzjlx = row["sfzjlx"].ToString();
                }
                if ((row["sjzdmj"] != null) && (row["sjzdmj"].ToString() != ""))
                {
                    model.sjzdmj = decimal.Parse(row["sjzdmj"].ToString());
                }
                if ((row["sljg"] != null) && (row["sljg"].ToString() != ""))
                {
                    model.sljg = row["sljg"].ToString();
                }
                if ((row["slr"] != null) && (row["slr"].ToString() != ""))
                {
                    model.slr = row["slr"].ToString();
                }
                if ((row["sqq"] != null) && (row["sqq"].ToString() != ""))
                {
                    model.sqq = row["sqq"].ToString();
                }
                if ((row["sqz"] != null) && (row["sqz"].ToString() != ""))
                {
                    model.sqz = row["sqz"].ToString();
                }
                if ((row["tbrq"] != null) && (row["tbrq"].ToString() != ""))
                {
                    model.tbrq = row["tbrq"].ToString();
                }
                if ((row["tdscjx"] != null) && (row["tdscjx"].ToString() != ""))
                {
                    model.tdscjx = row["tdscjx"].ToString();
                }
                if ((row["tdsybh"] != null) && (row["tdsybh"].ToString() != ""))
                {
                    model.tdsybh = row["tdsybh"].ToString();
                }
                if ((row["xmmc"] != null) && (row["xmmc"].ToString() != ""))
                {
                    model.xmmc = row["xmmc"].ToString();
                }
                if ((row["zclx"] != null) && (row["zclx"].ToString() != ""))
                {
                    model.zclx = row["zclx"].ToString();
                }
                if ((row["zdfs"] != null) && (row["zdfs"].ToString() != ""))
                {
                    model.zdfs = row["zdfs"].ToString();
                }
                if ((row["zdwz"] != null) && (row["zdwz"].ToString() != ""))
                {
                    model.zdwz = row["zdwz"].ToString();
                }
                if ((row["zdyt"] != null) && (row["zdyt"].ToString() != ""))
                {
                    model.zdyt = row["zdyt"].ToString();
                }
            }
            // Returns a model in every case, even for a null row or an all-NULL row, so a missing
            // record cannot be told apart here; GetModel checks the row count before mapping.
            return model;
        }

        /// <summary>
        /// An empty or whitespace-only strWhere selects every row. Otherwise the text is appended
        /// after " where " unchanged and must be a complete condition over this table's columns,
        /// such as "bxh=5". A null strWhere throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bdh,bxh,dlr,dlrsfzh,hy,lc,lxfs,lxr,nsrlb,nsrmc,nsrsbh,pzrq,pzzdbm,pzzdmj,pzzdwh,sf_xgm,sfzjlx,sjzdmj,sljg,slr,sqq,sqz,tbrq,tdscjx,tdsybh,xmmc,zclx,zdfs,zdwz,zdyt ");
            builder.Append(" FROM TS_GDZYS_21801001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text as the key and its SqlParameter array, boxed as object, as the
        /// value, which is the pair shape DeleteAddTran collects for the helper. Parameters bind by
        /// name in the VALUES list, but each Value below is set by array index. Index n must
        /// therefore stay the parameter declared in position n of the array, and inserting a column
        /// mid-array shifts every later index.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GDZYS_21801001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GDZYS_21801001(");
            builder.Append("bdh,bxh,dlr,dlrsfzh,hy,lc,lxfs,lxr,nsrlb,nsrmc,nsrsbh,pzrq,pzzdbm,pzzdmj,pzzdwh,sf_xgm,sfzjlx,sjzdmj,sljg,slr,sqq,sqz,tbrq,tdscjx,tdsybh,xmmc,zclx,zdfs,zdwz,zdyt)");
            builder.Append(" values (");
            builder.Append("@bdh,@bxh,@dlr,@dlrsfzh,@hy,@lc,@lxfs,@lxr,@nsrlb,@nsrmc,@nsrsbh,@pzrq,@pzzdbm,@pzzdmj,@pzzdwh,@sf_xgm,@sfzjlx,@sjzdmj,@sljg,@slr,@sqq,@sqz,@tbrq,@tdscjx,@tdsybh,@xmmc,@zclx,@zdfs,@zdwz,@zdyt)");
            // Thirty parameters in column order: bdh, bxh and lc as Int of size 4, pzzdmj and
            // sjzdmj as Decimal of size 9, and the rest as VarChar of size 500.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@dlr", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzh", SqlDbType.VarChar, 500), new SqlParameter("@hy", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@lxfs", SqlDbType.VarChar, 500), new SqlParameter("@lxr", SqlDbType.VarChar, 500), new SqlParameter("@nsrlb", SqlDbType.VarChar, 500), new SqlParameter("@nsrmc", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@pzrq", SqlDbType.VarChar, 500), new SqlParameter("@pzzdbm", SqlDbType.VarChar, 500), new SqlParameter("@pzzdmj", SqlDbType.Decimal, 9), new SqlParameter("@pzzdwh", SqlDbType.VarChar, 500), new SqlParameter("@sf_xgm", SqlDbType.VarChar, 500), new SqlParameter("@sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@sjzdmj", SqlDbType.Decimal, 9), new SqlParameter("@sljg", SqlDbType.VarChar, 500), new SqlParameter("@slr", SqlDbType.VarChar, 500), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@tdscjx", SqlDbType.VarChar, 500), new SqlParameter("@tdsybh", SqlDbType.VarChar, 500), new SqlParameter("@xmmc", SqlDbType.VarChar, 500), new SqlParameter("@zclx", SqlDbType.VarChar, 500), new SqlParameter("@zdfs", SqlDbType.VarChar, 500), new SqlParameter("@zdwz", SqlDbType.VarChar, 500), new SqlParameter("@zdyt", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bdh;
            parameters[1].Value = model.bxh;
            parameters[2].Value = model.dlr;
            parameters[3].Value = model.dlrsfzh;
            parameters[4].Value = model.hy;
            parameters[5].Value = model.lc;
            parameters[6].Value = model.lxfs;
            parameters[7].Value = model.lxr;
            parameters[8].Value = model.nsrlb;
            parameters[9].Value = model.nsrmc;
            parameters[10].Value = model.nsrsbh;
            parameters[11].Value = model.pzrq;
            parameters[12].Value = model.pzzdbm;
            parameters[13].Value = model.pzzdmj;
            parameters[14].Value = model.pzzdwh;
            parameters[15].Value = model.sf_xgm;
            parameters[16].Value = model.sfzjlx;
            parameters[17].Value = model.sjzdmj;
            parameters[18].Value = model.sljg;
            parameters[19].Value = model.slr;
            parameters[20].Value = model.sqq;
            parameters[21].Value = model.sqz;
            parameters[22].Value = model.tbrq;
            parameters[23].Value = model.tdscjx;
            parameters[24].Value = model.tdsybh;
            parameters[25].Value = model.xmmc;
            parameters[26].Value = model.zclx;
            parameters[27].Value = model.zdfs;
            parameters[28].Value = model.zdwz;
            parameters[29].Value = model.zdyt;
            // The SQL is not run here; it runs only when a caller passes the pair to the helper.
            // GetAddSql is private and DeleteAddTran is its one caller in this class.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Looks up by the pair bxh and lc. If several rows match, the first row of the result is
        /// used, and with no ORDER BY the database decides which row comes first. No match returns
        /// null rather than an empty model.
        /// </summary>
        public Model.TS_GDZYS_21801001 GetModel(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bdh,bxh,dlr,dlrsfzh,hy,lc,lxfs,lxr,nsrlb,nsrmc,nsrsbh,pzrq,pzzdbm,pzzdmj,pzzdwh,sf_xgm,sfzjlx,sjzdmj,sljg,slr,sqq,sqz,tbrq,tdscjx,tdsybh,xmmc,zclx,zdfs,zdwz,zdyt from TS_GDZYS_21801001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Tables[0] holds the select's result; a row count of zero means no row has this bxh
            // and lc.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces every stored row whose bxh equals inBXH with the rows in lst. Each item is
        /// inserted with its own bxh as it stands; this method does not set it to inBXH. An empty
        /// list leaves only the delete, clearing the rows for inBXH. A null list throws
        /// NullReferenceException at the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GDZYS_21801001> lst)
        {
            // The delete goes in at index 0, ahead of every insert. Run in list order, it removes
            // the old rows before the new ones exist, so rows just inserted with bxh equal to
            // inBXH are not deleted by it.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GDZYS_21801001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GDZYS_21801001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Nothing has touched the database before this line. The delete and all inserts go in
            // one call, so whether they commit or fail together is governed by ExecuteSqlTran.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
