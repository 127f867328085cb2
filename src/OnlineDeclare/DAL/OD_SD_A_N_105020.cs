/*
 * Maps rows of table OD_SD_A_N_105020 to and from Model.OD_SD_A_N_105020 objects through
 * DbHelperSQL. GetModel reads one row by BXH and LC, GetList reads a filtered DataSet, and
 * DataRowToModel turns a row from either into a model. Saving replaces whole sets: DeleteAddTran
 * gathers SQL-and-parameter pairs from GetDeleteSql and GetAddSql and passes the batch to
 * DbHelperSQL.ExecuteSqlTran in one call. The class keeps no state, so its methods can be called
 * in any order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105020
    {
        /// <summary>
        /// Only the first row of Tables[0] is used, so any further rows with the same BXH and LC
        /// are ignored. When no row matches, the method returns null rather than an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HTJE,NSTJJE,SSJEBN,SSJELJ,ZZJEBN,ZZJELJ from OD_SD_A_N_105020 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Each column is copied only when the cell is non-null and its text is non-empty.
        /// DBNull.Value.ToString() is "", so a database NULL leaves that property as the model's
        /// constructor set it. Values are parsed back from their text in the current culture; for
        /// example, a cell holding 1250.75 becomes "1250.75" and then 1250.75m. A null row gives a
        /// new model with nothing copied.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["HTJE"] != null) && (row["HTJE"].ToString() != ""))
                {
                    model.HTJE = decimal.Parse(row["HTJE"].ToString());
                }
                if ((row["NSTJJE"] != null) && (row["NSTJJE"].ToString() != ""))
                {
                    model.NSTJJE = decimal.Parse(row["NSTJJE"].ToString());
                }
                if ((row["SSJEBN"] != null) && (row["SSJEBN"].ToString() != ""))
                {
                    model.SSJEBN = decimal.Parse(row["SSJEBN"].ToString());
                }
                if ((row["SSJELJ"] != null) && (row["SSJELJ"].ToString() != ""))
                {
                    model.SSJELJ = decimal.Parse(row["SSJELJ"].ToString());
                }
                if ((row["ZZJEBN"] != null) && (row["ZZJEBN"].ToString() != ""))
                {
                    model.ZZJEBN = decimal.Parse(row["ZZJEBN"].ToString());
                }
                if ((row["ZZJELJ"] != null) && (row["ZZJELJ"].ToString() != ""))
                {
                    model.ZZJELJ = decimal.Parse(row["ZZJELJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended word for word after " where ", so it must be a complete condition
        /// such as "BXH=12". An empty or blank string returns every row, and a null one throws on
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HTJE,NSTJJE,SSJEBN,SSJELJ,ZZJEBN,ZZJELJ ");
            strSql.Append(" FROM OD_SD_A_N_105020 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The delete goes first in the batch so that it cannot remove the rows inserted after it.
        /// Each insert takes BXH from its own model rather than from inBXH. An empty list leaves
        /// only the delete, which clears the set. A null list throws in the loop before anything is
        /// sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Key is the SQL text and Value is the SqlParameter array, typed as object. The delete
        /// removes every row with this BXH, whatever its LC.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_105020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The column list, the placeholders, the parameter array and the index assignments below
        /// must stay in the same order, so a new column has to be added to all four at once.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_105020(");
            strSql.Append("BXH,LC,HTJE,NSTJJE,SSJEBN,SSJELJ,ZZJEBN,ZZJELJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HTJE,@NSTJJE,@SSJEBN,@SSJELJ,@ZZJEBN,@ZZJELJ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HTJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTJJE", SqlDbType.Decimal, 9), new SqlParameter("@SSJEBN", SqlDbType.Decimal, 9), new SqlParameter("@SSJELJ", SqlDbType.Decimal, 9), new SqlParameter("@ZZJEBN", SqlDbType.Decimal, 9), new SqlParameter("@ZZJELJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HTJE;
            parameters[3].Value = model.NSTJJE;
            parameters[4].Value = model.SSJEBN;
            parameters[5].Value = model.SSJELJ;
            parameters[6].Value = model.ZZJEBN;
            parameters[7].Value = model.ZZJELJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
