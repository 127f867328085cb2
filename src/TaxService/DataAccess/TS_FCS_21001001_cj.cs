/*
 * Reads and writes rows of table TS_FCS_21001001_cj through the shared DbHelperSQL helper, and
 * maps each row to Model.TS_FCS_21001001_cj. GetList and GetModel do the reading, and GetModel
 * turns its first row into a model with DataRowToModel. Single rows are keyed by the pair bxh and
 * lc. DeleteAddTran replaces every row of one bxh: it queues one delete, then one insert per item
 * from GetAddSql, and submits the whole list in one ExecuteSqlTran call. The class holds no state,
 * so its calls need no particular order.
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
    /// 数据访问类:TS_FCS_21001001_cj
    /// </summary>
    public class TS_FCS_21001001_cj
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_FCS_21001001_cj");
        }
        /// <summary>
        /// Builds a model from a row whose columns carry the names that GetList and GetModel
        /// select; a missing column makes the DataRow indexer throw. A null row yields a model with
        /// all fields at their defaults.
        /// </summary>
        public Model.TS_FCS_21001001_cj DataRowToModel(DataRow row)
        {
            Model.TS_FCS_21001001_cj model = new Model.TS_FCS_21001001_cj();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is empty, so NULL columns are
                // skipped and the field keeps its default. Non-empty text that is not a number
                // makes int.Parse or decimal.Parse throw: "12" becomes 12, while "12a" throws.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["czfcyz"] != null) && (row["czfcyz"].ToString() != ""))
                {
                    model.czfcyz = decimal.Parse(row["czfcyz"].ToString());
                }
                if ((row["fcyz"] != null) && (row["fcyz"].ToString() != ""))
                {
                    model.fcyz = decimal.Parse(row["fcyz"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["jsbl"] != null) && (row["jsbl"].ToString() != ""))
                {
                    model.jsbl = decimal.Parse(row["jsbl"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                // sqq and sqz are copied as text without any parsing.
                if ((row["sqq"] != null) && (row["sqq"].ToString() != ""))
                {
                    model.sqq = row["sqq"].ToString();
                }
                if ((row["sqz"] != null) && (row["sqz"].ToString() != ""))
                {
                    model.sqz = row["sqz"].ToString();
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
            }
            return model;
        }

        /// <summary>
        /// strWhere is pasted after " where " exactly as written, so it must be a complete SQL
        /// condition. An empty or whitespace-only string returns every row, and a null one throws
        /// at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,czfcyz,fcyz,jmse,jsbl,lc,sl,sqq,sqz,ybse,yjse,ynse ");
            builder.Append(" FROM TS_FCS_21001001_cj ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text paired with its parameter array, boxed as object, so
        /// DeleteAddTran can queue it without running it. The array is filled by position, so a new
        /// column needs a matching entry, in the same order, in the column list, the placeholder
        /// list, the array and the assignments.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_FCS_21001001_cj model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_FCS_21001001_cj(");
            builder.Append("bxh,czfcyz,fcyz,jmse,jsbl,lc,sl,sqq,sqz,ybse,yjse,ynse)");
            builder.Append(" values (");
            builder.Append("@bxh,@czfcyz,@fcyz,@jmse,@jsbl,@lc,@sl,@sqq,@sqz,@ybse,@yjse,@ynse)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@czfcyz", SqlDbType.Decimal, 9), new SqlParameter("@fcyz", SqlDbType.Decimal, 9), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@jsbl", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@ybse", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.czfcyz;
            parameters[2].Value = model.fcyz;
            parameters[3].Value = model.jmse;
            parameters[4].Value = model.jsbl;
            parameters[5].Value = model.lc;
            parameters[6].Value = model.sl;
            parameters[7].Value = model.sqq;
            parameters[8].Value = model.sqz;
            parameters[9].Value = model.ybse;
            parameters[10].Value = model.yjse;
            parameters[11].Value = model.ynse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the rows matching both bxh and lc. It returns true only when the helper reports
        /// a count above zero, so no matching row gives false rather than an error.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_FCS_21001001_cj ");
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
        /// Looks up the row for the pair bxh and lc. If several rows match, only the first one
        /// returned is mapped, and null means none matched.
        /// </summary>
        public Model.TS_FCS_21001001_cj GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,czfcyz,fcyz,jmse,jsbl,lc,sl,sqq,sqz,ybse,yjse,ynse from TS_FCS_21001001_cj ");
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
        /// Replaces the stored rows of bxh inBXH with the items in lst. The delete is queued first
        /// so that it cannot remove the new inserts. An empty list leaves only the delete, which
        /// clears that bxh.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_FCS_21001001_cj> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_FCS_21001001_cj ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_FCS_21001001_cj item in lst)
            {
                // Each insert uses the item's own bxh, not inBXH, so an item carrying another bxh
                // lands under that value and is untouched by the delete.
                cmdLst.Add(this.GetAddSql(item));
            }
            // Hands the ordered commands to ExecuteSqlTran in one call; what happens when a
            // command fails is up to that helper.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
