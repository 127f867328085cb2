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
    /// 数据访问类:TS_YYS_20302005
    /// </summary>
    public class TS_YYS_20302005
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302005");
        }
        public Model.TS_YYS_20302005 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302005 model = new Model.TS_YYS_20302005();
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
                if ((row["wtyw"] != null) && (row["wtyw"].ToString() != ""))
                {
                    model.wtyw = decimal.Parse(row["wtyw"].ToString());
                }
                if ((row["dlfx"] != null) && (row["dlfx"].ToString() != ""))
                {
                    model.dlfx = decimal.Parse(row["dlfx"].ToString());
                }
                if ((row["dlbd"] != null) && (row["dlbd"].ToString() != ""))
                {
                    model.dlbd = decimal.Parse(row["dlbd"].ToString());
                }
                if ((row["dlsj"] != null) && (row["dlsj"].ToString() != ""))
                {
                    model.dlsj = decimal.Parse(row["dlsj"].ToString());
                }
                if ((row["qtdl"] != null) && (row["qtdl"].ToString() != ""))
                {
                    model.qtdl = decimal.Parse(row["qtdl"].ToString());
                }
                if ((row["zxyw"] != null) && (row["zxyw"].ToString() != ""))
                {
                    model.zxyw = decimal.Parse(row["zxyw"].ToString());
                }
                if ((row["clw"] != null) && (row["clw"].ToString() != ""))
                {
                    model.clw = decimal.Parse(row["clw"].ToString());
                }
                if ((row["ydf"] != null) && (row["ydf"].ToString() != ""))
                {
                    model.ydf = decimal.Parse(row["ydf"].ToString());
                }
                if ((row["gbf"] != null) && (row["gbf"].ToString() != ""))
                {
                    model.gbf = decimal.Parse(row["gbf"].ToString());
                }
                if ((row["qtyw"] != null) && (row["qtyw"].ToString() != ""))
                {
                    model.qtyw = decimal.Parse(row["qtyw"].ToString());
                }
                if ((row["xj"] != null) && (row["xj"].ToString() != ""))
                {
                    model.xj = decimal.Parse(row["xj"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,yf,wtyw,dlfx,dlbd,dlsj,qtdl,zxyw,clw,ydf,gbf,qtyw,xj ");
            builder.Append(" FROM TS_YYS_20302005 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302005 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302005(");
            builder.Append("bxh,lc,yf,wtyw,dlfx,dlbd,dlsj,qtdl,zxyw,clw,ydf,gbf,qtyw,xj)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@yf,@wtyw,@dlfx,@dlbd,@dlsj,@qtdl,@zxyw,@clw,@ydf,@gbf,@qtyw,@xj)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@yf", SqlDbType.VarChar, 500), new SqlParameter("@wtyw", SqlDbType.Decimal, 9), new SqlParameter("@dlfx", SqlDbType.Decimal, 9), new SqlParameter("@dlbd", SqlDbType.Decimal, 9), new SqlParameter("@dlsj", SqlDbType.Decimal, 9), new SqlParameter("@qtdl", SqlDbType.Decimal, 9), new SqlParameter("@zxyw", SqlDbType.Decimal, 9), new SqlParameter("@clw", SqlDbType.Decimal, 9), new SqlParameter("@ydf", SqlDbType.Decimal, 9), new SqlParameter("@gbf", SqlDbType.Decimal, 9), new SqlParameter("@qtyw", SqlDbType.Decimal, 9), new SqlParameter("@xj", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.yf;
            parameters[3].Value = model.wtyw;
            parameters[4].Value = model.dlfx;
            parameters[5].Value = model.dlbd;
            parameters[6].Value = model.dlsj;
            parameters[7].Value = model.qtdl;
            parameters[8].Value = model.zxyw;
            parameters[9].Value = model.clw;
            parameters[10].Value = model.ydf;
            parameters[11].Value = model.gbf;
            parameters[12].Value = model.qtyw;
            parameters[13].Value = model.xj;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302005 ");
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
        public Model.TS_YYS_20302005 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,yf,wtyw,dlfx,dlbd,dlsj,qtdl,zxyw,clw,ydf,gbf,qtyw,xj from TS_YYS_20302005 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302005> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302005 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302005 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
