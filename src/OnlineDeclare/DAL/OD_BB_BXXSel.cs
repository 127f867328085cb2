/*
 * Stores rows of the SQL table OD_BB_BXXSel, each carrying NSRSBH, UISZDM, BDH, SSSQ and ORDERNO.
 * GetModelList reads the group for one NSRSBH, UISZDM and SSSQ, and GetModel reads one member of
 * it. Delete removes the whole group, and Add inserts rows one at a time. Replacing a group
 * therefore means calling Delete, then a series of Add calls. Each of these runs as its own
 * command, unlike the single ExecuteSqlTran call of OD_BB_DM_ComLst.DeleteAddTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_BXXSel
    {
        /// <summary>
        /// Returns the raw DataSet without an ORDER BY, so rows come in the database's order. Sort
        /// by ORDERNO where the order matters.
        /// </summary>
        public DataSet GetModelList(string NSRSBH, int UISZDM, string SSSQ)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NSRSBH,UISZDM,BDH,SSSQ,ORDERNO from OD_BB_BXXSel ");
            strSql.Append(" where NSRSBH=@NSRSBH and UISZDM=@UISZDM and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@UISZDM", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = UISZDM;
            parameters[2].Value = SSSQ;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Matches all four keys and maps the first row, or returns null when none exists, so it
        /// can serve as an existence check before Add.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel GetModel(string NSRSBH, int UISZDM, int BDH, string SSSQ)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NSRSBH,UISZDM,BDH,SSSQ,ORDERNO from OD_BB_BXXSel ");
            strSql.Append(" where NSRSBH=@NSRSBH and UISZDM=@UISZDM and BDH=@BDH and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@UISZDM", SqlDbType.Int, 4), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = UISZDM;
            parameters[2].Value = BDH;
            parameters[3].Value = SSSQ;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Removes every BDH in the group with one statement. It returns false when there was
        /// nothing to delete, which a caller about to re-add rows can treat as normal.
        /// </summary>
        public bool Delete(string NSRSBH, int UISZDM, string SSSQ)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_BB_BXXSel ");
            strSql.Append(" where NSRSBH=@NSRSBH and UISZDM=@UISZDM and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@UISZDM", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = UISZDM;
            parameters[2].Value = SSSQ;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Inserts one row without first looking for an existing row with the same four keys;
        /// whether a duplicate is rejected depends on the table itself. ORDERNO is taken from the
        /// model's OrderNo.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_BB_BXXSel(");
            strSql.Append("NSRSBH,UISZDM,BDH,SSSQ,ORDERNO)");
            strSql.Append(" values (");
            strSql.Append("@NSRSBH,@UISZDM,@BDH,@SSSQ,@ORDERNO)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@UISZDM", SqlDbType.Int, 4), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200), new SqlParameter("@ORDERNO", SqlDbType.Int, 4) };
            parameters[0].Value = model.NSRSBH;
            parameters[1].Value = model.UISZDM;
            parameters[2].Value = model.BDH;
            parameters[3].Value = model.SSSQ;
            parameters[4].Value = model.OrderNo;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// NSRSBH and SSSQ are copied as text, and UISZDM, BDH and ORDERNO are parsed as integers
        /// only when their text is non-empty. A DBNull therefore leaves the integer at its default,
        /// and a null row gives an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel();
            if (row != null)
            {
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["UISZDM"] != null) && (row["UISZDM"].ToString() != ""))
                {
                    model.UISZDM = int.Parse(row["UISZDM"].ToString());
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if (row["SSSQ"] != null)
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if ((row["ORDERNO"] != null) && (row["ORDERNO"].ToString() != ""))
                {
                    model.OrderNo = int.Parse(row["ORDERNO"].ToString());
                }
            }
            return model;
        }
    }
}
