/*
 * Maps rows of table TS_WHSYJSF_22601001 to and from Model.TS_WHSYJSF_22601001 through the shared
 * DbHelperSQL helper. Reads come from GetList with a caller-supplied filter, or from GetModel by
 * the bxh and lc pair, which turns its first row into a model with DataRowToModel. Writes go
 * through Delete for one bxh/lc row, or through DeleteAddTran, which queues a delete for a whole
 * bxh and then one GetAddSql insert per model. The class holds no state between calls.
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
    /// 数据访问类:TS_WHSYJSF_22601001
    /// </summary>
    public class TS_WHSYJSF_22601001
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns
        /// that helper's result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_WHSYJSF_22601001");
        }
        /// <summary>
        /// The row must carry all nine columns by name, because the DataRow indexer throws for a
        /// column it does not have; a null row gives a model with only default values.
        /// </summary>
        public Model.TS_WHSYJSF_22601001 DataRowToModel(DataRow row)
        {
            Model.TS_WHSYJSF_22601001 model = new Model.TS_WHSYJSF_22601001();
            if (row != null)
            {
                // A DBNull cell becomes an empty string through ToString, so null cells are
                // skipped and the field keeps its default; for example, a DBNull jmse leaves
                // model.jmse untouched.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    // Each decimal is turned into text and parsed back with the current culture,
                    // so a cell holding 12.50 becomes "12.50" and then 12.50m; int.Parse likewise
                    // throws on text that is not a whole number.
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["jsyj"] != null) && (row["jsyj"].ToString() != ""))
                {
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["ybse"] != null) && (row["ybse"].ToString() != ""))
                {
                    model.ybse = decimal.Parse(row["ybse"].ToString());
                }
                if ((row["yjse"] != null) && (row["yjse"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                // An empty zspm is skipped just like DBNull, so the model cannot tell empty text
                // from a missing value.
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ", so it must be a complete SQL condition;
        /// empty or all-space text returns every row, and a null argument throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,jmse,jsyj,lc,sl,ybse,yjse,ynse,zspm ");
            builder.Append(" FROM TS_WHSYJSF_22601001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The key is the insert text and the value is the SqlParameter array typed as object,
        /// which is the pair shape DeleteAddTran collects for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_WHSYJSF_22601001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_WHSYJSF_22601001(");
            builder.Append("bxh,jmse,jsyj,lc,sl,ybse,yjse,ynse,zspm)");
            builder.Append(" values (");
            builder.Append("@bxh,@jmse,@jsyj,@lc,@sl,@ybse,@yjse,@ynse,@zspm)");
            // Array order fixes the indexes used below, so any new column needs its name,
            // placeholder, parameter and assignment added together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@jsyj", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@ybse", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@zspm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.jmse;
            parameters[2].Value = model.jsyj;
            parameters[3].Value = model.lc;
            parameters[4].Value = model.sl;
            parameters[5].Value = model.ybse;
            parameters[6].Value = model.yjse;
            parameters[7].Value = model.ynse;
            parameters[8].Value = model.zspm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_WHSYJSF_22601001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // A bxh/lc pair with no matching row makes ExecuteSql return zero, which gives false
            // rather than an exception.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_WHSYJSF_22601001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,jmse,jsyj,lc,sl,ybse,yjse,ynse,zspm from TS_WHSYJSF_22601001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is mapped, and null is returned when nothing matches, so callers
            // must check for null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Each insert uses the model's own bxh, and this method never copies inBXH onto the items.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_WHSYJSF_22601001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_WHSYJSF_22601001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_WHSYJSF_22601001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
