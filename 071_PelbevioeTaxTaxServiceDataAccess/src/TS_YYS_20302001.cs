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
    /// 数据访问类:TS_YYS_20302001
    /// </summary>
    public class TS_YYS_20302001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302001");
        }
        public Model.TS_YYS_20302001 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302001 model = new Model.TS_YYS_20302001();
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
                if ((row["yssr"] != null) && (row["yssr"].ToString() != ""))
                {
                    model.yssr = decimal.Parse(row["yssr"].ToString());
                }
                if ((row["ysjce"] != null) && (row["ysjce"].ToString() != ""))
                {
                    model.ysjce = decimal.Parse(row["ysjce"].ToString());
                }
                if ((row["ysyye"] != null) && (row["ysyye"].ToString() != ""))
                {
                    model.ysyye = decimal.Parse(row["ysyye"].ToString());
                }
                if ((row["mssr"] != null) && (row["mssr"].ToString() != ""))
                {
                    model.mssr = decimal.Parse(row["mssr"].ToString());
                }
                if ((row["msjce"] != null) && (row["msjce"].ToString() != ""))
                {
                    model.msjce = decimal.Parse(row["msjce"].ToString());
                }
                if ((row["msyye"] != null) && (row["msyye"].ToString() != ""))
                {
                    model.msyye = decimal.Parse(row["msyye"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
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
            builder.Append("select bxh,lc,xm,yssr,ysjce,ysyye,mssr,msjce,msyye,sl,ynse,jmse,yjse,ybse ");
            builder.Append(" FROM TS_YYS_20302001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302001(");
            builder.Append("bxh,lc,xm,yssr,ysjce,ysyye,mssr,msjce,msyye,sl,ynse,jmse,yjse,ybse)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@xm,@yssr,@ysjce,@ysyye,@mssr,@msjce,@msyye,@sl,@ynse,@jmse,@yjse,@ybse)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@xm", SqlDbType.VarChar, 500), new SqlParameter("@yssr", SqlDbType.Decimal, 9), new SqlParameter("@ysjce", SqlDbType.Decimal, 9), new SqlParameter("@ysyye", SqlDbType.Decimal, 9), new SqlParameter("@mssr", SqlDbType.Decimal, 9), new SqlParameter("@msjce", SqlDbType.Decimal, 9), new SqlParameter("@msyye", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@ybse", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.xm;
            parameters[3].Value = model.yssr;
            parameters[4].Value = model.ysjce;
            parameters[5].Value = model.ysyye;
            parameters[6].Value = model.mssr;
            parameters[7].Value = model.msjce;
            parameters[8].Value = model.msyye;
            parameters[9].Value = model.sl;
            parameters[10].Value = model.ynse;
            parameters[11].Value = model.jmse;
            parameters[12].Value = model.yjse;
            parameters[13].Value = model.ybse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302001 ");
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
        public Model.TS_YYS_20302001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,xm,yssr,ysjce,ysyye,mssr,msjce,msyye,sl,ynse,jmse,yjse,ybse from TS_YYS_20302001 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
