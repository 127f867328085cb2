/*
 * Stores NSRSBH and DZSPHM pairs in OD_SB_Kkxx; lookups and deletes match both columns, so the
 * pair identifies a row. Commands run through DbHelperSQL with VarChar(200) parameters. GetList
 * returns a raw DataSet for a condition the caller supplies, and DataRowToModel turns one row from
 * either query back into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SB_Kkxx
    {
        /// <summary>
        /// Returns true when at least one row was affected; an identical pair already in the table
        /// is not checked first.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SB_Kkxx(");
            strSql.Append("NSRSBH,DZSPHM)");
            strSql.Append(" values (");
            strSql.Append("@NSRSBH,@DZSPHM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@DZSPHM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.NSRSBH;
            parameters[1].Value = model.DZSPHM;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Removes every row matching both values and returns false when none did.
        /// </summary>
        public bool Delete(string NSRSBH, string dzsphm)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SB_Kkxx ");
            strSql.Append(" where NSRSBH=@NSRSBH and DZSPHM=@DZSPHM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@DZSPHM", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = dzsphm;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx sbxx)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_SB_Kkxx set ");
            strSql.Append("NSRSBH=@NSRSBH,DZSPHM=@DZSPHM");
            strSql.Append(" where NSRSBH=@NSRSBH and DZSPHM=@DZSPHM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@DZSPHM", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@DZSPHM", SqlDbType.VarChar, 200) };
            parameters[0].Value = sbxx.NSRSBH;
            parameters[1].Value = sbxx.DZSPHM;
            parameters[2].Value = sbxx.NSRSBH;
            parameters[3].Value = sbxx.DZSPHM;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns null when the pair is absent. Both columns make up the whole row, so this call
        /// mainly tells the caller whether the pair is stored.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx GetModel(string NSRSBH, string dzsphm)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NSRSBH,DZSPHM from OD_SB_Kkxx ");
            strSql.Append(" where NSRSBH=@NSRSBH and DZSPHM=@DZSPHM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@DZSPHM", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = dzsphm;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Blank or whitespace-only strWhere returns the whole table. Other text is appended
        /// verbatim after " where ", and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NSRSBH,DZSPHM ");
            strSql.Append(" FROM OD_SB_Kkxx ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row needs NSRSBH and DZSPHM columns, since the string indexer throws on a missing
        /// column. NULL values come through as empty strings because DBNull.ToString returns an
        /// empty string.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx();
            if (row != null)
            {
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if (row["DZSPHM"] != null)
                {
                    model.DZSPHM = row["DZSPHM"].ToString();
                }
            }
            return model;
        }
    }
}
