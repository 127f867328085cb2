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
    /// 数据访问类:TS_WTDZMX_29902002
    /// </summary>
    public class TS_WTDZMX_29902002
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_WTDZMX_29902002");
        }
        public Model.TS_WTDZMX_29902002 DataRowToModel(DataRow row)
        {
            Model.TS_WTDZMX_29902002 model = new Model.TS_WTDZMX_29902002();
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
                if ((row["bdznsrsbh"] != null) && (row["bdznsrsbh"].ToString() != ""))
                {
                    model.bdznsrsbh = row["bdznsrsbh"].ToString();
                }
                if ((row["bdznsrmc"] != null) && (row["bdznsrmc"].ToString() != ""))
                {
                    model.bdznsrmc = row["bdznsrmc"].ToString();
                }
                if ((row["bdzcbmc"] != null) && (row["bdzcbmc"].ToString() != ""))
                {
                    model.bdzcbmc = row["bdzcbmc"].ToString();
                }
                if ((row["bdzcbsbh"] != null) && (row["bdzcbsbh"].ToString() != ""))
                {
                    model.bdzcbsbh = row["bdzcbsbh"].ToString();
                }
                if ((row["sshy"] != null) && (row["sshy"].ToString() != ""))
                {
                    model.sshy = row["sshy"].ToString();
                }
                if ((row["zsxm"] != null) && (row["zsxm"].ToString() != ""))
                {
                    model.zsxm = row["zsxm"].ToString();
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
                if ((row["sqq"] != null) && (row["sqq"].ToString() != ""))
                {
                    model.sqq = row["sqq"].ToString();
                }
                if ((row["sqz"] != null) && (row["sqz"].ToString() != ""))
                {
                    model.sqz = row["sqz"].ToString();
                }
                if ((row["jsyj"] != null) && (row["jsyj"].ToString() != ""))
                {
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jmxzmc"] != null) && (row["jmxzmc"].ToString() != ""))
                {
                    model.jmxzmc = row["jmxzmc"].ToString();
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["yjse"] != null) && (row["yjse"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if ((row["ydzse"] != null) && (row["ydzse"].ToString() != ""))
                {
                    model.ydzse = decimal.Parse(row["ydzse"].ToString());
                }
                if ((row["yidzse"] != null) && (row["yidzse"].ToString() != ""))
                {
                    model.yidzse = decimal.Parse(row["yidzse"].ToString());
                }
                if ((row["dzhs"] != null) && (row["dzhs"].ToString() != ""))
                {
                    model.dzhs = int.Parse(row["dzhs"].ToString());
                }
                if ((row["sybz"] != null) && (row["sybz"].ToString() != ""))
                {
                    model.sybz = row["sybz"].ToString();
                }
                if ((row["sybh"] != null) && (row["sybh"].ToString() != ""))
                {
                    model.sybh = row["sybh"].ToString();
                }
                if ((row["syzl"] != null) && (row["syzl"].ToString() != ""))
                {
                    model.syzl = row["syzl"].ToString();
                }
                if ((row["djxh"] != null) && (row["djxh"].ToString() != ""))
                {
                    model.djxh = row["djxh"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdznsrsbh,bdznsrmc,bdzcbmc,bdzcbsbh,sshy,zsxm,zspm,zszm,sqq,sqz,jsyj,sl,dwse,ynse,jmxzdm,jmxzmc,jmse,yjse,ydzse,yidzse,dzhs,sybz,sybh,syzl,djxh ");
            builder.Append(" FROM TS_WTDZMX_29902002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_WTDZMX_29902002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_WTDZMX_29902002(");
            builder.Append("bxh,lc,bdznsrsbh,bdznsrmc,bdzcbmc,bdzcbsbh,sshy,zsxm,zspm,zszm,sqq,sqz,jsyj,sl,dwse,ynse,jmxzdm,jmxzmc,jmse,yjse,ydzse,yidzse,dzhs,sybz,sybh,syzl,djxh)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@bdznsrsbh,@bdznsrmc,@bdzcbmc,@bdzcbsbh,@sshy,@zsxm,@zspm,@zszm,@sqq,@sqz,@jsyj,@sl,@dwse,@ynse,@jmxzdm,@jmxzmc,@jmse,@yjse,@ydzse,@yidzse,@dzhs,@sybz,@sybh,@syzl,@djxh)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@bdznsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@bdznsrmc", SqlDbType.VarChar, 500), new SqlParameter("@bdzcbmc", SqlDbType.VarChar, 500), new SqlParameter("@bdzcbsbh", SqlDbType.VarChar, 500), new SqlParameter("@sshy", SqlDbType.VarChar, 500), new SqlParameter("@zsxm", SqlDbType.VarChar, 500), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@jsyj", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc", SqlDbType.VarChar, 500), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@ydzse", SqlDbType.Decimal, 9), new SqlParameter("@yidzse", SqlDbType.Decimal, 9), new SqlParameter("@dzhs", SqlDbType.Int, 4), new SqlParameter("@sybz", SqlDbType.VarChar, 500), new SqlParameter("@sybh", SqlDbType.VarChar, 500), new SqlParameter("@syzl", SqlDbType.VarChar, 500), new SqlParameter("@djxh", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.bdznsrsbh;
            parameters[3].Value = model.bdznsrmc;
            parameters[4].Value = model.bdzcbmc;
            parameters[5].Value = model.bdzcbsbh;
            parameters[6].Value = model.sshy;
            parameters[7].Value = model.zsxm;
            parameters[8].Value = model.zspm;
            parameters[9].Value = model.zszm;
            parameters[10].Value = model.sqq;
            parameters[11].Value = model.sqz;
            parameters[12].Value = model.jsyj;
            parameters[13].Value = model.sl;
            parameters[14].Value = model.dwse;
            parameters[15].Value = model.ynse;
            parameters[16].Value = model.jmxzdm;
            parameters[17].Value = model.jmxzmc;
            parameters[18].Value = model.jmse;
            parameters[19].Value = model.yjse;
            parameters[20].Value = model.ydzse;
            parameters[21].Value = model.yidzse;
            parameters[22].Value = model.dzhs;
            parameters[23].Value = model.sybz;
            parameters[24].Value = model.sybh;
            parameters[25].Value = model.syzl;
            parameters[26].Value = model.djxh;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_WTDZMX_29902002 ");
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
        public Model.TS_WTDZMX_29902002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdznsrsbh,bdznsrmc,bdzcbmc,bdzcbsbh,sshy,zsxm,zspm,zszm,sqq,sqz,jsyj,sl,dwse,ynse,jmxzdm,jmxzmc,jmse,yjse,ydzse,yidzse,dzhs,sybz,sybh,syzl,djxh from TS_WTDZMX_29902002 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_WTDZMX_29902002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_WTDZMX_29902002 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_WTDZMX_29902002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
