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
    /// 数据访问类:TS_QS_21901001
    /// </summary>
    public class TS_QS_21901001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_QS_21901001");
        }
        public Model.TS_QS_21901001 DataRowToModel(DataRow row)
        {
            Model.TS_QS_21901001 model = new Model.TS_QS_21901001();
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
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if ((row["GLBM"] != null) && (row["GLBM"].ToString() != ""))
                {
                    model.GLBM = row["GLBM"].ToString();
                }
                if ((row["nsrsbh"] != null) && (row["nsrsbh"].ToString() != ""))
                {
                    model.nsrsbh = row["nsrsbh"].ToString();
                }
                if ((row["NSRMC"] != null) && (row["NSRMC"].ToString() != ""))
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if ((row["XMDM"] != null) && (row["XMDM"].ToString() != ""))
                {
                    model.XMDM = row["XMDM"].ToString();
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if ((row["sqq"] != null) && (row["sqq"].ToString() != ""))
                {
                    model.sqq = row["sqq"].ToString();
                }
                if ((row["sqz"] != null) && (row["sqz"].ToString() != ""))
                {
                    model.sqz = row["sqz"].ToString();
                }
                if ((row["tbrq"] != null) && (row["tbrq"].ToString() != ""))
                {
                    model.tbrq = row["tbrq"].ToString();
                }
                if ((row["csf_mc"] != null) && (row["csf_mc"].ToString() != ""))
                {
                    model.csf_mc = row["csf_mc"].ToString();
                }
                if ((row["csf_nsrlb"] != null) && (row["csf_nsrlb"].ToString() != ""))
                {
                    model.csf_nsrlb = row["csf_nsrlb"].ToString();
                }
                if ((row["csf_zclx"] != null) && (row["csf_zclx"].ToString() != ""))
                {
                    model.csf_zclx = row["csf_zclx"].ToString();
                }
                if ((row["csf_hy"] != null) && (row["csf_hy"].ToString() != ""))
                {
                    model.csf_hy = row["csf_hy"].ToString();
                }
                if ((row["csf_sfzjlx"] != null) && (row["csf_sfzjlx"].ToString() != ""))
                {
                    model.csf_sfzjlx = row["csf_sfzjlx"].ToString();
                }
                if ((row["csf_sfzjmc"] != null) && (row["csf_sfzjmc"].ToString() != ""))
                {
                    model.csf_sfzjmc = row["csf_sfzjmc"].ToString();
                }
                if ((row["csf_sfzjhm"] != null) && (row["csf_sfzjhm"].ToString() != ""))
                {
                    model.csf_sfzjhm = row["csf_sfzjhm"].ToString();
                }
                if ((row["csf_lxr"] != null) && (row["csf_lxr"].ToString() != ""))
                {
                    model.csf_lxr = row["csf_lxr"].ToString();
                }
                if ((row["csf_lxfs"] != null) && (row["csf_lxfs"].ToString() != ""))
                {
                    model.csf_lxfs = row["csf_lxfs"].ToString();
                }
                if ((row["zrf_mc"] != null) && (row["zrf_mc"].ToString() != ""))
                {
                    model.zrf_mc = row["zrf_mc"].ToString();
                }
                if ((row["zrf_nsrlb"] != null) && (row["zrf_nsrlb"].ToString() != ""))
                {
                    model.zrf_nsrlb = row["zrf_nsrlb"].ToString();
                }
                if ((row["zrf_sbh"] != null) && (row["zrf_sbh"].ToString() != ""))
                {
                    model.zrf_sbh = row["zrf_sbh"].ToString();
                }
                if ((row["zrf_zclx"] != null) && (row["zrf_zclx"].ToString() != ""))
                {
                    model.zrf_zclx = row["zrf_zclx"].ToString();
                }
                if ((row["zrf_hy"] != null) && (row["zrf_hy"].ToString() != ""))
                {
                    model.zrf_hy = row["zrf_hy"].ToString();
                }
                if ((row["zrf_sfzjlx"] != null) && (row["zrf_sfzjlx"].ToString() != ""))
                {
                    model.zrf_sfzjlx = row["zrf_sfzjlx"].ToString();
                }
                if ((row["zrf_sfzjmc"] != null) && (row["zrf_sfzjmc"].ToString() != ""))
                {
                    model.zrf_sfzjmc = row["zrf_sfzjmc"].ToString();
                }
                if ((row["zrf_sfzjhm"] != null) && (row["zrf_sfzjhm"].ToString() != ""))
                {
                    model.zrf_sfzjhm = row["zrf_sfzjhm"].ToString();
                }
                if ((row["zrf_lxfs"] != null) && (row["zrf_lxfs"].ToString() != ""))
                {
                    model.zrf_lxfs = row["zrf_lxfs"].ToString();
                }
                if ((row["htqdrq"] != null) && (row["htqdrq"].ToString() != ""))
                {
                    model.htqdrq = row["htqdrq"].ToString();
                }
                if ((row["fwdz"] != null) && (row["fwdz"].ToString() != ""))
                {
                    model.fwdz = row["fwdz"].ToString();
                }
                if ((row["qszydx"] != null) && (row["qszydx"].ToString() != ""))
                {
                    model.qszydx = row["qszydx"].ToString();
                }
                if ((row["qszyfs"] != null) && (row["qszyfs"].ToString() != ""))
                {
                    model.qszyfs = row["qszyfs"].ToString();
                }
                if ((row["yt"] != null) && (row["yt"].ToString() != ""))
                {
                    model.yt = row["yt"].ToString();
                }
                if ((row["wyzf"] != null) && (row["wyzf"].ToString() != ""))
                {
                    model.wyzf = row["wyzf"].ToString();
                }
                if ((row["qszymj"] != null) && (row["qszymj"].ToString() != ""))
                {
                    model.qszymj = decimal.Parse(row["qszymj"].ToString());
                }
                if ((row["cjjg"] != null) && (row["cjjg"].ToString() != ""))
                {
                    model.cjjg = decimal.Parse(row["cjjg"].ToString());
                }
                if ((row["cjdj"] != null) && (row["cjdj"].ToString() != ""))
                {
                    model.cjdj = decimal.Parse(row["cjdj"].ToString());
                }
                if ((row["pgjg"] != null) && (row["pgjg"].ToString() != ""))
                {
                    model.pgjg = decimal.Parse(row["pgjg"].ToString());
                }
                if ((row["jsjg"] != null) && (row["jsjg"].ToString() != ""))
                {
                    model.jsjg = decimal.Parse(row["jsjg"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["jzse"] != null) && (row["jzse"].ToString() != ""))
                {
                    model.jzse = decimal.Parse(row["jzse"].ToString());
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if ((row["DLR"] != null) && (row["DLR"].ToString() != ""))
                {
                    model.DLR = row["DLR"].ToString();
                }
                if ((row["DLRSFZH"] != null) && (row["DLRSFZH"].ToString() != ""))
                {
                    model.DLRSFZH = row["DLRSFZH"].ToString();
                }
                if ((row["SLR"] != null) && (row["SLR"].ToString() != ""))
                {
                    model.SLR = row["SLR"].ToString();
                }
                if ((row["SLRQ"] != null) && (row["SLRQ"].ToString() != ""))
                {
                    model.SLRQ = row["SLRQ"].ToString();
                }
                if ((row["SLJG"] != null) && (row["SLJG"].ToString() != ""))
                {
                    model.SLJG = row["SLJG"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,BDH,GLBM,nsrsbh,NSRMC,XMDM,XMMC,sqq,sqz,tbrq,csf_mc,csf_nsrlb,csf_zclx,csf_hy,csf_sfzjlx,csf_sfzjmc,csf_sfzjhm,csf_lxr,csf_lxfs,zrf_mc,zrf_nsrlb,zrf_sbh,zrf_zclx,zrf_hy,zrf_sfzjlx,zrf_sfzjmc,zrf_sfzjhm,zrf_lxfs,htqdrq,fwdz,qszydx,qszyfs,yt,wyzf,qszymj,cjjg,cjdj,pgjg,jsjg,sl,jzse,jmxzdm,jmse,ynse,DLR,DLRSFZH,SLR,SLRQ,SLJG ");
            builder.Append(" FROM TS_QS_21901001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_QS_21901001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_QS_21901001(");
            builder.Append("bxh,lc,BDH,GLBM,nsrsbh,NSRMC,XMDM,XMMC,sqq,sqz,tbrq,csf_mc,csf_nsrlb,csf_zclx,csf_hy,csf_sfzjlx,csf_sfzjmc,csf_sfzjhm,csf_lxr,csf_lxfs,zrf_mc,zrf_nsrlb,zrf_sbh,zrf_zclx,zrf_hy,zrf_sfzjlx,zrf_sfzjmc,zrf_sfzjhm,zrf_lxfs,htqdrq,fwdz,qszydx,qszyfs,yt,wyzf,qszymj,cjjg,cjdj,pgjg,jsjg,sl,jzse,jmxzdm,jmse,ynse,DLR,DLRSFZH,SLR,SLRQ,SLJG)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@BDH,@GLBM,@nsrsbh,@NSRMC,@XMDM,@XMMC,@sqq,@sqz,@tbrq,@csf_mc,@csf_nsrlb,@csf_zclx,@csf_hy,@csf_sfzjlx,@csf_sfzjmc,@csf_sfzjhm,@csf_lxr,@csf_lxfs,@zrf_mc,@zrf_nsrlb,@zrf_sbh,@zrf_zclx,@zrf_hy,@zrf_sfzjlx,@zrf_sfzjmc,@zrf_sfzjhm,@zrf_lxfs,@htqdrq,@fwdz,@qszydx,@qszyfs,@yt,@wyzf,@qszymj,@cjjg,@cjdj,@pgjg,@jsjg,@sl,@jzse,@jmxzdm,@jmse,@ynse,@DLR,@DLRSFZH,@SLR,@SLRQ,@SLJG)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@GLBM", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@NSRMC", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@csf_mc", SqlDbType.VarChar, 500), new SqlParameter("@csf_nsrlb", SqlDbType.VarChar, 500), new SqlParameter("@csf_zclx", SqlDbType.VarChar, 500), new SqlParameter("@csf_hy", SqlDbType.VarChar, 500), new SqlParameter("@csf_sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@csf_sfzjmc", SqlDbType.VarChar, 500), new SqlParameter("@csf_sfzjhm", SqlDbType.VarChar, 500), new SqlParameter("@csf_lxr", SqlDbType.VarChar, 500), new SqlParameter("@csf_lxfs", SqlDbType.VarChar, 500), new SqlParameter("@zrf_mc", SqlDbType.VarChar, 500), new SqlParameter("@zrf_nsrlb", SqlDbType.VarChar, 500), new SqlParameter("@zrf_sbh", SqlDbType.VarChar, 500), new SqlParameter("@zrf_zclx", SqlDbType.VarChar, 500), new SqlParameter("@zrf_hy", SqlDbType.VarChar, 500), new SqlParameter("@zrf_sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@zrf_sfzjmc", SqlDbType.VarChar, 500), new SqlParameter("@zrf_sfzjhm", SqlDbType.VarChar, 500), new SqlParameter("@zrf_lxfs", SqlDbType.VarChar, 500), new SqlParameter("@htqdrq", SqlDbType.VarChar, 500), new SqlParameter("@fwdz", SqlDbType.VarChar, 500), new SqlParameter("@qszydx", SqlDbType.VarChar, 500), new SqlParameter("@qszyfs", SqlDbType.VarChar, 500), new SqlParameter("@yt", SqlDbType.VarChar, 500), new SqlParameter("@wyzf", SqlDbType.VarChar, 500), new SqlParameter("@qszymj", SqlDbType.Decimal, 9), new SqlParameter("@cjjg", SqlDbType.Decimal, 9), new SqlParameter("@cjdj", SqlDbType.Decimal, 9), new SqlParameter("@pgjg", SqlDbType.Decimal, 9), new SqlParameter("@jsjg", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@jzse", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@DLR", SqlDbType.VarChar, 500), new SqlParameter("@DLRSFZH", SqlDbType.VarChar, 500), new SqlParameter("@SLR", SqlDbType.VarChar, 500), new SqlParameter("@SLRQ", SqlDbType.VarChar, 500), new SqlParameter("@SLJG", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.BDH;
            parameters[3].Value = model.GLBM;
            parameters[4].Value = model.nsrsbh;
            parameters[5].Value = model.NSRMC;
            parameters[6].Value = model.XMDM;
            parameters[7].Value = model.XMMC;
            parameters[8].Value = model.sqq;
            parameters[9].Value = model.sqz;
            parameters[10].Value = model.tbrq;
            parameters[11].Value = model.csf_mc;
            parameters[12].Value = model.csf_nsrlb;
            parameters[13].Value = model.csf_zclx;
            parameters[14].Value = model.csf_hy;
            parameters[15].Value = model.csf_sfzjlx;
            parameters[16].Value = model.csf_sfzjmc;
            parameters[17].Value = model.csf_sfzjhm;
            parameters[18].Value = model.csf_lxr;
            parameters[19].Value = model.csf_lxfs;
            parameters[20].Value = model.zrf_mc;
            parameters[21].Value = model.zrf_nsrlb;
            parameters[22].Value = model.zrf_sbh;
            parameters[23].Value = model.zrf_zclx;
            parameters[24].Value = model.zrf_hy;
            parameters[25].Value = model.zrf_sfzjlx;
            parameters[26].Value = model.zrf_sfzjmc;
            parameters[27].Value = model.zrf_sfzjhm;
            parameters[28].Value = model.zrf_lxfs;
            parameters[29].Value = model.htqdrq;
            parameters[30].Value = model.fwdz;
            parameters[31].Value = model.qszydx;
            parameters[32].Value = model.qszyfs;
            parameters[33].Value = model.yt;
            parameters[34].Value = model.wyzf;
            parameters[35].Value = model.qszymj;
            parameters[36].Value = model.cjjg;
            parameters[37].Value = model.cjdj;
            parameters[38].Value = model.pgjg;
            parameters[39].Value = model.jsjg;
            parameters[40].Value = model.sl;
            parameters[41].Value = model.jzse;
            parameters[42].Value = model.jmxzdm;
            parameters[43].Value = model.jmse;
            parameters[44].Value = model.ynse;
            parameters[45].Value = model.DLR;
            parameters[46].Value = model.DLRSFZH;
            parameters[47].Value = model.SLR;
            parameters[48].Value = model.SLRQ;
            parameters[49].Value = model.SLJG;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public Model.TS_QS_21901001 GetModel(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,BDH,GLBM,nsrsbh,NSRMC,XMDM,XMMC,sqq,sqz,tbrq,csf_mc,csf_nsrlb,csf_zclx,csf_hy,csf_sfzjlx,csf_sfzjmc,csf_sfzjhm,csf_lxr,csf_lxfs,zrf_mc,zrf_nsrlb,zrf_sbh,zrf_zclx,zrf_hy,zrf_sfzjlx,zrf_sfzjmc,zrf_sfzjhm,zrf_lxfs,htqdrq,fwdz,qszydx,qszyfs,yt,wyzf,qszymj,cjjg,cjdj,pgjg,jsjg,sl,jzse,jmxzdm,jmse,ynse,DLR,DLRSFZH,SLR,SLRQ,SLJG from TS_QS_21901001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_QS_21901001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_QS_21901001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_QS_21901001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
