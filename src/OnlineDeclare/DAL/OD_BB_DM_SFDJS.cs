/*
 * Lists the SSXZQMC, XZQHMC and XZQHSZ_DM columns of OD_BB_DM_SFDJS for one XXTYPE value through
 * DbHelperSQL and maps a result row to a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_SFDJS
    {
        /// <summary>
        /// The caller receives the DataSet and converts rows with DataRowToModel as needed. XXTYPE
        /// filters the rows but is not selected, so it cannot be read back from them.
        /// </summary>
        public DataSet GetModelListAllByXXType(string XXTYPE)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SSXZQMC,XZQHMC,XZQHSZ_DM from OD_BB_DM_SFDJS ");
            strSql.Append(" where XXTYPE=@XXTYPE ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@XXTYPE", SqlDbType.VarChar, 200) };
            parameters[0].Value = XXTYPE;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS();
            if (row != null)
            {
                // Every column is copied as text, and DBNull becomes an empty string.
                if (row["SSXZQMC"] != null)
                {
                    model.SSXZQMC = row["SSXZQMC"].ToString();
                }
                if (row["XZQHMC"] != null)
                {
                    model.XZQHMC = row["XZQHMC"].ToString();
                }
                if (row["XZQHSZ_DM"] != null)
                {
                    model.XZQHSZ_DM = row["XZQHSZ_DM"].ToString();
                }
            }
            return model;
        }
    }
}
