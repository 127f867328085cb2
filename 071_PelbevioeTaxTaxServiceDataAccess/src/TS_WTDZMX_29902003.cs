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
    /// 数据访问类:TS_WTDZMX_29902003
    /// </summary>
    public class TS_WTDZMX_29902003
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_WTDZMX_29902003");
        }
        public Model.TS_WTDZMX_29902003 DataRowToModel(DataRow row)
        {
            Model.TS_WTDZMX_29902003 model = new Model.TS_WTDZMX_29902003();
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
                if ((row["bdzdjzclx"] != null) && (row["bdzdjzclx"].ToString() != ""))
                {
                    model.bdzdjzclx = row["bdzdjzclx"].ToString();
                }
                if ((row["bdzdz"] != null) && (row["bdzdz"].ToString() != ""))
                {
                    model.bdzdz = row["bdzdz"].ToString();
                }
                if ((row["pzzl"] != null) && (row["pzzl"].ToString() != ""))
                {
                    model.pzzl = row["pzzl"].ToString();
                }
                if ((row["pzzg"] != null) && (row["pzzg"].ToString() != ""))
                {
                    model.pzzg = row["pzzg"].ToString();
                }
                if ((row["pzhm"] != null) && (row["pzhm"].ToString() != ""))
                {
                    model.pzhm = row["pzhm"].ToString();
                }
                if ((row["kjrq"] != null) && (row["kjrq"].ToString() != ""))
                {
                    model.kjrq = row["kjrq"].ToString();
                }
                if ((row["tfrq"] != null) && (row["tfrq"].ToString() != ""))
                {
                    model.tfrq = row["tfrq"].ToString();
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
                if ((row["yskm"] != null) && (row["yskm"].ToString() != ""))
                {
                    model.yskm = row["yskm"].ToString();
                }
                if ((row["ysfpbl"] != null) && (row["ysfpbl"].ToString() != ""))
                {
                    model.ysfpbl = row["ysfpbl"].ToString();
                }
                if ((row["skgk"] != null) && (row["skgk"].ToString() != ""))
                {
                    model.skgk = row["skgk"].ToString();
                }
                if ((row["kssl"] != null) && (row["kssl"].ToString() != ""))
                {
                    model.kssl = decimal.Parse(row["kssl"].ToString());
                }
                if ((row["jsje"] != null) && (row["jsje"].ToString() != ""))
                {
                    model.jsje = decimal.Parse(row["jsje"].ToString());
                }
                if ((row["xssr"] != null) && (row["xssr"].ToString() != ""))
                {
                    model.xssr = decimal.Parse(row["xssr"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["yjse"] != null) && (row["yjse"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if ((row["kjse"] != null) && (row["kjse"].ToString() != ""))
                {
                    model.kjse = decimal.Parse(row["kjse"].ToString());
                }
                if ((row["sjse"] != null) && (row["sjse"].ToString() != ""))
                {
                    model.sjse = decimal.Parse(row["sjse"].ToString());
                }
                if ((row["hzjkspzzl"] != null) && (row["hzjkspzzl"].ToString() != ""))
                {
                    model.hzjkspzzl = row["hzjkspzzl"].ToString();
                }
                if ((row["hzjkspzzg"] != null) && (row["hzjkspzzg"].ToString() != ""))
                {
                    model.hzjkspzzg = row["hzjkspzzg"].ToString();
                }
                if ((row["hzjkshm"] != null) && (row["hzjkshm"].ToString() != ""))
                {
                    model.hzjkshm = row["hzjkshm"].ToString();
                }
                if ((row["zgswjgdm"] != null) && (row["zgswjgdm"].ToString() != ""))
                {
                    model.zgswjgdm = row["zgswjgdm"].ToString();
                }
                if ((row["djxh"] != null) && (row["djxh"].ToString() != ""))
                {
                    model.djxh = row["djxh"].ToString();
                }
                if ((row["pzhq"] != null) && (row["pzhq"].ToString() != ""))
                {
                    model.pzhq = row["pzhq"].ToString();
                }
                if ((row["pzhz"] != null) && (row["pzhz"].ToString() != ""))
                {
                    model.pzhz = row["pzhz"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdznsrsbh,bdznsrmc,bdzdjzclx,bdzdz,pzzl,pzzg,pzhm,kjrq,tfrq,sshy,zsxm,zspm,zszm,sqq,sqz,yskm,ysfpbl,skgk,kssl,jsje,xssr,sl,yjse,kjse,sjse,hzjkspzzl,hzjkspzzg,hzjkshm,zgswjgdm,djxh,pzhq,pzhz ");
            builder.Append(" FROM TS_WTDZMX_29902003 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_WTDZMX_29902003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_WTDZMX_29902003(");
            builder.Append("bxh,lc,bdznsrsbh,bdznsrmc,bdzdjzclx,bdzdz,pzzl,pzzg,pzhm,kjrq,tfrq,sshy,zsxm,zspm,zszm,sqq,sqz,yskm,ysfpbl,skgk,kssl,jsje,xssr,sl,yjse,kjse,sjse,hzjkspzzl,hzjkspzzg,hzjkshm,zgswjgdm,djxh,pzhq,pzhz)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@bdznsrsbh,@bdznsrmc,@bdzdjzclx,@bdzdz,@pzzl,@pzzg,@pzhm,@kjrq,@tfrq,@sshy,@zsxm,@zspm,@zszm,@sqq,@sqz,@yskm,@ysfpbl,@skgk,@kssl,@jsje,@xssr,@sl,@yjse,@kjse,@sjse,@hzjkspzzl,@hzjkspzzg,@hzjkshm,@zgswjgdm,@djxh,@pzhq,@pzhz)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@bdznsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@bdznsrmc", SqlDbType.VarChar, 500), new SqlParameter("@bdzdjzclx", SqlDbType.VarChar, 500), new SqlParameter("@bdzdz", SqlDbType.VarChar, 500), new SqlParameter("@pzzl", SqlDbType.VarChar, 500), new SqlParameter("@pzzg", SqlDbType.VarChar, 500), new SqlParameter("@pzhm", SqlDbType.VarChar, 500), new SqlParameter("@kjrq", SqlDbType.VarChar, 500), new SqlParameter("@tfrq", SqlDbType.VarChar, 500), new SqlParameter("@sshy", SqlDbType.VarChar, 500), new SqlParameter("@zsxm", SqlDbType.VarChar, 500), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@yskm", SqlDbType.VarChar, 500), new SqlParameter("@ysfpbl", SqlDbType.VarChar, 500), new SqlParameter("@skgk", SqlDbType.VarChar, 500), new SqlParameter("@kssl", SqlDbType.Decimal, 9), new SqlParameter("@jsje", SqlDbType.Decimal, 9), new SqlParameter("@xssr", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@kjse", SqlDbType.Decimal, 9), new SqlParameter("@sjse", SqlDbType.Decimal, 9), new SqlParameter("@hzjkspzzl", SqlDbType.VarChar, 500), new SqlParameter("@hzjkspzzg", SqlDbType.VarChar, 500), new SqlParameter("@hzjkshm", SqlDbType.VarChar, 500), new SqlParameter("@zgswjgdm", SqlDbType.VarChar, 500), new SqlParameter("@djxh", SqlDbType.VarChar, 500), new SqlParameter("@pzhq", SqlDbType.VarChar, 500), new SqlParameter("@pzhz", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.bdznsrsbh;
            parameters[3].Value = model.bdznsrmc;
            parameters[4].Value = model.bdzdjzclx;
            parameters[5].Value = model.bdzdz;
            parameters[6].Value = model.pzzl;
            parameters[7].Value = model.pzzg;
            parameters[8].Value = model.pzhm;
            parameters[9].Value = model.kjrq;
            parameters[10].Value = model.tfrq;
            parameters[11].Value = model.sshy;
            parameters[12].Value = model.zsxm;
            parameters[13].Value = model.zspm;
            parameters[14].Value = model.zszm;
            parameters[15].Value = model.sqq;
            parameters[16].Value = model.sqz;
            parameters[17].Value = model.yskm;
            parameters[18].Value = model.ysfpbl;
            parameters[19].Value = model.skgk;
            parameters[20].Value = model.kssl;
            parameters[21].Value = model.jsje;
            parameters[22].Value = model.xssr;
            parameters[23].Value = model.sl;
            parameters[24].Value = model.yjse;
            parameters[25].Value = model.kjse;
            parameters[26].Value = model.sjse;
            parameters[27].Value = model.hzjkspzzl;
            parameters[28].Value = model.hzjkspzzg;
            parameters[29].Value = model.hzjkshm;
            parameters[30].Value = model.zgswjgdm;
            parameters[31].Value = model.djxh;
            parameters[32].Value = model.pzhq;
            parameters[33].Value = model.pzhz;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_WTDZMX_29902003 ");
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
        public Model.TS_WTDZMX_29902003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdznsrsbh,bdznsrmc,bdzdjzclx,bdzdz,pzzl,pzzg,pzhm,kjrq,tfrq,sshy,zsxm,zspm,zszm,sqq,sqz,yskm,ysfpbl,skgk,kssl,jsje,xssr,sl,yjse,kjse,sjse,hzjkspzzl,hzjkspzzg,hzjkshm,zgswjgdm,djxh,pzhq,pzhz from TS_WTDZMX_29902003 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_WTDZMX_29902003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_WTDZMX_29902003 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_WTDZMX_29902003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
