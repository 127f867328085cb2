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
    /// 数据访问类:TS_YYS_20302004
    /// </summary>
    public class TS_YYS_20302004
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302004");
        }
        public Model.TS_YYS_20302004 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302004 model = new Model.TS_YYS_20302004();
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
                if ((row["sbh"] != null) && (row["sbh"].ToString() != ""))
                {
                    model.sbh = row["sbh"].ToString();
                }
                if ((row["htqyrq"] != null) && (row["htqyrq"].ToString() != ""))
                {
                    model.htqyrq = row["htqyrq"].ToString();
                }
                if ((row["jxqyrq"] != null) && (row["jxqyrq"].ToString() != ""))
                {
                    model.jxqyrq = row["jxqyrq"].ToString();
                }
                if ((row["hbmc"] != null) && (row["hbmc"].ToString() != ""))
                {
                    model.hbmc = row["hbmc"].ToString();
                }
                if ((row["zhl"] != null) && (row["zhl"].ToString() != ""))
                {
                    model.zhl = decimal.Parse(row["zhl"].ToString());
                }
                if ((row["zjsryb"] != null) && (row["zjsryb"].ToString() != ""))
                {
                    model.zjsryb = decimal.Parse(row["zjsryb"].ToString());
                }
                if ((row["zjsrrmb"] != null) && (row["zjsrrmb"].ToString() != ""))
                {
                    model.zjsrrmb = decimal.Parse(row["zjsrrmb"].ToString());
                }
                if ((row["sjcbyb"] != null) && (row["sjcbyb"].ToString() != ""))
                {
                    model.sjcbyb = decimal.Parse(row["sjcbyb"].ToString());
                }
                if ((row["sjcbrmb"] != null) && (row["sjcbrmb"].ToString() != ""))
                {
                    model.sjcbrmb = decimal.Parse(row["sjcbrmb"].ToString());
                }
                if ((row["lxsr"] != null) && (row["lxsr"].ToString() != ""))
                {
                    model.lxsr = decimal.Parse(row["lxsr"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,sbh,htqyrq,jxqyrq,hbmc,zhl,zjsryb,zjsrrmb,sjcbyb,sjcbrmb,lxsr ");
            builder.Append(" FROM TS_YYS_20302004 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302004 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302004(");
            builder.Append("bxh,lc,sbh,htqyrq,jxqyrq,hbmc,zhl,zjsryb,zjsrrmb,sjcbyb,sjcbrmb,lxsr)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@sbh,@htqyrq,@jxqyrq,@hbmc,@zhl,@zjsryb,@zjsrrmb,@sjcbyb,@sjcbrmb,@lxsr)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sbh", SqlDbType.VarChar, 500), new SqlParameter("@htqyrq", SqlDbType.VarChar, 500), new SqlParameter("@jxqyrq", SqlDbType.VarChar, 500), new SqlParameter("@hbmc", SqlDbType.VarChar, 500), new SqlParameter("@zhl", SqlDbType.Decimal, 9), new SqlParameter("@zjsryb", SqlDbType.Decimal, 9), new SqlParameter("@zjsrrmb", SqlDbType.Decimal, 9), new SqlParameter("@sjcbyb", SqlDbType.Decimal, 9), new SqlParameter("@sjcbrmb", SqlDbType.Decimal, 9), new SqlParameter("@lxsr", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.sbh;
            parameters[3].Value = model.htqyrq;
            parameters[4].Value = model.jxqyrq;
            parameters[5].Value = model.hbmc;
            parameters[6].Value = model.zhl;
            parameters[7].Value = model.zjsryb;
            parameters[8].Value = model.zjsrrmb;
            parameters[9].Value = model.sjcbyb;
            parameters[10].Value = model.sjcbrmb;
            parameters[11].Value = model.lxsr;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302004 ");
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
        public Model.TS_YYS_20302004 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,sbh,htqyrq,jxqyrq,hbmc,zhl,zjsryb,zjsrrmb,sjcbyb,sjcbrmb,lxsr from TS_YYS_20302004 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302004> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302004 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302004 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
