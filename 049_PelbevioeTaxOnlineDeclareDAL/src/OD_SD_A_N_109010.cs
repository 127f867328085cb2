namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_109010
    {
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1> inLstGdxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2> inLstGfxx)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql_OD_SD_A_N_109010_1(inBXH));
            cmdList.Add(this.GetDeleteSql_OD_SD_A_N_109010_2(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1 g in inLstGdxx)
            {
                cmdList.Add(this.GetAddSql_OD_SD_A_N_109010_1(g));
            }
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2 g in inLstGfxx)
            {
                cmdList.Add(this.GetAddSql_OD_SD_A_N_109010_2(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_SD_A_N_109010_1(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_109010_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_SD_A_N_109010_2(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_109010_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_SD_A_N_109010_1(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_109010_1(");
            strSql.Append("BXH,LC,ZJGMC,NSRSBH,YNSDS,ZJGFT,ZJGCZ,FZJGFT)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ZJGMC,@NSRSBH,@YNSDS,@ZJGFT,@ZJGCZ,@FZJGFT)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZJGMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@YNSDS", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFT", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZ", SqlDbType.Decimal, 9), new SqlParameter("@FZJGFT", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZJGMC;
            parameters[3].Value = model.NSRSBH;
            parameters[4].Value = model.YNSDS;
            parameters[5].Value = model.ZJGFT;
            parameters[6].Value = model.ZJGCZ;
            parameters[7].Value = model.FZJGFT;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_SD_A_N_109010_2(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_109010_2(");
            strSql.Append("BXH,LC,FPBL,FPSDS,FZJGMC,NSRSBH,YYSR,ZCZE,ZGXC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FPBL,@FPSDS,@FZJGMC,@NSRSBH,@YYSR,@ZCZE,@ZGXC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FPBL", SqlDbType.Decimal, 9), new SqlParameter("@FPSDS", SqlDbType.Decimal, 9), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@YYSR", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@ZGXC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FPBL;
            parameters[3].Value = model.FPSDS;
            parameters[4].Value = model.FZJGMC;
            parameters[5].Value = model.NSRSBH;
            parameters[6].Value = model.YYSR;
            parameters[7].Value = model.ZCZE;
            parameters[8].Value = model.ZGXC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
