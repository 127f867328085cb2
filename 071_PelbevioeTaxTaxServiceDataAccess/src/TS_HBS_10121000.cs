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
    /// 数据访问类:TS_HBS_10121000
    /// </summary>
    public class TS_HBS_10121000
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121000");
        }
        public Model.TS_HBS_10121000 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121000 model = new Model.TS_HBS_10121000();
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
                if ((row["sybh"] != null) && (row["sybh"].ToString() != ""))
                {
                    model.sybh = row["sybh"].ToString();
                }
                if ((row["pfkmc"] != null) && (row["pfkmc"].ToString() != ""))
                {
                    model.pfkmc = row["pfkmc"].ToString();
                }
                if ((row["jsyj"] != null) && (row["jsyj"].ToString() != ""))
                {
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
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
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["bqyn"] != null) && (row["bqyn"].ToString() != ""))
                {
                    model.bqyn = decimal.Parse(row["bqyn"].ToString());
                }
                if ((row["bqjm"] != null) && (row["bqjm"].ToString() != ""))
                {
                    model.bqjm = decimal.Parse(row["bqjm"].ToString());
                }
                if ((row["bqyjse"] != null) && (row["bqyjse"].ToString() != ""))
                {
                    model.bqyjse = decimal.Parse(row["bqyjse"].ToString());
                }
                if ((row["bqybse"] != null) && (row["bqybse"].ToString() != ""))
                {
                    model.bqybse = decimal.Parse(row["bqybse"].ToString());
                }
                if ((row["BZ1"] != null) && (row["BZ1"].ToString() != ""))
                {
                    model.BZ1 = row["BZ1"].ToString();
                }
                if ((row["JE1"] != null) && (row["JE1"].ToString() != ""))
                {
                    model.JE1 = decimal.Parse(row["JE1"].ToString());
                }
                if ((row["BZ2"] != null) && (row["BZ2"].ToString() != ""))
                {
                    model.BZ2 = row["BZ2"].ToString();
                }
                if ((row["JE2"] != null) && (row["JE2"].ToString() != ""))
                {
                    model.JE2 = decimal.Parse(row["JE2"].ToString());
                }
                if ((row["hbsjcxxuuid"] != null) && (row["hbsjcxxuuid"].ToString() != ""))
                {
                    model.hbsjcxxuuid = row["hbsjcxxuuid"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,sybh,pfkmc,jsyj,zspm,zspm_mc,zszm,zszm_mc,dwse,bqyn,bqjm,bqyjse,bqybse,BZ1,JE1,BZ2,JE2,hbsjcxxuuid ");
            builder.Append(" FROM TS_HBS_10121000 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121000(");
            builder.Append("bxh,lc,sybh,pfkmc,jsyj,zspm,zspm_mc,zszm,zszm_mc,dwse,bqyn,bqjm,bqyjse,bqybse,BZ1,JE1,BZ2,JE2,hbsjcxxuuid)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@sybh,@pfkmc,@jsyj,@zspm,@zspm_mc,@zszm,@zszm_mc,@dwse,@bqyn,@bqjm,@bqyjse,@bqybse,@BZ1,@JE1,@BZ2,@JE2,@hbsjcxxuuid)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sybh", SqlDbType.VarChar, 500), new SqlParameter("@pfkmc", SqlDbType.VarChar, 500), new SqlParameter("@jsyj", SqlDbType.Decimal, 9), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zspm_mc", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@zszm_mc", SqlDbType.VarChar, 500), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@bqyn", SqlDbType.Decimal, 9), new SqlParameter("@bqjm", SqlDbType.Decimal, 9), new SqlParameter("@bqyjse", SqlDbType.Decimal, 9), new SqlParameter("@bqybse", SqlDbType.Decimal, 9), new SqlParameter("@BZ1", SqlDbType.VarChar, 500), new SqlParameter("@JE1", SqlDbType.Decimal, 9), new SqlParameter("@BZ2", SqlDbType.VarChar, 500), new SqlParameter("@JE2", SqlDbType.Decimal, 9), new SqlParameter("@hbsjcxxuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.sybh;
            parameters[3].Value = model.pfkmc;
            parameters[4].Value = model.jsyj;
            parameters[5].Value = model.zspm;
            parameters[6].Value = model.zspm_mc;
            parameters[7].Value = model.zszm;
            parameters[8].Value = model.zszm_mc;
            parameters[9].Value = model.dwse;
            parameters[10].Value = model.bqyn;
            parameters[11].Value = model.bqjm;
            parameters[12].Value = model.bqyjse;
            parameters[13].Value = model.bqybse;
            parameters[14].Value = model.BZ1;
            parameters[15].Value = model.JE1;
            parameters[16].Value = model.BZ2;
            parameters[17].Value = model.JE2;
            parameters[18].Value = model.hbsjcxxuuid;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121000 ");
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
        public Model.TS_HBS_10121000 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,sybh,pfkmc,jsyj,zspm,zspm_mc,zszm,zszm_mc,dwse,bqyn,bqjm,bqyjse,bqybse,BZ1,JE1,BZ2,JE2,hbsjcxxuuid from TS_HBS_10121000 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121000> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121000 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121000 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
