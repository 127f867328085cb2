/*
 * Maintains OD_SB_JZSQ, whose rows hold only an NSRSBH, so the presence of a row is the whole
 * record. Add inserts a row, Delete removes every row with that NSRSBH, and GetModel reports
 * whether one exists by returning a model or null.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SB_JZSQ
    {
        /// <summary>
        /// Returns true when a row was inserted; an existing row with the same NSRSBH is not
        /// checked first.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SB_JZSQ(");
            strSql.Append("NSRSBH)");
            strSql.Append(" values (");
            strSql.Append("@NSRSBH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.NSRSBH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns false when no row had this NSRSBH.
        /// </summary>
        public bool Delete(string NSRSBH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SB_JZSQ ");
            strSql.Append(" where NSRSBH=@NSRSBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Works as an existence test: null means no row for this NSRSBH, and a non-null model
        /// means at least one row exists.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ GetModel(string NSRSBH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NSRSBH from OD_SB_JZSQ ");
            strSql.Append(" where NSRSBH=@NSRSBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_SB_JZSQ set ");
            strSql.Append("NSRSBH=@NSRSBH");
            strSql.Append(" where NSRSBH=@NSRSBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.NSRSBH;
            parameters[1].Value = model.NSRSBH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// A NULL NSRSBH becomes an empty string, because DBNull passes the null check and its
        /// ToString is empty. A null row returns a model with NSRSBH never assigned.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_JZSQ();
            if (row != null)
            {
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
            }
            return model;
        }
    }
}
