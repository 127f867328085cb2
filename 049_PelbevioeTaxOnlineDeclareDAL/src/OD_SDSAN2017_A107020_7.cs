namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A107020_7
    {
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_7> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_7 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107020_7 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_7 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A107020_7(");
            strSql.Append("BXH,LC,JMSDE,NSTZE,XGSF,XMCB,XMMC,XMSDJBXM,XMSDMSXM,XMSR,YFTQJFY,YHFS,YHSXMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JMSDE,@NSTZE,@XGSF,@XMCB,@XMMC,@XMSDJBXM,@XMSDMSXM,@XMSR,@YFTQJFY,@YHFS,@YHSXMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JMSDE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@XGSF", SqlDbType.Decimal, 9), new SqlParameter("@XMCB", SqlDbType.Decimal, 9), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@XMSDJBXM", SqlDbType.Decimal, 9), new SqlParameter("@XMSDMSXM", SqlDbType.Decimal, 9), new SqlParameter("@XMSR", SqlDbType.Decimal, 9), new SqlParameter("@YFTQJFY", SqlDbType.Decimal, 9), new SqlParameter("@YHFS", SqlDbType.VarChar, 200), new SqlParameter("@YHSXMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JMSDE;
            parameters[3].Value = model.NSTZE;
            parameters[4].Value = model.XGSF;
            parameters[5].Value = model.XMCB;
            parameters[6].Value = model.XMMC;
            parameters[7].Value = model.XMSDJBXM;
            parameters[8].Value = model.XMSDMSXM;
            parameters[9].Value = model.XMSR;
            parameters[10].Value = model.YFTQJFY;
            parameters[11].Value = model.YHFS;
            parameters[12].Value = model.YHSXMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
