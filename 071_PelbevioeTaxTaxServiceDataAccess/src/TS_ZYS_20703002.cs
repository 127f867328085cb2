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
    /// 数据访问类:TS_ZYS_20703002
    /// </summary>
    public class TS_ZYS_20703002
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_ZYS_20703002");
        }
        public Model.TS_ZYS_20703002 DataRowToModel(DataRow row)
        {
            Model.TS_ZYS_20703002 model = new Model.TS_ZYS_20703002();
            if (row != null)
            {
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
                if ((row["ykxse"] != null) && (row["ykxse"].ToString() != ""))
                {
                    model.ykxse = decimal.Parse(row["ykxse"].ToString());
                }
                if ((row["jkxse"] != null) && (row["jkxse"].ToString() != ""))
                {
                    model.jkxse = decimal.Parse(row["jkxse"].ToString());
                }
                if ((row["zsl"] != null) && (row["zsl"].ToString() != ""))
                {
                    model.zsl = decimal.Parse(row["zsl"].ToString());
                }
                if ((row["zsxse"] != null) && (row["zsxse"].ToString() != ""))
                {
                    model.zsxse = decimal.Parse(row["zsxse"].ToString());
                }
                if ((row["kcyzf"] != null) && (row["kcyzf"].ToString() != ""))
                {
                    model.kcyzf = decimal.Parse(row["kcyzf"].ToString());
                }
                if ((row["kcwgje"] != null) && (row["kcwgje"].ToString() != ""))
                {
                    model.kcwgje = decimal.Parse(row["kcwgje"].ToString());
                }
                if ((row["xse"] != null) && (row["xse"].ToString() != ""))
                {
                    model.xse = decimal.Parse(row["xse"].ToString());
                }
                if ((row["jsdw"] != null) && (row["jsdw"].ToString() != ""))
                {
                    model.jsdw = row["jsdw"].ToString();
                }
                if ((row["ykxsl"] != null) && (row["ykxsl"].ToString() != ""))
                {
                    model.ykxsl = decimal.Parse(row["ykxsl"].ToString());
                }
                if ((row["jkxsl"] != null) && (row["jkxsl"].ToString() != ""))
                {
                    model.jkxsl = decimal.Parse(row["jkxsl"].ToString());
                }
                if ((row["xkb"] != null) && (row["xkb"].ToString() != ""))
                {
                    model.xkb = decimal.Parse(row["xkb"].ToString());
                }
                if ((row["zsxsl"] != null) && (row["zsxsl"].ToString() != ""))
                {
                    model.zsxsl = decimal.Parse(row["zsxsl"].ToString());
                }
                if ((row["xsl"] != null) && (row["xsl"].ToString() != ""))
                {
                    model.xsl = decimal.Parse(row["xsl"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,zspm,zszm,ykxse,jkxse,zsl,zsxse,kcyzf,kcwgje,xse,jsdw,ykxsl,jkxsl,xkb,zsxsl,xsl ");
            builder.Append(" FROM TS_ZYS_20703002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_ZYS_20703002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_ZYS_20703002(");
            builder.Append("bxh,lc,zspm,zszm,ykxse,jkxse,zsl,zsxse,kcyzf,kcwgje,xse,jsdw,ykxsl,jkxsl,xkb,zsxsl,xsl)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@zspm,@zszm,@ykxse,@jkxse,@zsl,@zsxse,@kcyzf,@kcwgje,@xse,@jsdw,@ykxsl,@jkxsl,@xkb,@zsxsl,@xsl)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@ykxse", SqlDbType.Decimal, 9), new SqlParameter("@jkxse", SqlDbType.Decimal, 9), new SqlParameter("@zsl", SqlDbType.Decimal, 9), new SqlParameter("@zsxse", SqlDbType.Decimal, 9), new SqlParameter("@kcyzf", SqlDbType.Decimal, 9), new SqlParameter("@kcwgje", SqlDbType.Decimal, 9), new SqlParameter("@xse", SqlDbType.Decimal, 9), new SqlParameter("@jsdw", SqlDbType.VarChar, 500), new SqlParameter("@ykxsl", SqlDbType.Decimal, 9), new SqlParameter("@jkxsl", SqlDbType.Decimal, 9), new SqlParameter("@xkb", SqlDbType.Decimal, 9), new SqlParameter("@zsxsl", SqlDbType.Decimal, 9), new SqlParameter("@xsl", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zspm;
            parameters[3].Value = model.zszm;
            parameters[4].Value = model.ykxse;
            parameters[5].Value = model.jkxse;
            parameters[6].Value = model.zsl;
            parameters[7].Value = model.zsxse;
            parameters[8].Value = model.kcyzf;
            parameters[9].Value = model.kcwgje;
            parameters[10].Value = model.xse;
            parameters[11].Value = model.jsdw;
            parameters[12].Value = model.ykxsl;
            parameters[13].Value = model.jkxsl;
            parameters[14].Value = model.xkb;
            parameters[15].Value = model.zsxsl;
            parameters[16].Value = model.xsl;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_ZYS_20703002 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_ZYS_20703002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,zspm,zszm,ykxse,jkxse,zsl,zsxse,kcyzf,kcwgje,xse,jsdw,ykxsl,jkxsl,xkb,zsxsl,xsl from TS_ZYS_20703002 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_ZYS_20703002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_ZYS_20703002 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_ZYS_20703002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
