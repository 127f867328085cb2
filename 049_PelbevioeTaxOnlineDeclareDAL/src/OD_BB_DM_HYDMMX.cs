namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_HYDMMX
    {
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX GetModel(string DM)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DM,HYDM1,MC from OD_BB_DM_HYDMMX ");
            strSql.Append(" where DM=@DM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DM", SqlDbType.VarChar, 200) };
            parameters[0].Value = DM;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public DataSet GetModelListAll()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DM,HYDM1,MC from OD_BB_DM_HYDMMX ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            return ds;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX();
            if (row != null)
            {
                if (row["DM"] != null)
                {
                    model.DM = row["DM"].ToString();
                }
                if (row["HYDM1"] != null)
                {
                    model.HYDM1 = row["HYDM1"].ToString();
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
