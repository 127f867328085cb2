/*
 * Reads rows of OD_BB_DM_ZzSffxSl through DbHelperSQL. DataRowToModel fills only the two integer
 * flags. GetModelDM selects just those flags, so its model has no code, name or rates.
 * GetModelListAll selects every column and fills DM, MC, ZZ_SL and YY_SL itself after calling
 * DataRowToModel.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_ZzSffxSl
    {
        /// <summary>
        /// Returns null when XMDM matches no row, and the returned model's DM is not set from XMDM.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl GetModelDM(string XMDM)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select YY_FLAG,ZZ_FLAG from OD_BB_DM_ZzSffxSl ");
            strSql.Append(" where XMDM=@XMDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@XMDM", SqlDbType.VarChar, 200) };
            parameters[0].Value = XMDM;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl> GetModelListAll()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select XMDM,MC,ZZ_SL,YY_SL,YY_FLAG,ZZ_FLAG from OD_BB_DM_ZzSffxSl ");
            strSql.Append(" order by XMDM ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl> list = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl model = this.DataRowToModel(row);
                // These indexers have no null check. A DBNull rate becomes an empty string and is
                // skipped, leaving the rate at its default; other text goes through decimal.Parse
                // under the current culture and throws if it is not a number.
                model.DM = row["XMDM"].ToString();
                model.MC = row["MC"].ToString();
                if (row["ZZ_SL"].ToString() != "")
                {
                    model.ZZ_SL = decimal.Parse(row["ZZ_SL"].ToString());
                }
                if (row["YY_SL"].ToString() != "")
                {
                    model.YY_SL = decimal.Parse(row["YY_SL"].ToString());
                }
                list.Add(model);
            }
            return list;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl();
            if (row != null)
            {
                // A flag column holding empty text, as DBNull gives, leaves the flag at its
                // default, and non-integer text makes int.Parse throw.
                if ((row["YY_FLAG"] != null) && (row["YY_FLAG"].ToString() != ""))
                {
                    model.YY_Flag = int.Parse(row["YY_FLAG"].ToString());
                }
                if ((row["ZZ_FLAG"] != null) && (row["ZZ_FLAG"].ToString() != ""))
                {
                    model.ZZ_Flag = int.Parse(row["ZZ_FLAG"].ToString());
                }
            }
            return model;
        }
    }
}
