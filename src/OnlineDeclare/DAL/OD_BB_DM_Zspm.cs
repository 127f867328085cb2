/*
 * Looks up OD_BB_DM_Zspm rows (SL, ZSPMDM, ZSPMMC, ZSXMDM) by name or by code, or lists them all,
 * through DbHelperSQL, and turns a row into a model with DataRowToModel. GetModelByMC and
 * GetModelMC run the same query and differ only on a miss: the first returns null and the second
 * an empty model. Callers must therefore handle whichever of the two results they use.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_Zspm
    {
        /// <summary>
        /// Returns null when no row has the name; with several matching rows the first one returned
        /// is used.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelByMC(string ZSPMMC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SL,ZSPMDM,ZSPMMC,ZSXMDM from OD_BB_DM_Zspm ");
            strSql.Append(" where ZSPMMC=@ZSPMMC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ZSPMMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = ZSPMMC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelMC(string ZSPMMC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SL,ZSPMDM,ZSPMMC,ZSXMDM from OD_BB_DM_Zspm ");
            strSql.Append(" where ZSPMMC=@ZSPMMC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ZSPMMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = ZSPMMC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            // The forms append the code of whatever name a cell holds (a 合计 line, an empty line): an unknown name gives an empty entry.
            return new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm();
        }

        /// <summary>
        /// Runs the same query keyed on ZSPMDM; a missing code gives null, and with duplicates the
        /// first row wins.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelByDM(string ZSPMDM)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SL,ZSPMDM,ZSPMMC,ZSXMDM from OD_BB_DM_Zspm ");
            strSql.Append(" where ZSPMDM=@ZSPMDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ZSPMDM", SqlDbType.VarChar, 200) };
            parameters[0].Value = ZSPMDM;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Returns the whole table as a DataSet with no order by clause.
        /// </summary>
        public DataSet GetModelListAll()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SL,ZSPMDM,ZSPMMC,ZSXMDM from OD_BB_DM_Zspm ");
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm();
            if (row != null)
            {
                // SL is read with decimal.Parse under the current culture, so text such as 0.13
                // parses only where the dot is the decimal separator. Empty text, including what
                // DBNull gives, leaves SL at its default, and non-numeric text throws.
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                // The code and name columns are copied as text, and DBNull becomes an empty
                // string.
                if (row["ZSPMDM"] != null)
                {
                    model.ZSPMDM = row["ZSPMDM"].ToString();
                }
                if (row["ZSPMMC"] != null)
                {
                    model.ZSPMMC = row["ZSPMMC"].ToString();
                }
                if (row["ZSXMDM"] != null)
                {
                    model.ZSXMDM = row["ZSXMDM"].ToString();
                }
            }
            return model;
        }
    }
}
