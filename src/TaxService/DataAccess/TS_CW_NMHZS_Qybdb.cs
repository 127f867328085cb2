/*
 * Handles TS_CW_NMHZS_Qybdb, a table of BXH and LC integers plus six decimal columns. Queries run
 * through GetList, whose fixed column list must stay in step with the names DataRowToModel reads,
 * since a column absent from the result makes the DataRow indexer throw. DeleteAddTran rewrites
 * one BXH group by queuing a delete and then an insert per model from GetAddSql, and only then
 * calls DbHelperSQL.ExecuteSqlTran once with the whole queue.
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
    /// 数据访问类:TS_CW_NMHZS_Qybdb
    /// </summary>
    public class TS_CW_NMHZS_Qybdb
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_NMHZS_Qybdb");
        }
        /// <summary>
        /// Every column goes through the same guard: DBNull and empty values are skipped, anything
        /// else is parsed, as int for BXH and LC and as decimal for the rest.
        /// </summary>
        public Model.TS_CW_NMHZS_Qybdb DataRowToModel(DataRow row)
        {
            Model.TS_CW_NMHZS_Qybdb model = new Model.TS_CW_NMHZS_Qybdb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["GJ"] != null) && (row["GJ"].ToString() != ""))
                {
                    // Example: a GJ of 2500.00 is read as the string "2500.00" and parsed back to
                    // 2500.00; text that is not a number throws instead of being skipped.
                    model.GJ = decimal.Parse(row["GJ"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["WFPYY"] != null) && (row["WFPYY"].ToString() != ""))
                {
                    model.WFPYY = decimal.Parse(row["WFPYY"].ToString());
                }
                if ((row["YYGJ"] != null) && (row["YYGJ"].ToString() != ""))
                {
                    model.YYGJ = decimal.Parse(row["YYGJ"].ToString());
                }
                if ((row["ZBGJ"] != null) && (row["ZBGJ"].ToString() != ""))
                {
                    model.ZBGJ = decimal.Parse(row["ZBGJ"].ToString());
                }
                if ((row["ZXJJ"] != null) && (row["ZXJJ"].ToString() != ""))
                {
                    model.ZXJJ = decimal.Parse(row["ZXJJ"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,GJ,HJ,LC,WFPYY,YYGJ,ZBGJ,ZXJJ ");
            builder.Append(" FROM TS_CW_NMHZS_Qybdb ");
            if (strWhere.Trim() != "")
            {
                // strWhere becomes the where clause exactly as written, so it must be valid SQL
                // over this table's column names.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_NMHZS_Qybdb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_NMHZS_Qybdb(");
            builder.Append("BXH,GJ,HJ,LC,WFPYY,YYGJ,ZBGJ,ZXJJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@GJ,@HJ,@LC,@WFPYY,@YYGJ,@ZBGJ,@ZXJJ)");
            // The eight parameters line up one-to-one with the insert's column list, and
            // parameters[i] below fills the i-th of them.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GJ", SqlDbType.Decimal, 9), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@WFPYY", SqlDbType.Decimal, 9), new SqlParameter("@YYGJ", SqlDbType.Decimal, 9), new SqlParameter("@ZBGJ", SqlDbType.Decimal, 9), new SqlParameter("@ZXJJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.GJ;
            parameters[2].Value = model.HJ;
            parameters[3].Value = model.LC;
            parameters[4].Value = model.WFPYY;
            parameters[5].Value = model.YYGJ;
            parameters[6].Value = model.ZBGJ;
            parameters[7].Value = model.ZXJJ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The delete targets every row with BXH equal to inBXH and is placed before the inserts;
        /// the models' own BXH values go into the inserts unchanged, so callers set them to inBXH
        /// for a straight replacement. A null lst throws before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_NMHZS_Qybdb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_NMHZS_Qybdb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_NMHZS_Qybdb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
