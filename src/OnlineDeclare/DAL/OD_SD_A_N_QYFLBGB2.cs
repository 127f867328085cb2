/*
 * Gives data access to the OD_SD_A_N_QYFLBGB2 table, whose rows are grouped by BXH and told apart
 * by LC, through DbHelperSQL. Reads return either a DataSet or, through DataRowToModel, a single
 * model. Writes either delete a BXH group directly or go through DeleteAddTran, which combines the
 * pair from GetDeleteSql with one GetAddSql pair per model into a single list for ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_QYFLBGB2
    {
        /// <summary>
        /// Removes all rows of the BXH group. Returns false when ExecuteSql returns zero, for
        /// example when the group is already empty.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYFLBGB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns the model for the BXH and LC pair, built from the first matching row, or null if
        /// there is none.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BFLQYGDMC,BFLQYGDSSZGSWJG,CGBL,FLQYNSSBH,GQGYJZ,GQYJSJC from OD_SD_A_N_QYFLBGB2 ");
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
        /// Swaps the stored rows of inBXH for the models in lst. The delete is first in the list
        /// and each model adds one insert after it. An empty lst just clears the group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The caller's strWhere text becomes the where clause as is. A blank filter returns every
        /// row, and a null filter throws before any query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BFLQYGDMC,BFLQYGDSSZGSWJG,CGBL,FLQYNSSBH,GQGYJZ,GQYJSJC ");
            strSql.Append(" FROM OD_SD_A_N_QYFLBGB2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Fills a model from one row, leaving defaults when the row is null. Every listed column
        /// must exist in the row's table.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2();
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
                // BFLQYGDMC is checked only against null, so a database NULL is stored as an empty
                // string. The other text columns also require a non-empty value, so for them a
                // NULL leaves the model at its default.
                if (row["BFLQYGDMC"] != null)
                {
                    model.BFLQYGDMC = row["BFLQYGDMC"].ToString();
                }
                if ((row["BFLQYGDSSZGSWJG"] != null) && (row["BFLQYGDSSZGSWJG"].ToString() != ""))
                {
                    model.BFLQYGDSSZGSWJG = row["BFLQYGDSSZGSWJG"].ToString();
                }
                // CGBL, GQGYJZ and GQYJSJC are parsed as decimal only when their text is
                // non-empty. A NULL CGBL therefore keeps the model's default, while 0.35
                // round-trips through "0.35".
                if ((row["CGBL"] != null) && (row["CGBL"].ToString() != ""))
                {
                    model.CGBL = decimal.Parse(row["CGBL"].ToString());
                }
                if ((row["FLQYNSSBH"] != null) && (row["FLQYNSSBH"].ToString() != ""))
                {
                    model.FLQYNSSBH = row["FLQYNSSBH"].ToString();
                }
                if ((row["GQGYJZ"] != null) && (row["GQGYJZ"].ToString() != ""))
                {
                    model.GQGYJZ = decimal.Parse(row["GQGYJZ"].ToString());
                }
                if ((row["GQYJSJC"] != null) && (row["GQYJSJC"].ToString() != ""))
                {
                    model.GQYJSJC = decimal.Parse(row["GQYJSJC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete for one BXH group as SQL text paired with its parameters, for
        /// DeleteAddTran to batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYFLBGB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the insert for one model across all eight columns, returned as a pair of SQL text
        /// and parameters without running it.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_QYFLBGB2(");
            strSql.Append("BXH,LC,BFLQYGDMC,BFLQYGDSSZGSWJG,CGBL,FLQYNSSBH,GQGYJZ,GQYJSJC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BFLQYGDMC,@BFLQYGDSSZGSWJG,@CGBL,@FLQYNSSBH,@GQGYJZ,@GQYJSJC)");
            // Values are assigned by position below, so this array order must match both the
            // column list and the placeholder list. CGBL, GQGYJZ and GQYJSJC go in as Decimal
            // parameters and the rest as VarChar with size 200 or Int.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BFLQYGDMC", SqlDbType.VarChar, 200), new SqlParameter("@BFLQYGDSSZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@CGBL", SqlDbType.Decimal, 9), new SqlParameter("@FLQYNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@GQGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@GQYJSJC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BFLQYGDMC;
            parameters[3].Value = model.BFLQYGDSSZGSWJG;
            parameters[4].Value = model.CGBL;
            parameters[5].Value = model.FLQYNSSBH;
            parameters[6].Value = model.GQGYJZ;
            parameters[7].Value = model.GQYJSJC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
