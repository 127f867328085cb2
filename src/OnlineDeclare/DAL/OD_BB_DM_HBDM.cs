/*
 * Looks up currency entries (HBMC name, HBSZ_DM code) in the OD_BB_DM_HBDM table through
 * DbHelperSQL. It can list every row or find one row by name or by code. Both single lookups read
 * only the first returned row through DataRowToModel, but they differ on a miss: the name lookup
 * gives an empty model and the code lookup gives null, so callers must check each one in its own
 * way.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_HBDM
    {
        /// <summary>
        /// Returns the raw DataSet with no order by clause, so row order is whatever the database
        /// gives.
        /// </summary>
        public DataSet GetModelListAll()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select HBMC,HBSZ_DM from OD_BB_DM_HBDM ");
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM GetModelMC(string HBMC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select HBMC,HBSZ_DM from OD_BB_DM_HBDM ");
            strSql.Append(" where HBMC=@HBMC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@HBMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = HBMC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // When several rows share the name, only the first one returned is used.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            // The forms append the code of whatever a currency cell holds (an empty or locked one): an unknown name gives an empty entry.
            return new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM();
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM GetModelDM(string HBSZ_DM)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select HBMC,HBSZ_DM from OD_BB_DM_HBDM ");
            strSql.Append(" where HBSZ_DM=@HBSZ_DM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@HBSZ_DM", SqlDbType.VarChar, 200) };
            parameters[0].Value = HBSZ_DM;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            // Unlike GetModelMC, a code with no row yields null, so callers must null-check before
            // reading HBMC.
            return null;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM();
            if (row != null)
            {
                // A DBNull value passes this check and ToString turns it into an empty string; a
                // missing column makes the indexer throw.
                if (row["HBMC"] != null)
                {
                    model.HBMC = row["HBMC"].ToString();
                }
                if (row["HBSZ_DM"] != null)
                {
                    model.HBSZ_DM = row["HBSZ_DM"].ToString();
                }
            }
            return model;
        }
    }
}
