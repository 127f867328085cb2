namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_TBSM
    {
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM GetModel(int BDH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BDH,TBSM from OD_BB_TBSM ");
            strSql.Append(" where BDH=@BDH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4) };
            parameters[0].Value = BDH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM();
            if (row != null)
            {
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if (row["TBSM"] != null)
                {
                    model.TBSM = row["TBSM"].ToString();
                }
            }
            return model;
        }
    }
}
