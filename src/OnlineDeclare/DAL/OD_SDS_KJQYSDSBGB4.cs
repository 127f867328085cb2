/*
 * Reads and rewrites the rows of table OD_SDS_KJQYSDSBGB4, which has six columns, grouped by BXH.
 * GetDeleteSql and GetAddSql only build SQL-and-parameter pairs. DeleteAddTran queues a delete for
 * one BXH followed by one insert per model and sends them to DbHelperSQL.ExecuteSqlTran in one
 * call. GetList and DataRowToModel read rows back and turn them into models.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDS_KJQYSDSBGB4
    {
        /// <summary>
        /// The delete goes first so that its BXH filter cannot remove the inserts that follow. An
        /// empty list just clears the BXH, and each insert uses the model's own BXH rather than
        /// inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB4> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB4 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is pasted after "where" unchanged, so it must be a full SQL condition. A blank
        /// filter returns all rows, and a null filter throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BY2,YFSBSJHYMC,YFSBSJSHUZHI,YFSBSJWBMC ");
            strSql.Append(" FROM OD_SDS_KJQYSDSBGB4 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// DBNull cells pass the null checks and become empty text. The empty-string guards keep
        /// int.Parse and decimal.Parse from seeing such cells, while the text columns get the empty
        /// string.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB4 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB4 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB4();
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
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["YFSBSJHYMC"] != null)
                {
                    model.YFSBSJHYMC = row["YFSBSJHYMC"].ToString();
                }
                // The column YFSBSJSHUZHI feeds the property spelled YFSBSJShuZhi. The two names
                // differ only in case, so renaming either side must keep this mapping and the
                // matching one in GetAddSql in step.
                if ((row["YFSBSJSHUZHI"] != null) && (row["YFSBSJSHUZHI"].ToString() != ""))
                {
                    model.YFSBSJShuZhi = decimal.Parse(row["YFSBSJSHUZHI"].ToString());
                }
                if (row["YFSBSJWBMC"] != null)
                {
                    model.YFSBSJWBMC = row["YFSBSJWBMC"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDS_KJQYSDSBGB4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB4 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDS_KJQYSDSBGB4(");
            strSql.Append("BXH,LC,BY2,YFSBSJHYMC,YFSBSJSHUZHI,YFSBSJWBMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BY2,@YFSBSJHYMC,@YFSBSJSHUZHI,@YFSBSJWBMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@YFSBSJHYMC", SqlDbType.VarChar, 200), new SqlParameter("@YFSBSJSHUZHI", SqlDbType.Decimal, 9), new SqlParameter("@YFSBSJWBMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BY2;
            parameters[3].Value = model.YFSBSJHYMC;
            parameters[4].Value = model.YFSBSJShuZhi;
            parameters[5].Value = model.YFSBSJWBMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
