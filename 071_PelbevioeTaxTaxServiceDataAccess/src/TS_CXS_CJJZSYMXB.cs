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
    /// 数据访问类:TS_CXS_CJJZSYMXB
    /// </summary>
    public class TS_CXS_CJJZSYMXB
    {
        public Model.TS_CXS_CJJZSYMXB DataRowToModel(DataRow row)
        {
            Model.TS_CXS_CJJZSYMXB model = new Model.TS_CXS_CJJZSYMXB();
            if (row != null)
            {
                if ((row["cjsyuuid"] != null) && (row["cjsyuuid"].ToString() != ""))
                {
                    model.cjsyuuid = row["cjsyuuid"].ToString();
                }
                if ((row["fyxxuuid"] != null) && (row["fyxxuuid"].ToString() != ""))
                {
                    model.fyxxuuid = row["fyxxuuid"].ToString();
                }
                if ((row["fcyz"] != null) && (row["fcyz"].ToString() != ""))
                {
                    model.fcyz = decimal.Parse(row["fcyz"].ToString());
                }
                if ((row["czwyz"] != null) && (row["czwyz"].ToString() != ""))
                {
                    model.czwyz = decimal.Parse(row["czwyz"].ToString());
                }
                if ((row["czfcmj"] != null) && (row["czfcmj"].ToString() != ""))
                {
                    model.czfcmj = decimal.Parse(row["czfcmj"].ToString());
                }
                if ((row["jsbl"] != null) && (row["jsbl"].ToString() != ""))
                {
                    model.jsbl = decimal.Parse(row["jsbl"].ToString());
                }
                if ((row["yxqq"] != null) && (row["yxqq"].ToString() != ""))
                {
                    model.yxqq = row["yxqq"].ToString();
                }
                if ((row["yxqz"] != null) && (row["yxqz"].ToString() != ""))
                {
                    model.yxqz = row["yxqz"].ToString();
                }
                if ((row["ycjsyuuid"] != null) && (row["ycjsyuuid"].ToString() != ""))
                {
                    model.ycjsyuuid = row["ycjsyuuid"].ToString();
                }
                if ((row["zspm_dm"] != null) && (row["zspm_dm"].ToString() != ""))
                {
                    model.zspm_dm = row["zspm_dm"].ToString();
                }
                if ((row["yxbz"] != null) && (row["yxbz"].ToString() != ""))
                {
                    model.yxbz = row["yxbz"].ToString();
                }
                if ((row["bgbm"] != null) && (row["bgbm"].ToString() != ""))
                {
                    model.bgbm = row["bgbm"].ToString();
                }
                if ((row["lrr_dm"] != null) && (row["lrr_dm"].ToString() != ""))
                {
                    model.lrr_dm = row["lrr_dm"].ToString();
                }
                if ((row["lrrq"] != null) && (row["lrrq"].ToString() != ""))
                {
                    model.lrrq = row["lrrq"].ToString();
                }
                if ((row["xgr_dm"] != null) && (row["xgr_dm"].ToString() != ""))
                {
                    model.xgr_dm = row["xgr_dm"].ToString();
                }
                if ((row["xgrq"] != null) && (row["xgrq"].ToString() != ""))
                {
                    model.xgrq = row["xgrq"].ToString();
                }
                if ((row["sjgsdq"] != null) && (row["sjgsdq"].ToString() != ""))
                {
                    model.sjgsdq = row["sjgsdq"].ToString();
                }
                if ((row["jmxzdmxx"] != null) && (row["jmxzdmxx"].ToString() != ""))
                {
                    model.jmxzdmxx = row["jmxzdmxx"].ToString();
                }
                if ((row["jmshj"] != null) && (row["jmshj"].ToString() != ""))
                {
                    model.jmshj = decimal.Parse(row["jmshj"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select cjsyuuid,fyxxuuid,fcyz,czwyz,czfcmj,jsbl,yxqq,yxqz,ycjsyuuid,zspm_dm,yxbz,bgbm,lrr_dm,lrrq,xgr_dm,xgrq,sjgsdq,jmxzdmxx,jmshj ");
            builder.Append(" FROM TS_CXS_CJJZSYMXB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CXS_CJJZSYMXB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_CJJZSYMXB(");
            builder.Append("cjsyuuid,fyxxuuid,fcyz,czwyz,czfcmj,jsbl,yxqq,yxqz,ycjsyuuid,zspm_dm,yxbz,bgbm,lrr_dm,lrrq,xgr_dm,xgrq,sjgsdq,jmxzdmxx,jmshj)");
            builder.Append(" values (");
            builder.Append("@cjsyuuid,@fyxxuuid,@fcyz,@czwyz,@czfcmj,@jsbl,@yxqq,@yxqz,@ycjsyuuid,@zspm_dm,@yxbz,@bgbm,@lrr_dm,@lrrq,@xgr_dm,@xgrq,@sjgsdq,@jmxzdmxx,@jmshj)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@cjsyuuid", SqlDbType.VarChar, 500), new SqlParameter("@fyxxuuid", SqlDbType.VarChar, 500), new SqlParameter("@fcyz", SqlDbType.Decimal, 9), new SqlParameter("@czwyz", SqlDbType.Decimal, 9), new SqlParameter("@czfcmj", SqlDbType.Decimal, 9), new SqlParameter("@jsbl", SqlDbType.Decimal, 9), new SqlParameter("@yxqq", SqlDbType.VarChar, 500), new SqlParameter("@yxqz", SqlDbType.VarChar, 500), new SqlParameter("@ycjsyuuid", SqlDbType.VarChar, 500), new SqlParameter("@zspm_dm", SqlDbType.VarChar, 500), new SqlParameter("@yxbz", SqlDbType.VarChar, 500), new SqlParameter("@bgbm", SqlDbType.VarChar, 500), new SqlParameter("@lrr_dm", SqlDbType.VarChar, 500), new SqlParameter("@lrrq", SqlDbType.VarChar, 500), new SqlParameter("@xgr_dm", SqlDbType.VarChar, 500), new SqlParameter("@xgrq", SqlDbType.VarChar, 500), new SqlParameter("@sjgsdq", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdmxx", SqlDbType.VarChar, 500), new SqlParameter("@jmshj", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.cjsyuuid;
            parameters[1].Value = model.fyxxuuid;
            parameters[2].Value = model.fcyz;
            parameters[3].Value = model.czwyz;
            parameters[4].Value = model.czfcmj;
            parameters[5].Value = model.jsbl;
            parameters[6].Value = model.yxqq;
            parameters[7].Value = model.yxqz;
            parameters[8].Value = model.ycjsyuuid;
            parameters[9].Value = model.zspm_dm;
            parameters[10].Value = model.yxbz;
            parameters[11].Value = model.bgbm;
            parameters[12].Value = model.lrr_dm;
            parameters[13].Value = model.lrrq;
            parameters[14].Value = model.xgr_dm;
            parameters[15].Value = model.xgrq;
            parameters[16].Value = model.sjgsdq;
            parameters[17].Value = model.jmxzdmxx;
            parameters[18].Value = model.jmshj;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(string cjsyuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_CJJZSYMXB ");
            builder.Append(" where cjsyuuid=@cjsyuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@cjsyuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = cjsyuuid;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public bool Add(Model.TS_CXS_CJJZSYMXB model)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_CXS_CJJZSYMXB GetModel(string cjsyuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select cjsyuuid,fyxxuuid,fcyz,czwyz,czfcmj,jsbl,yxqq,yxqz,ycjsyuuid,zspm_dm,yxbz,bgbm,lrr_dm,lrrq,xgr_dm,xgrq,sjgsdq,jmxzdmxx,jmshj from TS_CXS_CJJZSYMXB ");
            builder.Append(" where cjsyuuid=@cjsyuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@cjsyuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = cjsyuuid;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(string cjsyuuid, List<Model.TS_CXS_CJJZSYMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CXS_CJJZSYMXB ");
                builder.Append(" where cjsyuuid=@cjsyuuid ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@cjsyuuid", SqlDbType.VarChar, 500) };
                parameters[0].Value = cjsyuuid;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CXS_CJJZSYMXB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
