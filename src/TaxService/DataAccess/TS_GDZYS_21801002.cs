/*
 * Stores and loads rows of TS_GDZYS_21801002, keyed by bxh and lc, through the shared DbHelperSQL
 * helper, and holds no state of its own. GetModel fetches one row and maps it with DataRowToModel.
 * DeleteAddTran queues a delete for one bxh, then an insert per model from GetAddSql, and submits
 * them in a single ExecuteSqlTran call. The fifteen column names appear in both selects, the
 * insert, the parameter array and the mapping, and must agree across all of them.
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
    /// 数据访问类:TS_GDZYS_21801002
    /// </summary>
    public class TS_GDZYS_21801002
    {
        /// <summary>
        /// Hands BXH and this table's name to DbHelperSQL.GetMaxID and passes back whatever it
        /// returns.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GDZYS_21801002");
        }
        /// <summary>
        /// Most columns here are decimals, and each goes through ToString and decimal.Parse, so a
        /// stored 0.03 becomes "0.03" and parses back to 0.03m under one culture. A NULL column
        /// gives DBNull, whose ToString is empty, so that field keeps its initial value. A missing
        /// column makes the indexer throw, and a null row returns a model with no field set.
        /// </summary>
        public Model.TS_GDZYS_21801002 DataRowToModel(DataRow row)
        {
            Model.TS_GDZYS_21801002 model = new Model.TS_GDZYS_21801002();
            if (row != null)
            {
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["jmmj"] != null) && (row["jmmj"].ToString() != ""))
                {
                    model.jmmj = decimal.Parse(row["jmmj"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jsmj"] != null) && (row["jsmj"].ToString() != ""))
                {
                    model.jsmj = decimal.Parse(row["jsmj"].ToString());
                }
                if ((row["jzse"] != null) && (row["jzse"].ToString() != ""))
                {
                    model.jzse = decimal.Parse(row["jzse"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["msmj"] != null) && (row["msmj"].ToString() != ""))
                {
                    model.msmj = decimal.Parse(row["msmj"].ToString());
                }
                if ((row["msse"] != null) && (row["msse"].ToString() != ""))
                {
                    model.msse = decimal.Parse(row["msse"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["xgm_jm"] != null) && (row["xgm_jm"].ToString() != ""))
                {
                    model.xgm_jm = decimal.Parse(row["xgm_jm"].ToString());
                }
                if ((row["yjse"] != null) && (row["yjse"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
            }
            // Returns a model in every case, including a null row, so an absent record has to be
            // detected before mapping, as GetModel does.
            return model;
        }

        /// <summary>
        /// An empty or whitespace strWhere returns the whole table. Otherwise the text is appended
        /// after " where " as a condition over these columns. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ynse,bxh,jmmj,jmse,jmxzdm,jsmj,jzse,lc,msmj,msse,sl,xgm_jm,yjse,zspm,zszm ");
            builder.Append(" FROM TS_GDZYS_21801002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert and its parameters without running it; the pair's key is the SQL text
        /// and its value the SqlParameter array. Values are assigned by array index, so index 0 is
        /// ynse, 1 bxh, 7 lc and 14 zszm, matching the array literal. Moving an entry in the array
        /// without renumbering the assignments sends a value under the wrong name and type.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GDZYS_21801002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GDZYS_21801002(");
            builder.Append("ynse,bxh,jmmj,jmse,jmxzdm,jsmj,jzse,lc,msmj,msse,sl,xgm_jm,yjse,zspm,zszm)");
            builder.Append(" values (");
            builder.Append("@ynse,@bxh,@jmmj,@jmse,@jmxzdm,@jsmj,@jzse,@lc,@msmj,@msse,@sl,@xgm_jm,@yjse,@zspm,@zszm)");
            // Ten Decimal parameters of size 9, two Int of size 4 (bxh and lc) and three VarChar
            // of size 500 (jmxzdm, zspm, zszm).
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@jmmj", SqlDbType.Decimal, 9), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jsmj", SqlDbType.Decimal, 9), new SqlParameter("@jzse", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@msmj", SqlDbType.Decimal, 9), new SqlParameter("@msse", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@xgm_jm", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.ynse;
            parameters[1].Value = model.bxh;
            parameters[2].Value = model.jmmj;
            parameters[3].Value = model.jmse;
            parameters[4].Value = model.jmxzdm;
            parameters[5].Value = model.jsmj;
            parameters[6].Value = model.jzse;
            parameters[7].Value = model.lc;
            parameters[8].Value = model.msmj;
            parameters[9].Value = model.msse;
            parameters[10].Value = model.sl;
            parameters[11].Value = model.xgm_jm;
            parameters[12].Value = model.yjse;
            parameters[13].Value = model.zspm;
            parameters[14].Value = model.zszm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns the first row matching both bxh and lc, or null when none match. With no ORDER
        /// BY, the database decides which of several matches comes first.
        /// </summary>
        public Model.TS_GDZYS_21801002 GetModel(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ynse,bxh,jmmj,jmse,jmxzdm,jsmj,jzse,lc,msmj,msse,sl,xgm_jm,yjse,zspm,zszm from TS_GDZYS_21801002 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the rows stored under inBXH with lst. The delete is queued first so that, run
        /// in order, it cannot remove the rows inserted after it. Each item is inserted with its
        /// own bxh, which is not forced to inBXH. An empty list only deletes, and a null list
        /// throws at the foreach before anything reaches the database.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GDZYS_21801002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GDZYS_21801002 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GDZYS_21801002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The whole ordered list goes to ExecuteSqlTran in one call; no statement runs before
            // this line.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
