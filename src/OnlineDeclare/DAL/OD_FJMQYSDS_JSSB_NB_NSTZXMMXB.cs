/*
 * Persists rows of OD_FJMQYSDS_JSSB_NB_NSTZXMMXB, each a BXH key with four decimal amounts SSJE,
 * TJJE, TZJE and ZZJE, using DbHelperSQL. Single-row reads by BXH and LC and filtered list reads
 * select the same column list, and DataRowToModel turns a row into the model. For saving,
 * GetDeleteSql and GetAddSql produce SQL and parameter pairs that DeleteAddTran runs as one batch,
 * delete first; Delete runs on its own.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_JSSB_NB_NSTZXMMXB
    {
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_NB_NSTZXMMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Counts as success only when ExecuteSql reports a positive count; a count of zero
            // gives false.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSTZXMMXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,SSJE,TJJE,TZJE,ZZJE from OD_FJMQYSDS_JSSB_NB_NSTZXMMXB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An empty result returns null, so callers must check the model before using it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSTZXMMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is queued first, then one insert for each list item in order; with lst
            // empty, the call only clears the rows for inBXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSTZXMMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,SSJE,TJJE,TZJE,ZZJE ");
            strSql.Append(" FROM OD_FJMQYSDS_JSSB_NB_NSTZXMMXB ");
            // A null strWhere throws at Trim; whitespace-only input is treated as no filter.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSTZXMMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSTZXMMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSTZXMMXB();
            if (row != null)
            {
                // Each column is checked on its own, so one NULL does not block the rest. For BXH
                // 5, SSJE 100 and TJJE NULL, the model gets BXH 5 and SSJE 100, and TJJE keeps its
                // default because DBNull.ToString() is "" and the parse is skipped.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["SSJE"] != null) && (row["SSJE"].ToString() != ""))
                {
                    // decimal.Parse reads with the current culture, the same culture ToString used
                    // to write the text.
                    model.SSJE = decimal.Parse(row["SSJE"].ToString());
                }
                if ((row["TJJE"] != null) && (row["TJJE"].ToString() != ""))
                {
                    model.TJJE = decimal.Parse(row["TJJE"].ToString());
                }
                if ((row["TZJE"] != null) && (row["TZJE"].ToString() != ""))
                {
                    model.TZJE = decimal.Parse(row["TZJE"].ToString());
                }
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_NB_NSTZXMMXB ");
            strSql.Append(" where BXH=@BXH ");
            // Only the BXH parameter is needed; it is typed Int, matching @BXH in the insert.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSTZXMMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_JSSB_NB_NSTZXMMXB(");
            strSql.Append("BXH,SSJE,TJJE,TZJE,ZZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@SSJE,@TJJE,@TZJE,@ZZJE)");
            // Five parameters in column order; the index assignments below depend on that order,
            // for example index 2 is @TJJE and takes model.TJJE.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@SSJE", SqlDbType.Decimal, 9), new SqlParameter("@TJJE", SqlDbType.Decimal, 9), new SqlParameter("@TZJE", SqlDbType.Decimal, 9), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.SSJE;
            parameters[2].Value = model.TJJE;
            parameters[3].Value = model.TZJE;
            parameters[4].Value = model.ZZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
