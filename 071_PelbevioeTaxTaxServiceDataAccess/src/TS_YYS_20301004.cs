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
    /// 数据访问类:TS_YYS_20301004
    /// </summary>
    public class TS_YYS_20301004
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20301004");
        }
        public Model.TS_YYS_20301004 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20301004 model = new Model.TS_YYS_20301004();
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
                if ((row["lb"] != null) && (row["lb"].ToString() != ""))
                {
                    model.lb = row["lb"].ToString();
                }
                if ((row["xm"] != null) && (row["xm"].ToString() != ""))
                {
                    model.xm = row["xm"].ToString();
                }
                if ((row["jcxm"] != null) && (row["jcxm"].ToString() != ""))
                {
                    model.jcxm = row["jcxm"].ToString();
                }
                if ((row["je"] != null) && (row["je"].ToString() != ""))
                {
                    model.je = decimal.Parse(row["je"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,lb,xm,jcxm,je ");
            builder.Append(" FROM TS_YYS_20301004 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20301004 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20301004(");
            builder.Append("bxh,lc,lb,xm,jcxm,je)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@lb,@xm,@jcxm,@je)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@lb", SqlDbType.VarChar, 500), new SqlParameter("@xm", SqlDbType.VarChar, 500), new SqlParameter("@jcxm", SqlDbType.VarChar, 500), new SqlParameter("@je", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.lb;
            parameters[3].Value = model.xm;
            parameters[4].Value = model.jcxm;
            parameters[5].Value = model.je;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20301004 ");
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
        public Model.TS_YYS_20301004 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,lb,xm,jcxm,je from TS_YYS_20301004 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20301004> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20301004 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20301004 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
