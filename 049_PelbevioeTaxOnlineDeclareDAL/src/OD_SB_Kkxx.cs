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
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SB_Kkxx(");
            strSql.Append("BXH)");
            strSql.Append(" values (");
            strSql.Append("@BXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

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
            strSql.Append("");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = sbxx.BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx GetModel(string NSRSBH, string dzsphm)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH from OD_SB_Kkxx ");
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

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH ");
            strSql.Append(" FROM OD_SB_Kkxx ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
            }
            return model;
        }
    }
}
