namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_000000
    {
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1> inLstGdxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2> inLstGfxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_3> inLstGxqk)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql_OD_SD_A_N_000000_1(inBXH));
            cmdList.Add(this.GetDeleteSql_OD_SD_A_N_000000_2(inBXH));
            cmdList.Add(this.GetDeleteSql_OD_SD_A_N_000000_3(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 g in inLstGdxx)
            {
                cmdList.Add(this.GetAddSql_OD_SD_A_N_000000_1(g));
            }
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2 g in inLstGfxx)
            {
                cmdList.Add(this.GetAddSql_OD_SD_A_N_000000_2(g));
            }
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_3 g in inLstGxqk)
            {
                cmdList.Add(this.GetAddSql_OD_SD_A_N_000000_3(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_SD_A_N_000000_1(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_000000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_SD_A_N_000000_2(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_SD_A_N_000000_3(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_000000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_SD_A_N_000000_1(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_000000_1(");
            strSql.Append("BXH,LC,CHCB207,CSGJ107,CYRS104,CZJW108,GDZC206,HZNSQY101,HZSS208,JWZZ106,JZBWB204,KJDA202,KJHS203,KJZC205,SBLX,SDS209,SSGS109,SSHY103,SYDKJ201,ZCZB102,ZCZE105)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CHCB207,@CSGJ107,@CYRS104,@CZJW108,@GDZC206,@HZNSQY101,@HZSS208,@JWZZ106,@JZBWB204,@KJDA202,@KJHS203,@KJZC205,@SBLX,@SDS209,@SSGS109,@SSHY103,@SYDKJ201,@ZCZB102,@ZCZE105)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CHCB207", SqlDbType.VarChar, 200), new SqlParameter("@CSGJ107", SqlDbType.Int, 4), new SqlParameter("@CYRS104", SqlDbType.Int, 4), new SqlParameter("@CZJW108", SqlDbType.Int, 4), new SqlParameter("@GDZC206", SqlDbType.VarChar, 200), new SqlParameter("@HZNSQY101", SqlDbType.VarChar, 200), new SqlParameter("@HZSS208", SqlDbType.Int, 4), new SqlParameter("@JWZZ106", SqlDbType.Int, 4), new SqlParameter("@JZBWB204", SqlDbType.Int, 4), new SqlParameter("@KJDA202", SqlDbType.VarChar, 200), new SqlParameter("@KJHS203", SqlDbType.VarChar, 200), new SqlParameter("@KJZC205", SqlDbType.Int, 4), new SqlParameter("@SBLX", SqlDbType.Int, 4), new SqlParameter("@SDS209", SqlDbType.VarChar, 200), new SqlParameter("@SSGS109", SqlDbType.VarChar, 200), new SqlParameter("@SSHY103", SqlDbType.VarChar, 200), new SqlParameter("@SYDKJ201", SqlDbType.VarChar, 200), new SqlParameter("@ZCZB102", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE105", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CHCB207;
            parameters[3].Value = model.CSGJ107;
            parameters[4].Value = model.CYRS104;
            parameters[5].Value = model.CZJW108;
            parameters[6].Value = model.GDZC206;
            parameters[7].Value = model.HZNSQY101;
            parameters[8].Value = model.HZSS208;
            parameters[9].Value = model.JWZZ106;
            parameters[10].Value = model.JZBWB204;
            parameters[11].Value = model.KJDA202;
            parameters[12].Value = model.KJHS203;
            parameters[13].Value = model.KJZC205;
            parameters[14].Value = model.SBLX;
            parameters[15].Value = model.SDS209;
            parameters[16].Value = model.SSGS109;
            parameters[17].Value = model.SSHY103;
            parameters[18].Value = model.SYDKJ201;
            parameters[19].Value = model.ZCZB102;
            parameters[20].Value = model.ZCZE105;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_SD_A_N_000000_2(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_000000_2(");
            strSql.Append("BXH,GDMC,GJ,JJXZ,TZBL,ZJHM,ZJZL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@GDMC,@GJ,@JJXZ,@TZBL,@ZJHM,@ZJZL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GDMC", SqlDbType.VarChar, 200), new SqlParameter("@GJ", SqlDbType.VarChar, 200), new SqlParameter("@JJXZ", SqlDbType.VarChar, 200), new SqlParameter("@TZBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJHM", SqlDbType.VarChar, 200), new SqlParameter("@ZJZL", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.GDMC;
            parameters[2].Value = model.GJ;
            parameters[3].Value = model.JJXZ;
            parameters[4].Value = model.TZBL;
            parameters[5].Value = model.ZJHM;
            parameters[6].Value = model.ZJZL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_SD_A_N_000000_3(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_000000_3(");
            strSql.Append("BXH,BTZZ,JJXZ,NSRSBH,TZBL,TZJE,ZCDZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BTZZ,@JJXZ,@NSRSBH,@TZBL,@TZJE,@ZCDZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BTZZ", SqlDbType.VarChar, 200), new SqlParameter("@JJXZ", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@TZBL", SqlDbType.Decimal, 9), new SqlParameter("@TZJE", SqlDbType.Decimal, 9), new SqlParameter("@ZCDZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BTZZ;
            parameters[2].Value = model.JJXZ;
            parameters[3].Value = model.NSRSBH;
            parameters[4].Value = model.TZBL;
            parameters[5].Value = model.TZJE;
            parameters[6].Value = model.ZCDZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
