/*
 * Handles table TS_CW_QYKJZD_MH_Lrb, with columns BNLJ, BXH, LC and SNLJ, for
 * Model.TS_CW_QYKJZD_MH_Lrb, with DbHelperSQL doing the database calls. GetList returns the
 * selected rows, and DataRowToModel turns a single row into a model. DeleteAddTran rewrites the
 * rows for a BXH value. It first queues a delete on that value, then an insert per model from
 * GetAddSql, and sends the list through DbHelperSQL.ExecuteSqlTran together.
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
    /// 数据访问类:TS_CW_QYKJZD_MH_Lrb
    /// </summary>
    public class TS_CW_QYKJZD_MH_Lrb
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID's answer for column BXH of this table without change.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_QYKJZD_MH_Lrb");
        }
        /// <summary>
        /// With a null row, the model comes back with default values. Cells reading as "", DBNull
        /// among them, are not copied.
        /// </summary>
        public Model.TS_CW_QYKJZD_MH_Lrb DataRowToModel(DataRow row)
        {
            Model.TS_CW_QYKJZD_MH_Lrb model = new Model.TS_CW_QYKJZD_MH_Lrb();
            if (row != null)
            {
                // BNLJ and SNLJ are parsed using the current culture's number format.
                if ((row["BNLJ"] != null) && (row["BNLJ"].ToString() != ""))
                {
                    model.BNLJ = decimal.Parse(row["BNLJ"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // Non-integer BXH text makes int.Parse throw, and it is not handled here.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["SNLJ"] != null) && (row["SNLJ"].ToString() != ""))
                {
                    model.SNLJ = decimal.Parse(row["SNLJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is placed after " where " as written. For example, "LC between 1 and 5" gives
        /// "select BNLJ,BXH,LC,SNLJ  FROM TS_CW_QYKJZD_MH_Lrb  where LC between 1 and 5". Blank
        /// text means no filter, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNLJ,BXH,LC,SNLJ ");
            builder.Append(" FROM TS_CW_QYKJZD_MH_Lrb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Gives the insert statement (Key) with its SqlParameter[] (Value) for one model.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_QYKJZD_MH_Lrb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_QYKJZD_MH_Lrb(");
            builder.Append("BNLJ,BXH,LC,SNLJ)");
            builder.Append(" values (");
            builder.Append("@BNLJ,@BXH,@LC,@SNLJ)");
            // Names connect each parameter to its placeholder. BNLJ and SNLJ are typed Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNLJ", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SNLJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BNLJ;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.LC;
            parameters[3].Value = model.SNLJ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_QYKJZD_MH_Lrb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // Placing the delete ahead of every insert keeps it from wiping out the new rows.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_QYKJZD_MH_Lrb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An item's BXH is inserted unchanged, even if it differs from inBXH. An empty lst
            // sends just the delete, and a null lst throws before anything runs.
            foreach (Model.TS_CW_QYKJZD_MH_Lrb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // For example, inBXH 2 with three models sends four commands, the delete first and
            // then the inserts in lst order.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
