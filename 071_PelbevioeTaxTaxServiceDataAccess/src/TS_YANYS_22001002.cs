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
    /// 数据访问类:TS_YANYS_22001002
    /// </summary>
    public class TS_YANYS_22001002
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YANYS_22001002");
        }
        public Model.TS_YANYS_22001002 DataRowToModel(DataRow row)
        {
            Model.TS_YANYS_22001002 model = new Model.TS_YANYS_22001002();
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
                if ((row["xm"] != null) && (row["xm"].ToString() != ""))
                {
                    model.xm = row["xm"].ToString();
                }
                if ((row["dj"] != null) && (row["dj"].ToString() != ""))
                {
                    model.dj = row["dj"].ToString();
                }
                if ((row["dwje"] != null) && (row["dwje"].ToString() != ""))
                {
                    model.dwje = decimal.Parse(row["dwje"].ToString());
                }
                if ((row["sgsl"] != null) && (row["sgsl"].ToString() != ""))
                {
                    model.sgsl = decimal.Parse(row["sgsl"].ToString());
                }
                if ((row["sgjk"] != null) && (row["sgjk"].ToString() != ""))
                {
                    model.sgjk = decimal.Parse(row["sgjk"].ToString());
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.BZ = row["BZ"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,xm,dj,dwje,sgsl,sgjk,BZ ");
            builder.Append(" FROM TS_YANYS_22001002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YANYS_22001002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YANYS_22001002(");
            builder.Append("bxh,lc,xm,dj,dwje,sgsl,sgjk,BZ)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@xm,@dj,@dwje,@sgsl,@sgjk,@BZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@xm", SqlDbType.VarChar, 500), new SqlParameter("@dj", SqlDbType.VarChar, 500), new SqlParameter("@dwje", SqlDbType.Decimal, 9), new SqlParameter("@sgsl", SqlDbType.Decimal, 9), new SqlParameter("@sgjk", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.xm;
            parameters[3].Value = model.dj;
            parameters[4].Value = model.dwje;
            parameters[5].Value = model.sgsl;
            parameters[6].Value = model.sgjk;
            parameters[7].Value = model.BZ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YANYS_22001002 ");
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
        public Model.TS_YANYS_22001002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,xm,dj,dwje,sgsl,sgjk,BZ from TS_YANYS_22001002 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_YANYS_22001002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YANYS_22001002 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YANYS_22001002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
