namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_LW
    {
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy> inLstJwlwjy, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb> inLstLwjyb)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql_OD_GL_LW_Jwlwjy(inBXH));
            cmdList.Add(this.GetDeleteSql_OD_GL_LW_Lwjyb(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy g in inLstJwlwjy)
            {
                cmdList.Add(this.GetAddSql_OD_GL_LW_Jwlwjy(g));
            }
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb g in inLstLwjyb)
            {
                cmdList.Add(this.GetAddSql_OD_GL_LW_Lwjyb(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_GL_LW_Jwlwjy(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_LW_Jwlwjy ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_GL_LW_Lwjyb(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_LW_Lwjyb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_GL_LW_Jwlwjy(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_LW_Jwlwjy(");
            strSql.Append("BXH,BZ,GJMC,GLFMC,ISGL,JYJE,LWZL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BZ,@GJMC,@GLFMC,@ISGL,@JYJE,@LWZL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@ISGL", SqlDbType.Int, 4), new SqlParameter("@JYJE", SqlDbType.Decimal, 9), new SqlParameter("@LWZL", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BZ;
            parameters[2].Value = model.GJMC;
            parameters[3].Value = model.GLFMC;
            parameters[4].Value = model.ISGL;
            parameters[5].Value = model.JYJE;
            parameters[6].Value = model.LWZL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_GL_LW_Lwjyb(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_LW_Lwjyb(");
            strSql.Append("BXH,SR_JNFGLSR,SR_JNGLSR,SR_JNSR,SR_JWFGLSR,SR_JWGLSR,SR_JWSR,SR_ZE,ZC_JNFGLZC,ZC_JNGLZC,ZC_JNZC,ZC_JWFGLZC,ZC_JWGLZC,ZC_JWZC,ZC_LWZC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@SR_JNFGLSR,@SR_JNGLSR,@SR_JNSR,@SR_JWFGLSR,@SR_JWGLSR,@SR_JWSR,@SR_ZE,@ZC_JNFGLZC,@ZC_JNGLZC,@ZC_JNZC,@ZC_JWFGLZC,@ZC_JWGLZC,@ZC_JWZC,@ZC_LWZC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@SR_JNFGLSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JNGLSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JNSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JWFGLSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JWGLSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JWSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_ZE", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JNFGLZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JNGLZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JNZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JWFGLZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JWGLZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JWZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_LWZC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.SR_JNFGLSR;
            parameters[2].Value = model.SR_JNGLSR;
            parameters[3].Value = model.SR_JNSR;
            parameters[4].Value = model.SR_JWFGLSR;
            parameters[5].Value = model.SR_JWGLSR;
            parameters[6].Value = model.SR_JWSR;
            parameters[7].Value = model.SR_ZE;
            parameters[8].Value = model.ZC_JNFGLZC;
            parameters[9].Value = model.ZC_JNGLZC;
            parameters[10].Value = model.ZC_JNZC;
            parameters[11].Value = model.ZC_JWFGLZC;
            parameters[12].Value = model.ZC_JWGLZC;
            parameters[13].Value = model.ZC_JWZC;
            parameters[14].Value = model.ZC_LWZC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
