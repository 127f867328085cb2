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
    /// 数据访问类:TS_ZYS_20701001
    /// </summary>
    public class TS_ZYS_20701001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_ZYS_20701001");
        }
        public Model.TS_ZYS_20701001 DataRowToModel(DataRow row)
        {
            Model.TS_ZYS_20701001 model = new Model.TS_ZYS_20701001();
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
                if ((row["xsl"] != null) && (row["xsl"].ToString() != ""))
                {
                    model.xsl = decimal.Parse(row["xsl"].ToString());
                }
                if ((row["xse"] != null) && (row["xse"].ToString() != ""))
                {
                    model.xse = decimal.Parse(row["xse"].ToString());
                }
                if ((row["zsl"] != null) && (row["zsl"].ToString() != ""))
                {
                    model.zsl = decimal.Parse(row["zsl"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["bqynse"] != null) && (row["bqynse"].ToString() != ""))
                {
                    model.bqynse = decimal.Parse(row["bqynse"].ToString());
                }
                if ((row["jzbl"] != null) && (row["jzbl"].ToString() != ""))
                {
                    model.jzbl = decimal.Parse(row["jzbl"].ToString());
                }
                if ((row["bqjmse"] != null) && (row["bqjmse"].ToString() != ""))
                {
                    model.bqjmse = decimal.Parse(row["bqjmse"].ToString());
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["bqyjse"] != null) && (row["bqyjse"].ToString() != ""))
                {
                    model.bqyjse = decimal.Parse(row["bqyjse"].ToString());
                }
                if ((row["bqybse"] != null) && (row["bqybse"].ToString() != ""))
                {
                    model.bqybse = decimal.Parse(row["bqybse"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,zspm,zszm,xsl,xse,zsl,sl,bqynse,jzbl,bqjmse,jmxzdm,bqyjse,bqybse ");
            builder.Append(" FROM TS_ZYS_20701001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_ZYS_20701001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_ZYS_20701001(");
            builder.Append("bxh,lc,zspm,zszm,xsl,xse,zsl,sl,bqynse,jzbl,bqjmse,jmxzdm,bqyjse,bqybse)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@zspm,@zszm,@xsl,@xse,@zsl,@sl,@bqynse,@jzbl,@bqjmse,@jmxzdm,@bqyjse,@bqybse)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@xsl", SqlDbType.Decimal, 9), new SqlParameter("@xse", SqlDbType.Decimal, 9), new SqlParameter("@zsl", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@bqynse", SqlDbType.Decimal, 9), new SqlParameter("@jzbl", SqlDbType.Decimal, 9), new SqlParameter("@bqjmse", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@bqyjse", SqlDbType.Decimal, 9), new SqlParameter("@bqybse", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zspm;
            parameters[3].Value = model.zszm;
            parameters[4].Value = model.xsl;
            parameters[5].Value = model.xse;
            parameters[6].Value = model.zsl;
            parameters[7].Value = model.sl;
            parameters[8].Value = model.bqynse;
            parameters[9].Value = model.jzbl;
            parameters[10].Value = model.bqjmse;
            parameters[11].Value = model.jmxzdm;
            parameters[12].Value = model.bqyjse;
            parameters[13].Value = model.bqybse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_ZYS_20701001 ");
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
        public Model.TS_ZYS_20701001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,zspm,zszm,xsl,xse,zsl,sl,bqynse,jzbl,bqjmse,jmxzdm,bqyjse,bqybse from TS_ZYS_20701001 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_ZYS_20701001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_ZYS_20701001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_ZYS_20701001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
