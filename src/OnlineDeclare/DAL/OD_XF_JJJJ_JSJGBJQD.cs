/*
 * Maps table OD_XF_JJJJ_JSJGBJQD, seven columns per row keyed by BXH, between SQL Server and its
 * model. The only write path is DeleteAddTran: it takes a delete from GetDeleteSql, adds one
 * insert from GetAddSql per model, and passes the list to DbHelperSQL.ExecuteSqlTran in one call.
 * GetList returns a DataSet, and DataRowToModel converts its rows one at a time. The class keeps
 * no fields.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_JJJJ_JSJGBJQD
    {
        /// <summary>
        /// Removes every row for inBXH and writes lst in its place, delete first. An empty lst just
        /// clears the key, and a null one throws at the foreach before ExecuteSqlTran runs.
        /// Inserted rows carry each model's own BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns SQL text and its SqlParameter array without running them, so the delete can sit
        /// in the same list as the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JJJJ_JSJGBJQD ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_JJJJ_JSJGBJQD(");
            strSql.Append("BXH,LC,BZ,CCJG,GG,JSJG,PM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BZ,@CCJG,@GG,@JSJG,@PM)");
            // BZ, GG and PM are VarChar, and CCJG and JSJG are Decimal. The index of each entry
            // here must match the Value assignment that follows.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@CCJG", SqlDbType.Decimal, 9), new SqlParameter("@GG", SqlDbType.VarChar, 200), new SqlParameter("@JSJG", SqlDbType.Decimal, 9), new SqlParameter("@PM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BZ;
            parameters[3].Value = model.CCJG;
            parameters[4].Value = model.GG;
            parameters[5].Value = model.JSJG;
            parameters[6].Value = model.PM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// An empty or whitespace-only strWhere selects every row. Otherwise it is added after "
        /// where " unchanged.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BZ,CCJG,GG,JSJG,PM ");
            strSql.Append(" FROM OD_XF_JJJJ_JSJGBJQD ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD();
            // A null row returns a model with default values and throws nothing.
            if (row != null)
            {
                // DBNull.Value prints as "", so NULL columns are skipped and keep their defaults.
                // A missing column throws from the indexer.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["CCJG"] != null) && (row["CCJG"].ToString() != ""))
                {
                    model.CCJG = decimal.Parse(row["CCJG"].ToString());
                }
                if ((row["GG"] != null) && (row["GG"].ToString() != ""))
                {
                    model.GG = row["GG"].ToString();
                }
                // JSJG is parsed with the current culture, matching the ToString it came from, so
                // 8.25 reads back as 8.25.
                if ((row["JSJG"] != null) && (row["JSJG"].ToString() != ""))
                {
                    model.JSJG = decimal.Parse(row["JSJG"].ToString());
                }
                if ((row["PM"] != null) && (row["PM"].ToString() != ""))
                {
                    model.PM = row["PM"].ToString();
                }
            }
            return model;
        }
    }
}
