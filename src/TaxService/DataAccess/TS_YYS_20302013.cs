/*
 * Reads and rewrites rows of the SQL Server table TS_YYS_20302013, which has six columns: four
 * decimals plus the integers bxh and lc that together pick one row. DbHelperSQL runs every
 * statement. GetModel and GetList query the table, with GetModel mapping its first row through
 * DataRowToModel. DeleteAddTran queues a delete for one bxh and an insert per item from GetAddSql,
 * then submits them in one ExecuteSqlTran call. The class has no fields, so calls are independent.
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
    /// 数据访问类:TS_YYS_20302013
    /// </summary>
    public class TS_YYS_20302013
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID for column BXH of this table as is; the rule for the number
        /// lives in that helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302013");
        }
        /// <summary>
        /// All six columns must be present in the row, as the DataRow indexer throws on an unknown
        /// name. A null row yields a default model, not null, and DBNull values read as empty text
        /// and are skipped. For example, a bnlj of 300 parses to 300m, while bxh and lc go through
        /// int.Parse and throw on non-integer text.
        /// </summary>
        public Model.TS_YYS_20302013 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302013 model = new Model.TS_YYS_20302013();
            if (row != null)
            {
                if ((row["bjs"] != null) && (row["bjs"].ToString() != ""))
                {
                    model.bjs = decimal.Parse(row["bjs"].ToString());
                }
                if ((row["bnlj"] != null) && (row["bnlj"].ToString() != ""))
                {
                    model.bnlj = decimal.Parse(row["bnlj"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sntq"] != null) && (row["sntq"].ToString() != ""))
                {
                    model.sntq = decimal.Parse(row["sntq"].ToString());
                }
                if ((row["sntqlj"] != null) && (row["sntqlj"].ToString() != ""))
                {
                    model.sntqlj = decimal.Parse(row["sntqlj"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The condition is raw SQL joined after where; blank text selects every row and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bjs,bnlj,bxh,lc,sntq,sntqlj ");
            builder.Append(" FROM TS_YYS_20302013 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Packs the insert text and parameters into one pair, boxed as object, for DeleteAddTran's
        /// list.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302013 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302013(");
            builder.Append("bjs,bnlj,bxh,lc,sntq,sntqlj)");
            builder.Append(" values (");
            builder.Append("@bjs,@bnlj,@bxh,@lc,@sntq,@sntqlj)");
            // Indices 2 and 3 are @bxh and @lc here; the assignments below follow this order, so a
            // column change touches text, array and indices.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bjs", SqlDbType.Decimal, 9), new SqlParameter("@bnlj", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sntq", SqlDbType.Decimal, 9), new SqlParameter("@sntqlj", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bjs;
            parameters[1].Value = model.bnlj;
            parameters[2].Value = model.bxh;
            parameters[3].Value = model.lc;
            parameters[4].Value = model.sntq;
            parameters[5].Value = model.sntqlj;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// True when ExecuteSql reports at least one removed row for this bxh and lc, otherwise
        /// false.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302013 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Null when nothing matches; otherwise the first returned row alone is mapped.
        /// </summary>
        public Model.TS_YYS_20302013 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bjs,bnlj,bxh,lc,sntq,sntqlj from TS_YYS_20302013 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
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
        /// Placing the bxh-only delete first means that, in list order, every row for inBXH is
        /// cleared before the items are inserted. An empty lst only deletes, and each item keeps
        /// its own bxh, which is not checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302013> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302013 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302013 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
