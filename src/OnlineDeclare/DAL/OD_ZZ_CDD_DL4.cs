/*
 * Reads and rewrites rows of table OD_ZZ_CDD_DL4, which are grouped by the integer BXH. Rows come
 * back from GetList as a DataSet and are converted one at a time by DataRowToModel. Writes go
 * through DeleteAddTran, which collects the delete command from GetDeleteSql and one insert
 * command per model from GetAddSql. It then passes them, in that order, to
 * DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_DL4
    {
        /// <summary>
        /// The delete comes before the inserts so the new rows survive it. With an empty list, the
        /// group is simply removed. The inserts use each model's own BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL4> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL4 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // These six columns must stay in step with the names DataRowToModel indexes. A name
            // missing from the row makes the DataRow indexer throw.
            strSql.Append("select BXH,LC,BQYJZZS,BQYJZZSH,BQQJZZS,BNLJJNZZS ");
            strSql.Append(" FROM OD_ZZ_CDD_DL4 ");
            // Trim is called on strWhere, so null is not accepted. Blank text selects the whole
            // table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL4 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL4 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL4();
            // Without a row, the new model is returned as created.
            if (row != null)
            {
                // Database NULLs become "" through ToString and are skipped. For example, a NULL
                // BQYJZZS leaves that property as the model created it, while "0" is parsed to 0m.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQYJZZS"] != null) && (row["BQYJZZS"].ToString() != ""))
                {
                    model.BQYJZZS = decimal.Parse(row["BQYJZZS"].ToString());
                }
                if ((row["BQYJZZSH"] != null) && (row["BQYJZZSH"].ToString() != ""))
                {
                    model.BQYJZZSH = decimal.Parse(row["BQYJZZSH"].ToString());
                }
                if ((row["BQQJZZS"] != null) && (row["BQQJZZS"].ToString() != ""))
                {
                    model.BQQJZZS = decimal.Parse(row["BQQJZZS"].ToString());
                }
                if ((row["BNLJJNZZS"] != null) && (row["BNLJJNZZS"].ToString() != ""))
                {
                    model.BNLJJNZZS = decimal.Parse(row["BNLJJNZZS"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Removes every row of the group in one statement, whatever its LC. The SQL and its
        /// single-parameter array are returned as a pair for later execution.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_DL4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL4 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_DL4(");
            strSql.Append("BXH,LC,BQYJZZS,BQYJZZSH,BQQJZZS,BNLJJNZZS)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQYJZZS,@BQYJZZSH,@BQQJZZS,@BNLJJNZZS)");
            // The array order matches the insert column list (BXH, LC, then the four decimals),
            // and the assignments below depend on that order by index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQYJZZS", SqlDbType.Decimal, 9), new SqlParameter("@BQYJZZSH", SqlDbType.Decimal, 9), new SqlParameter("@BQQJZZS", SqlDbType.Decimal, 9), new SqlParameter("@BNLJJNZZS", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQYJZZS;
            parameters[3].Value = model.BQYJZZSH;
            parameters[4].Value = model.BQQJZZS;
            parameters[5].Value = model.BNLJJNZZS;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
