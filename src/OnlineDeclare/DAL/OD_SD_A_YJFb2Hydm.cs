/*
 * Reads the lookup table OD_SD_A_YJFb2Hydm through the shared DbHelperSQL helper. GetModel finds
 * one row by its CODE column and turns it into a model with DataRowToModel. GetModelList returns
 * every row as a raw DataSet, which the caller maps itself.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_YJFb2Hydm
    {
        /// <summary>
        /// Returns the first row whose CODE equals inCode, passed as a VarChar parameter of size
        /// 200, or null when the query finds no row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm GetModel(string inCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CODE,LYMC,MC from OD_SD_A_YJFb2Hydm ");
            strSql.Append(" where CODE=@CODE ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CODE", SqlDbType.VarChar, 200) };
            parameters[0].Value = inCode;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public DataSet GetModelList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CODE,LYMC,MC from OD_SD_A_YJFb2Hydm ");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies CODE, LYMC and MC as strings. An empty database cell comes back as DBNull, so
        /// ToString stores an empty string rather than null. A null row gives a model with no
        /// fields set.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm();
            if (row != null)
            {
                if (row["CODE"] != null)
                {
                    model.Code = row["CODE"].ToString();
                }
                if (row["LYMC"] != null)
                {
                    model.LYMC = row["LYMC"].ToString();
                }
                if (row["MC"] != null)
                {
                    model.MC = row["MC"].ToString();
                }
            }
            return model;
        }
    }
}
