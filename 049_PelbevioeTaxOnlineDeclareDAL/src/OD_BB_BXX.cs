namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_BXX
    {
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX GetModel(int BDH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BDH,BJC,BMC,BSM,ISMUST,ORDERNO,SZ,SZLB,UISZDM,XMLPATH from OD_BB_BXX ");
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

        public DataSet GetModelListAll()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BDH,BJC,BMC,BSM,ISMUST,ORDERNO,SZ,SZLB,UISZDM,XMLPATH from OD_BB_BXX ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            return ds;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX GetModelByName(string BMC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BDH,BJC,BMC,BSM,ISMUST,ORDERNO,SZ,SZLB,UISZDM,XMLPATH from OD_BB_BXX ");
            strSql.Append(" where BMC=@BMC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = BMC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public DataSet GetModelList(int UISZDM)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BDH,BJC,BMC,BSM,ISMUST,ORDERNO,SZ,SZLB,UISZDM,XMLPATH from OD_BB_BXX ");
            strSql.Append(" where UISZDM=@UISZDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@UISZDM", SqlDbType.Int, 4) };
            parameters[0].Value = UISZDM;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            return ds;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if (row["BJC"] != null)
                {
                    model.BJC = row["BJC"].ToString();
                }
                if (row["BMC"] != null)
                {
                    model.BMC = row["BMC"].ToString();
                }
                if (row["BSM"] != null)
                {
                    model.BSM = row["BSM"].ToString();
                }
                if ((row["ISMUST"] != null) && (row["ISMUST"].ToString() != ""))
                {
                    model.IsMust = int.Parse(row["ISMUST"].ToString());
                }
                if ((row["ORDERNO"] != null) && (row["ORDERNO"].ToString() != ""))
                {
                    model.OrderNo = int.Parse(row["ORDERNO"].ToString());
                }
                if (row["SZ"] != null)
                {
                    model.SZ = row["SZ"].ToString();
                }
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.SZLB = int.Parse(row["SZLB"].ToString());
                }
                if ((row["UISZDM"] != null) && (row["UISZDM"].ToString() != ""))
                {
                    model.UISZDM = int.Parse(row["UISZDM"].ToString());
                }
                if (row["XMLPATH"] != null)
                {
                    model.XmlPath = row["XMLPATH"].ToString();
                }
            }
            return model;
        }
    }
}
