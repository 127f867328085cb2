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
    /// 数据访问类:TS_TDZZS_21301001
    /// </summary>
    public class TS_TDZZS_21301001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDZZS_21301001");
        }
        public Model.TS_TDZZS_21301001 DataRowToModel(DataRow row)
        {
            Model.TS_TDZZS_21301001 model = new Model.TS_TDZZS_21301001();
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
                if ((row["fclxdm"] != null) && (row["fclxdm"].ToString() != ""))
                {
                    model.fclxdm = row["fclxdm"].ToString();
                }
                if ((row["fclx"] != null) && (row["fclx"].ToString() != ""))
                {
                    model.fclx = row["fclx"].ToString();
                }
                if ((row["fclxzm"] != null) && (row["fclxzm"].ToString() != ""))
                {
                    model.fclxzm = row["fclxzm"].ToString();
                }
                if ((row["yssr"] != null) && (row["yssr"].ToString() != ""))
                {
                    model.yssr = decimal.Parse(row["yssr"].ToString());
                }
                if ((row["hbsr"] != null) && (row["hbsr"].ToString() != ""))
                {
                    model.hbsr = decimal.Parse(row["hbsr"].ToString());
                }
                if ((row["swsr"] != null) && (row["swsr"].ToString() != ""))
                {
                    model.swsr = decimal.Parse(row["swsr"].ToString());
                }
                if ((row["xssr"] != null) && (row["xssr"].ToString() != ""))
                {
                    model.xssr = decimal.Parse(row["xssr"].ToString());
                }
                if ((row["yzl"] != null) && (row["yzl"].ToString() != ""))
                {
                    model.yzl = decimal.Parse(row["yzl"].ToString());
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if ((row["yjse"] != null) && (row["yjse"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if ((row["ybse"] != null) && (row["ybse"].ToString() != ""))
                {
                    model.ybse = decimal.Parse(row["ybse"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,fclxdm,fclx,fclxzm,yssr,hbsr,swsr,xssr,yzl,ynse,yjse,ybse ");
            builder.Append(" FROM TS_TDZZS_21301001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21301001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21301001(");
            builder.Append("bxh,lc,fclxdm,fclx,fclxzm,yssr,hbsr,swsr,xssr,yzl,ynse,yjse,ybse)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@fclxdm,@fclx,@fclxzm,@yssr,@hbsr,@swsr,@xssr,@yzl,@ynse,@yjse,@ybse)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@fclxdm", SqlDbType.VarChar, 500), new SqlParameter("@fclx", SqlDbType.VarChar, 500), new SqlParameter("@fclxzm", SqlDbType.VarChar, 500), new SqlParameter("@yssr", SqlDbType.Decimal, 9), new SqlParameter("@hbsr", SqlDbType.Decimal, 9), new SqlParameter("@swsr", SqlDbType.Decimal, 9), new SqlParameter("@xssr", SqlDbType.Decimal, 9), new SqlParameter("@yzl", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@ybse", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.fclxdm;
            parameters[3].Value = model.fclx;
            parameters[4].Value = model.fclxzm;
            parameters[5].Value = model.yssr;
            parameters[6].Value = model.hbsr;
            parameters[7].Value = model.swsr;
            parameters[8].Value = model.xssr;
            parameters[9].Value = model.yzl;
            parameters[10].Value = model.ynse;
            parameters[11].Value = model.yjse;
            parameters[12].Value = model.ybse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21301001 ");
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
        public Model.TS_TDZZS_21301001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,fclxdm,fclx,fclxzm,yssr,hbsr,swsr,xssr,yzl,ynse,yjse,ybse from TS_TDZZS_21301001 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21301001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDZZS_21301001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDZZS_21301001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
