namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_SB_SBXX
    /// </summary>
    public class TS_SB_SBXX
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SB_SBXX");
        }
        public Model.TS_SB_SBXX DataRowToModel(DataRow row)
        {
            Model.TS_SB_SBXX model = new Model.TS_SB_SBXX();
            if (row != null)
            {
                if ((row["SBBZ"] != null) && (row["SBBZ"].ToString() != ""))
                {
                    model.SBBZ = int.Parse(row["SBBZ"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.DJXH = row["DJXH"].ToString();
                }
                if ((row["KKBZ"] != null) && (row["KKBZ"].ToString() != ""))
                {
                    model.KKBZ = row["KKBZ"].ToString();
                }
                if ((row["KKJE"] != null) && (row["KKJE"].ToString() != ""))
                {
                    model.KKJE = decimal.Parse(row["KKJE"].ToString());
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["PZZL_DM"] != null) && (row["PZZL_DM"].ToString() != ""))
                {
                    model.PZZL_DM = row["PZZL_DM"].ToString();
                }
                if ((row["QSSQ"] != null) && (row["QSSQ"].ToString() != ""))
                {
                    model.QSSQ = decimal.Parse(row["QSSQ"].ToString());
                }
                if ((row["SSSQ"] != null) && (row["SSSQ"].ToString() != ""))
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if ((row["ZSXM_DM"] != null) && (row["ZSXM_DM"].ToString() != ""))
                {
                    model.ZSXM_DM = row["ZSXM_DM"].ToString();
                }
                if ((row["ZZSQ"] != null) && (row["ZZSQ"].ToString() != ""))
                {
                    model.ZZSQ = decimal.Parse(row["ZZSQ"].ToString());
                }
                if ((row["XMDM"] != null) && (row["XMDM"].ToString() != ""))
                {
                    model.XMDM = row["XMDM"].ToString();
                }
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.SZLB = row["SZLB"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SBBZ,BXH,DJXH,KKBZ,KKJE,NSRSBH,PZZL_DM,QSSQ,SSSQ,ZSXM_DM,ZZSQ,XMDM,SZLB ");
            builder.Append(" FROM TS_SB_SBXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SB_SBXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SB_SBXX(");
            builder.Append("SBBZ,BXH,DJXH,KKBZ,KKJE,NSRSBH,PZZL_DM,QSSQ,SSSQ,ZSXM_DM,ZZSQ,XMDM,SZLB)");
            builder.Append(" values (");
            builder.Append("@SBBZ,@BXH,@DJXH,@KKBZ,@KKJE,@NSRSBH,@PZZL_DM,@QSSQ,@SSSQ,@ZSXM_DM,@ZZSQ,@XMDM,@SZLB)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SBBZ", SqlDbType.Int, 4), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@KKBZ", SqlDbType.VarChar, 500), new SqlParameter("@KKJE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@PZZL_DM", SqlDbType.VarChar, 500), new SqlParameter("@QSSQ", SqlDbType.Decimal, 9), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZZSQ", SqlDbType.Decimal, 9), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.SBBZ;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.DJXH;
            parameters[3].Value = model.KKBZ;
            parameters[4].Value = model.KKJE;
            parameters[5].Value = model.NSRSBH;
            parameters[6].Value = model.PZZL_DM;
            parameters[7].Value = model.QSSQ;
            parameters[8].Value = model.SSSQ;
            parameters[9].Value = model.ZSXM_DM;
            parameters[10].Value = model.ZZSQ;
            parameters[11].Value = model.XMDM;
            parameters[12].Value = model.SZLB;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public long Add(Model.TS_SB_SBXX obj)
        {
            obj.BXH = DbHelperSQL.GetMaxID("BXH", "TS_SB_SBXX");
            if (DbHelperSQL.ExecuteSql(this.GetAddSql(obj).Key, (SqlParameter[])this.GetAddSql(obj).Value) > 0)
            {
                return obj.BXH;
            }
            return 0;
        }
        public bool Delete(long BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SB_SBXX ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public bool Update(Model.TS_SB_SBXX sbxx)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_SB_SBXX set ");
            builder.Append("SBBZ=@SBBZ,BXH=@BXH,KKBZ=@KKBZ,KKJE=@KKJE,NSRSBH=@NSRSBH,PZZL_DM=@PZZL_DM,QSSQ=@QSSQ,ZSXM_DM=@ZSXM_DM,ZZSQ=@ZZSQ,XMDM=@XMDM");
            builder.Append(" where DJXH=@DJXH and SZLB=@SZLB and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SBBZ", SqlDbType.Int, 4), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@KKBZ", SqlDbType.VarChar, 500), new SqlParameter("@KKJE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@PZZL_DM", SqlDbType.VarChar, 500), new SqlParameter("@QSSQ", SqlDbType.Decimal, 9), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZZSQ", SqlDbType.Decimal, 9), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.VarChar, 500) };
            parameters[0].Value = sbxx.SBBZ;
            parameters[1].Value = sbxx.BXH;
            parameters[2].Value = sbxx.KKBZ;
            parameters[3].Value = sbxx.KKJE;
            parameters[4].Value = sbxx.NSRSBH;
            parameters[5].Value = sbxx.PZZL_DM;
            parameters[6].Value = sbxx.QSSQ;
            parameters[7].Value = sbxx.ZSXM_DM;
            parameters[8].Value = sbxx.ZZSQ;
            parameters[9].Value = sbxx.XMDM;
            parameters[10].Value = sbxx.DJXH;
            parameters[11].Value = sbxx.SSSQ;
            parameters[12].Value = sbxx.SZLB;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SB_SBXX GetModel(string DJXH, string SZLB, string SSSQ)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SBBZ,BXH,DJXH,KKBZ,KKJE,NSRSBH,PZZL_DM,QSSQ,SSSQ,ZSXM_DM,ZZSQ,XMDM,SZLB from TS_SB_SBXX ");
            builder.Append(" where DJXH=@DJXH and SZLB=@SZLB and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.VarChar, 500), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500) };
            parameters[0].Value = DJXH;
            parameters[1].Value = SZLB;
            parameters[2].Value = SSSQ;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public Model.TS_SB_SBXX GetModel(string DJXH, string SZLB, string SSSQ, string XMDM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SBBZ,BXH,DJXH,KKBZ,KKJE,NSRSBH,PZZL_DM,QSSQ,SSSQ,ZSXM_DM,ZZSQ,XMDM,SZLB from TS_SB_SBXX ");
            builder.Append(" where DJXH=@DJXH and SZLB=@SZLB and SSSQ=@SSSQ and XMDM=@XMDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.VarChar, 500), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500) };
            parameters[0].Value = DJXH;
            parameters[1].Value = SZLB;
            parameters[2].Value = SSSQ;
            parameters[3].Value = XMDM;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public Model.TS_SB_SBXX GetModelQJLSH(string BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SBBZ,BXH,DJXH,KKBZ,KKJE,NSRSBH,PZZL_DM,QSSQ,SSSQ,ZSXM_DM,ZZSQ,XMDM,SZLB from TS_SB_SBXX ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.VarChar, 500) };
            parameters[0].Value = BXH;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public DataSet GetDataSetByBxxLst(string Nsrsbh, List<Model.TS_BB_BXX> bmclst, string SSSQ)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * from TS_SB_SBXX ");
            builder.Append(" where NSRSBH=@NSRSBH and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500) };
            parameters[0].Value = Nsrsbh;
            parameters[1].Value = SSSQ;
            return DbHelperSQL.Query(builder.ToString(), parameters);
        }
    }
}
