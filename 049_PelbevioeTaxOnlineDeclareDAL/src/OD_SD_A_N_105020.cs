namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105020
    {
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HTJE,NSTJJE,SSJEBN,SSJELJ,ZZJEBN,ZZJELJ from OD_SD_A_N_105020 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["HTJE"] != null) && (row["HTJE"].ToString() != ""))
                {
                    model.HTJE = decimal.Parse(row["HTJE"].ToString());
                }
                if ((row["NSTJJE"] != null) && (row["NSTJJE"].ToString() != ""))
                {
                    model.NSTJJE = decimal.Parse(row["NSTJJE"].ToString());
                }
                if ((row["SSJEBN"] != null) && (row["SSJEBN"].ToString() != ""))
                {
                    model.SSJEBN = decimal.Parse(row["SSJEBN"].ToString());
                }
                if ((row["SSJELJ"] != null) && (row["SSJELJ"].ToString() != ""))
                {
                    model.SSJELJ = decimal.Parse(row["SSJELJ"].ToString());
                }
                if ((row["ZZJEBN"] != null) && (row["ZZJEBN"].ToString() != ""))
                {
                    model.ZZJEBN = decimal.Parse(row["ZZJEBN"].ToString());
                }
                if ((row["ZZJELJ"] != null) && (row["ZZJELJ"].ToString() != ""))
                {
                    model.ZZJELJ = decimal.Parse(row["ZZJELJ"].ToString());
                }
            }
            return model;
        }
    }
}
