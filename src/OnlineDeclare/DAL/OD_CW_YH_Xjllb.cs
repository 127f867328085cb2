/*
 * Reads and writes rows of table OD_CW_YH_Xjllb, grouped by BXH and carrying LC, BQJE and SNJE.
 * Delete and GetList send their SQL through DbHelperSQL straight away. GetDeleteSql and GetAddSql
 * only build a pair of SQL text and SqlParameter array without running it. DeleteAddTran queues
 * those pairs, the delete first and then one insert per model, and hands the list to
 * DbHelperSQL.ExecuteSqlTran in a single call. DataRowToModel turns a row from GetList into a
 * model object.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_CW_YH_Xjllb
    {
        /// <summary>
        /// Returns true only when DbHelperSQL.ExecuteSql reports more than zero rows, so a BXH with
        /// no rows gives false rather than an exception.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_YH_Xjllb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Swaps the rows for inBXH for the rows in lst. The delete is queued ahead of the inserts,
        /// so an empty lst only clears inBXH. Each insert uses the model's own BXH rather than
        /// inBXH. A null lst throws in the foreach before DbHelperSQL is called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Xjllb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Xjllb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ". An empty or all-space string returns the
        /// whole table, and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJE,SNJE ");
            strSql.Append(" FROM OD_CW_YH_Xjllb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives back a new model with every property left at its default.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Xjllb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Xjllb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Xjllb();
            if (row != null)
            {
                // DBNull.ToString() yields "", so a database NULL leaves the property unset. For
                // example "12" sets BXH to 12, while text that is not an integer makes int.Parse
                // throw.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // decimal.Parse uses the current culture, so "1234.50" reads as 1234.50 only where
                // the dot is the decimal separator.
                if ((row["BQJE"] != null) && (row["BQJE"].ToString() != ""))
                {
                    model.BQJE = decimal.Parse(row["BQJE"].ToString());
                }
                if ((row["SNJE"] != null) && (row["SNJE"].ToString() != ""))
                {
                    model.SNJE = decimal.Parse(row["SNJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete without running it. The key is the SQL text and the
        /// value, typed as object, is the SqlParameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_YH_Xjllb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Xjllb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_CW_YH_Xjllb(");
            strSql.Append("BXH,LC,BQJE,SNJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJE,@SNJE)");
            // Each value below is placed by array index. The parameter names then bind to the
            // values clause, so index and name must stay matched.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQJE", SqlDbType.Decimal, 9), new SqlParameter("@SNJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJE;
            parameters[3].Value = model.SNJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
