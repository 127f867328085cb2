namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_GX
    {
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx> inLstGxdxxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb> inLstGxjyb)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql_OD_GL_GX_Gxdxxx(inBXH));
            cmdList.Add(this.GetDeleteSql_OD_GL_GX_Gxjyb(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx g in inLstGxdxxx)
            {
                cmdList.Add(this.GetAddSql_OD_GL_GX_Gxdxxx(g));
            }
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb g in inLstGxjyb)
            {
                cmdList.Add(this.GetAddSql_OD_GL_GX_Gxjyb(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_GL_GX_Gxdxxx(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_GX_Gxdxxx ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetDeleteSql_OD_GL_GX_Gxjyb(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_GX_Gxjyb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_GL_GX_Gxdxxx(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_GX_Gxdxxx(");
            strSql.Append("BXH,LC,ISGL,GXLB,GLFMC,GJDM,GJMC,JYJE,DJFF,BZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ISGL,@GXLB,@GLFMC,@GJDM,@GJMC,@JYJE,@DJFF,@BZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ISGL", SqlDbType.Int, 4), new SqlParameter("@GXLB", SqlDbType.Int, 4), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@GJDM", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@JYJE", SqlDbType.Decimal, 9), new SqlParameter("@DJFF", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ISGL;
            parameters[3].Value = model.GXLB;
            parameters[4].Value = model.GLFMC;
            parameters[5].Value = model.GJDM;
            parameters[6].Value = model.GJMC;
            parameters[7].Value = model.JYJE;
            parameters[8].Value = model.DJFF;
            parameters[9].Value = model.BZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql_OD_GL_GX_Gxjyb(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_GX_Gxjyb(");
            strSql.Append("BXH,GR_ZE,GR_JK,GR_FGLJK,GR_GLJK,GR_GNGR,GR_FGLGR,GR_GLGR,XS_ZE,XS_CK,XS_FGLCK,XS_GLCK,XS_GNXS,XS_FGLXS,XS_GLXS,LLJG_GLJE,LLJG_FGLJE,QT_GLJE,QT_FGLJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@GR_ZE,@GR_JK,@GR_FGLJK,@GR_GLJK,@GR_GNGR,@GR_FGLGR,@GR_GLGR,@XS_ZE,@XS_CK,@XS_FGLCK,@XS_GLCK,@XS_GNXS,@XS_FGLXS,@XS_GLXS,@LLJG_GLJE,@LLJG_FGLJE,@QT_GLJE,@QT_FGLJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GR_ZE", SqlDbType.Decimal, 9), new SqlParameter("@GR_JK", SqlDbType.Decimal, 9), new SqlParameter("@GR_FGLJK", SqlDbType.Decimal, 9), new SqlParameter("@GR_GLJK", SqlDbType.Decimal, 9), new SqlParameter("@GR_GNGR", SqlDbType.Decimal, 9), new SqlParameter("@GR_FGLGR", SqlDbType.Decimal, 9), new SqlParameter("@GR_GLGR", SqlDbType.Decimal, 9), new SqlParameter("@XS_ZE", SqlDbType.Decimal, 9), new SqlParameter("@XS_CK", SqlDbType.Decimal, 9), new SqlParameter("@XS_FGLCK", SqlDbType.Decimal, 9), new SqlParameter("@XS_GLCK", SqlDbType.Decimal, 9), new SqlParameter("@XS_GNXS", SqlDbType.Decimal, 9), new SqlParameter("@XS_FGLXS", SqlDbType.Decimal, 9), new SqlParameter("@XS_GLXS", SqlDbType.Decimal, 9), new SqlParameter("@LLJG_GLJE", SqlDbType.Decimal, 9), new SqlParameter("@LLJG_FGLJE", SqlDbType.Decimal, 9), new SqlParameter("@QT_GLJE", SqlDbType.Decimal, 9), new SqlParameter("@QT_FGLJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.GR_ZE;
            parameters[2].Value = model.GR_JK;
            parameters[3].Value = model.GR_FGLJK;
            parameters[4].Value = model.GR_GLJK;
            parameters[5].Value = model.GR_GNGR;
            parameters[6].Value = model.GR_FGLGR;
            parameters[7].Value = model.GR_GLGR;
            parameters[8].Value = model.XS_ZE;
            parameters[9].Value = model.XS_CK;
            parameters[10].Value = model.XS_FGLCK;
            parameters[11].Value = model.XS_GLCK;
            parameters[12].Value = model.XS_GNXS;
            parameters[13].Value = model.XS_FGLXS;
            parameters[14].Value = model.XS_GLXS;
            parameters[15].Value = model.LLJG_GLJE;
            parameters[16].Value = model.LLJG_FGLJE;
            parameters[17].Value = model.QT_GLJE;
            parameters[18].Value = model.QT_FGLJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
