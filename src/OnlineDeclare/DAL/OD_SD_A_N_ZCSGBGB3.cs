/*
 * Persists OD_SD_A_N_ZCSGBGB3 rows, five columns keyed by BXH and LC, with the same flow as the
 * other ZCSGBGB classes. DataRowToModel feeds GetModel, and GetList returns raw rows.
 * DeleteAddTran sends the GetDeleteSql command followed by one GetAddSql command per model to
 * DbHelperSQL.ExecuteSqlTran. No state is kept between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_ZCSGBGB3
    {
        /// <summary>
        /// Clears every row for BXH in one statement, not just one LC. True means ExecuteSql
        /// affected at least one row.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZCSGBGB3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Null means no row has this BXH and LC; otherwise the first row found is converted.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB3 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GYJZ,JSJC,XMMC from OD_SD_A_N_ZCSGBGB3 ");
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
        /// The delete sits first in cmdList, so rerunning with the same inBXH and models carrying
        /// that BXH replaces the rows rather than doubling them. With three models the list holds
        /// four commands. Models with another BXH are inserted under their own BXH and are
        /// untouched by the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The raw where text is appended only when strWhere has non-space characters; null throws
        /// on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GYJZ,JSJC,XMMC ");
            strSql.Append(" FROM OD_SD_A_N_ZCSGBGB3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// GYJZ and JSJC stay at their defaults for NULL because DBNull prints as "" and fails the
        /// empty test. XMMC, tested only for null, becomes "". A null row returns an all-default
        /// model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB3();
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
                if ((row["GYJZ"] != null) && (row["GYJZ"].ToString() != ""))
                {
                    model.GYJZ = decimal.Parse(row["GYJZ"].ToString());
                }
                if ((row["JSJC"] != null) && (row["JSJC"].ToString() != ""))
                {
                    model.JSJC = decimal.Parse(row["JSJC"].ToString());
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete, returned as text plus a boxed SqlParameter array
        /// instead of being run.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZCSGBGB3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_ZCSGBGB3(");
            strSql.Append("BXH,LC,GYJZ,JSJC,XMMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GYJZ,@JSJC,@XMMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GYJZ", SqlDbType.Decimal, 9), new SqlParameter("@JSJC", SqlDbType.Decimal, 9), new SqlParameter("@XMMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GYJZ;
            parameters[3].Value = model.JSJC;
            parameters[4].Value = model.XMMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
