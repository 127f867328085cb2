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
    /// 数据访问类:TS_HBS_10121003
    /// </summary>
    public class TS_HBS_10121003
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121003");
        }
        public Model.TS_HBS_10121003 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121003 model = new Model.TS_HBS_10121003();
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
                if ((row["yf"] != null) && (row["yf"].ToString() != ""))
                {
                    model.yf = row["yf"].ToString();
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zspm_mc"] != null) && (row["zspm_mc"].ToString() != ""))
                {
                    model.zspm_mc = row["zspm_mc"].ToString();
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
                if ((row["zszm_mc"] != null) && (row["zszm_mc"].ToString() != ""))
                {
                    model.zszm_mc = row["zszm_mc"].ToString();
                }
                if ((row["bygtfwcl"] != null) && (row["bygtfwcl"].ToString() != ""))
                {
                    model.bygtfwcl = decimal.Parse(row["bygtfwcl"].ToString());
                }
                if ((row["bygtfwccl"] != null) && (row["bygtfwccl"].ToString() != ""))
                {
                    model.bygtfwccl = decimal.Parse(row["bygtfwccl"].ToString());
                }
                if ((row["bygtfwczl"] != null) && (row["bygtfwczl"].ToString() != ""))
                {
                    model.bygtfwczl = decimal.Parse(row["bygtfwczl"].ToString());
                }
                if ((row["byysgtfwppl"] != null) && (row["byysgtfwppl"].ToString() != ""))
                {
                    model.byysgtfwppl = decimal.Parse(row["byysgtfwppl"].ToString());
                }
                if ((row["JE1"] != null) && (row["JE1"].ToString() != ""))
                {
                    model.JE1 = decimal.Parse(row["JE1"].ToString());
                }
                if ((row["JE2"] != null) && (row["JE2"].ToString() != ""))
                {
                    model.JE2 = decimal.Parse(row["JE2"].ToString());
                }
                if ((row["BZ1"] != null) && (row["BZ1"].ToString() != ""))
                {
                    model.BZ1 = row["BZ1"].ToString();
                }
                if ((row["BZ2"] != null) && (row["BZ2"].ToString() != ""))
                {
                    model.BZ2 = row["BZ2"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,yf,zspm,zspm_mc,zszm,zszm_mc,bygtfwcl,bygtfwccl,bygtfwczl,byysgtfwppl,JE1,JE2,BZ1,BZ2 ");
            builder.Append(" FROM TS_HBS_10121003 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121003(");
            builder.Append("bxh,lc,yf,zspm,zspm_mc,zszm,zszm_mc,bygtfwcl,bygtfwccl,bygtfwczl,byysgtfwppl,JE1,JE2,BZ1,BZ2)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@yf,@zspm,@zspm_mc,@zszm,@zszm_mc,@bygtfwcl,@bygtfwccl,@bygtfwczl,@byysgtfwppl,@JE1,@JE2,@BZ1,@BZ2)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@yf", SqlDbType.VarChar, 500), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zspm_mc", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@zszm_mc", SqlDbType.VarChar, 500), new SqlParameter("@bygtfwcl", SqlDbType.Decimal, 9), new SqlParameter("@bygtfwccl", SqlDbType.Decimal, 9), new SqlParameter("@bygtfwczl", SqlDbType.Decimal, 9), new SqlParameter("@byysgtfwppl", SqlDbType.Decimal, 9), new SqlParameter("@JE1", SqlDbType.Decimal, 9), new SqlParameter("@JE2", SqlDbType.Decimal, 9), new SqlParameter("@BZ1", SqlDbType.VarChar, 500), new SqlParameter("@BZ2", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.yf;
            parameters[3].Value = model.zspm;
            parameters[4].Value = model.zspm_mc;
            parameters[5].Value = model.zszm;
            parameters[6].Value = model.zszm_mc;
            parameters[7].Value = model.bygtfwcl;
            parameters[8].Value = model.bygtfwccl;
            parameters[9].Value = model.bygtfwczl;
            parameters[10].Value = model.byysgtfwppl;
            parameters[11].Value = model.JE1;
            parameters[12].Value = model.JE2;
            parameters[13].Value = model.BZ1;
            parameters[14].Value = model.BZ2;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121003 ");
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
        public Model.TS_HBS_10121003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,yf,zspm,zspm_mc,zszm,zszm_mc,bygtfwcl,bygtfwccl,bygtfwczl,byysgtfwppl,JE1,JE2,BZ1,BZ2 from TS_HBS_10121003 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121003 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
