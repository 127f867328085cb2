namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105030
    {
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CYNSJE,CYSSJE,CYZZJE,CZCZTZJS,CZCZTZZM,CZKJCZ,CZKJQR,CZNSTZ,CZSSCZ,CZSSJS,NSTZJE from OD_SD_A_N_105030 ");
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

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030();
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
                if ((row["CYNSJE"] != null) && (row["CYNSJE"].ToString() != ""))
                {
                    model.CYNSJE = decimal.Parse(row["CYNSJE"].ToString());
                }
                if ((row["CYSSJE"] != null) && (row["CYSSJE"].ToString() != ""))
                {
                    model.CYSSJE = decimal.Parse(row["CYSSJE"].ToString());
                }
                if ((row["CYZZJE"] != null) && (row["CYZZJE"].ToString() != ""))
                {
                    model.CYZZJE = decimal.Parse(row["CYZZJE"].ToString());
                }
                if ((row["CZCZTZJS"] != null) && (row["CZCZTZJS"].ToString() != ""))
                {
                    model.CZCZTZJS = decimal.Parse(row["CZCZTZJS"].ToString());
                }
                if ((row["CZCZTZZM"] != null) && (row["CZCZTZZM"].ToString() != ""))
                {
                    model.CZCZTZZM = decimal.Parse(row["CZCZTZZM"].ToString());
                }
                if ((row["CZKJCZ"] != null) && (row["CZKJCZ"].ToString() != ""))
                {
                    model.CZKJCZ = decimal.Parse(row["CZKJCZ"].ToString());
                }
                if ((row["CZKJQR"] != null) && (row["CZKJQR"].ToString() != ""))
                {
                    model.CZKJQR = decimal.Parse(row["CZKJQR"].ToString());
                }
                if ((row["CZNSTZ"] != null) && (row["CZNSTZ"].ToString() != ""))
                {
                    model.CZNSTZ = decimal.Parse(row["CZNSTZ"].ToString());
                }
                if ((row["CZSSCZ"] != null) && (row["CZSSCZ"].ToString() != ""))
                {
                    model.CZSSCZ = decimal.Parse(row["CZSSCZ"].ToString());
                }
                if ((row["CZSSJS"] != null) && (row["CZSSJS"].ToString() != ""))
                {
                    model.CZSSJS = decimal.Parse(row["CZSSJS"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
            }
            return model;
        }
    }
}
