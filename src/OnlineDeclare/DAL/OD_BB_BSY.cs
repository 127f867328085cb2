/*
 * Reads and writes rows of the SQL table OD_BB_BSY through DbHelperSQL. Lookups by NSRSBH and BDH,
 * with or without SSSQ, map the first matching row with DataRowToModel, or return null when
 * nothing matches. Add inserts every column except BXH, while Update and Delete find their row by
 * BXH. Each write reports success as whether at least one row was affected, and GetList takes a
 * condition the caller has already built.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_BSY
    {
        /// <summary>
        /// Returns the first row that matches all three keys. When several rows match, the database
        /// decides which comes first. When none match, the result is null, not an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY GetModel(string NSRSBH, int BDH, string SSSQ)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,NSRSBH,BDH,SSSQ,LRSJ,QSSJ,JZSJ,SFGSJY from OD_BB_BSY ");
            strSql.Append(" where NSRSBH=@NSRSBH and BDH=@BDH and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = BDH;
            parameters[2].Value = SSSQ;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Like GetModel but without SSSQ, so it can match rows of any SSSQ and returns just the
        /// first one the database yields.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY GetModelByBDH(string NSRSBH, int BDH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,NSRSBH,BDH,SSSQ,LRSJ,QSSJ,JZSJ,SFGSJY from OD_BB_BSY ");
            strSql.Append(" where NSRSBH=@NSRSBH and BDH=@BDH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BDH", SqlDbType.Int, 4) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = BDH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// BXH is left out of the insert, so its value is left to the database, and the model's BXH
        /// is not filled in afterwards.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_BB_BSY(");
            strSql.Append("NSRSBH,BDH,SSSQ,LRSJ,QSSJ,JZSJ,SFGSJY)");
            strSql.Append(" values (");
            strSql.Append("@NSRSBH,@BDH,@SSSQ,@LRSJ,@QSSJ,@JZSJ,@SFGSJY)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200), new SqlParameter("@LRSJ", SqlDbType.DateTime), new SqlParameter("@QSSJ", SqlDbType.VarChar, 200), new SqlParameter("@JZSJ", SqlDbType.VarChar, 200), new SqlParameter("@SFGSJY", SqlDbType.Int, 4) };
            parameters[0].Value = model.NSRSBH;
            parameters[1].Value = model.BDH;
            parameters[2].Value = model.SSSQ;
            parameters[3].Value = model.LRSJ;
            parameters[4].Value = model.QSSJ;
            parameters[5].Value = model.JZSJ;
            parameters[6].Value = model.SFGSJY;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Overwrites every column of the row whose BXH equals model.BXH, including NSRSBH, BDH and
        /// SSSQ, so load the model fully (for example with GetModel) before changing fields.
        /// Returns false when no row has that BXH.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_BB_BSY set ");
            strSql.Append("NSRSBH=@NSRSBH,BDH=@BDH,SSSQ=@SSSQ,LRSJ=@LRSJ,QSSJ=@QSSJ,JZSJ=@JZSJ,SFGSJY=@SFGSJY");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200), new SqlParameter("@LRSJ", SqlDbType.DateTime), new SqlParameter("@QSSJ", SqlDbType.VarChar, 200), new SqlParameter("@JZSJ", SqlDbType.VarChar, 200), new SqlParameter("@SFGSJY", SqlDbType.Int, 4), new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = model.NSRSBH;
            parameters[1].Value = model.BDH;
            parameters[2].Value = model.SSSQ;
            parameters[3].Value = model.LRSJ;
            parameters[4].Value = model.QSSJ;
            parameters[5].Value = model.JZSJ;
            parameters[6].Value = model.SFGSJY;
            parameters[7].Value = model.BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Removes the row with this BXH and returns false when no such row exists.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_BB_BSY ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// strWhere is appended unchanged after " where " as SQL text, so it must be a complete
        /// condition with any values already quoted. An empty or blank string returns the whole
        /// table, and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,NSRSBH,BDH,SSSQ,LRSJ,QSSJ,JZSJ,SFGSJY ");
            strSql.Append(" FROM OD_BB_BSY ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Maps one row to a model column by column, and a null row yields an empty model. Numeric
        /// and date columns are parsed only when their text is non-empty, so a DBNull (whose
        /// ToString is empty) leaves the model's default. Text columns become empty strings in that
        /// case. The row must contain all eight columns, or the indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if (row["SSSQ"] != null)
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if ((row["LRSJ"] != null) && (row["LRSJ"].ToString() != ""))
                {
                    // LRSJ goes through its string form, and both DateTime.ToString and
                    // DateTime.Parse use the current culture here.
                    model.LRSJ = DateTime.Parse(row["LRSJ"].ToString());
                }
                if (row["QSSJ"] != null)
                {
                    model.QSSJ = row["QSSJ"].ToString();
                }
                if (row["JZSJ"] != null)
                {
                    model.JZSJ = row["JZSJ"].ToString();
                }
                if ((row["SFGSJY"] != null) && (row["SFGSJY"].ToString() != ""))
                {
                    model.SFGSJY = int.Parse(row["SFGSJY"].ToString());
                }
            }
            return model;
        }
    }
}
