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
    /// 数据访问类:TS_YYS_20303001
    /// </summary>
    public class TS_YYS_20303001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20303001");
        }
        public Model.TS_YYS_20303001 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20303001 model = new Model.TS_YYS_20303001();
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
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jmxzmc"] != null) && (row["jmxzmc"].ToString() != ""))
                {
                    model.jmxzmc = row["jmxzmc"].ToString();
                }
                if ((row["jmssr"] != null) && (row["jmssr"].ToString() != ""))
                {
                    model.jmssr = decimal.Parse(row["jmssr"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["bz"] != null) && (row["bz"].ToString() != ""))
                {
                    model.bz = row["bz"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,zspm,jmxzdm,jmxzmc,jmssr,sl,jmse,bz ");
            builder.Append(" FROM TS_YYS_20303001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20303001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20303001(");
            builder.Append("bxh,lc,zspm,jmxzdm,jmxzmc,jmssr,sl,jmse,bz)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@zspm,@jmxzdm,@jmxzmc,@jmssr,@sl,@jmse,@bz)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc", SqlDbType.VarChar, 500), new SqlParameter("@jmssr", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@bz", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zspm;
            parameters[3].Value = model.jmxzdm;
            parameters[4].Value = model.jmxzmc;
            parameters[5].Value = model.jmssr;
            parameters[6].Value = model.sl;
            parameters[7].Value = model.jmse;
            parameters[8].Value = model.bz;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20303001 ");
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
        public Model.TS_YYS_20303001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,zspm,jmxzdm,jmxzmc,jmssr,sl,jmse,bz from TS_YYS_20303001 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20303001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20303001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20303001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
