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
    /// 数据访问类:TS_TDZZS_21304002
    /// </summary>
    public class TS_TDZZS_21304002
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDZZS_21304002");
        }
        public Model.TS_TDZZS_21304002 DataRowToModel(DataRow row)
        {
            Model.TS_TDZZS_21304002 model = new Model.TS_TDZZS_21304002();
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
                if ((row["bdh"] != null) && (row["bdh"].ToString() != ""))
                {
                    model.bdh = int.Parse(row["bdh"].ToString());
                }
                if ((row["glbm"] != null) && (row["glbm"].ToString() != ""))
                {
                    model.glbm = row["glbm"].ToString();
                }
                if ((row["nsrsbh"] != null) && (row["nsrsbh"].ToString() != ""))
                {
                    model.nsrsbh = row["nsrsbh"].ToString();
                }
                if ((row["nsrmc"] != null) && (row["nsrmc"].ToString() != ""))
                {
                    model.nsrmc = row["nsrmc"].ToString();
                }
                if ((row["xmdm"] != null) && (row["xmdm"].ToString() != ""))
                {
                    model.xmdm = row["xmdm"].ToString();
                }
                if ((row["xmmc"] != null) && (row["xmmc"].ToString() != ""))
                {
                    model.xmmc = row["xmmc"].ToString();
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
                if ((row["zclx"] != null) && (row["zclx"].ToString() != ""))
                {
                    model.zclx = row["zclx"].ToString();
                }
                if ((row["hy"] != null) && (row["hy"].ToString() != ""))
                {
                    model.hy = row["hy"].ToString();
                }
                if ((row["lxfs"] != null) && (row["lxfs"].ToString() != ""))
                {
                    model.lxfs = row["lxfs"].ToString();
                }
                if ((row["nsrdz"] != null) && (row["nsrdz"].ToString() != ""))
                {
                    model.nsrdz = row["nsrdz"].ToString();
                }
                if ((row["xmdz"] != null) && (row["xmdz"].ToString() != ""))
                {
                    model.xmdz = row["xmdz"].ToString();
                }
                if ((row["yzbm"] != null) && (row["yzbm"].ToString() != ""))
                {
                    model.yzbm = row["yzbm"].ToString();
                }
                if ((row["khyh"] != null) && (row["khyh"].ToString() != ""))
                {
                    model.khyh = row["khyh"].ToString();
                }
                if ((row["yhzh"] != null) && (row["yhzh"].ToString() != ""))
                {
                    model.yhzh = row["yhzh"].ToString();
                }
                if ((row["zgbm"] != null) && (row["zgbm"].ToString() != ""))
                {
                    model.zgbm = row["zgbm"].ToString();
                }
                if ((row["ksmj"] != null) && (row["ksmj"].ToString() != ""))
                {
                    model.ksmj = decimal.Parse(row["ksmj"].ToString());
                }
                if ((row["ysmj"] != null) && (row["ysmj"].ToString() != ""))
                {
                    model.ysmj = decimal.Parse(row["ysmj"].ToString());
                }
                if ((row["syksmj"] != null) && (row["syksmj"].ToString() != ""))
                {
                    model.syksmj = decimal.Parse(row["syksmj"].ToString());
                }
                if ((row["pt_xsmj"] != null) && (row["pt_xsmj"].ToString() != ""))
                {
                    model.pt_xsmj = decimal.Parse(row["pt_xsmj"].ToString());
                }
                if ((row["fpt_xsmj"] != null) && (row["fpt_xsmj"].ToString() != ""))
                {
                    model.fpt_xsmj = decimal.Parse(row["fpt_xsmj"].ToString());
                }
                if ((row["qt_xsmj"] != null) && (row["qt_xsmj"].ToString() != ""))
                {
                    model.qt_xsmj = decimal.Parse(row["qt_xsmj"].ToString());
                }
                if ((row["hj_xsmj"] != null) && (row["hj_xsmj"].ToString() != ""))
                {
                    model.hj_xsmj = decimal.Parse(row["hj_xsmj"].ToString());
                }
                if ((row["pt_dwcb"] != null) && (row["pt_dwcb"].ToString() != ""))
                {
                    model.pt_dwcb = decimal.Parse(row["pt_dwcb"].ToString());
                }
                if ((row["fpt_dwcb"] != null) && (row["fpt_dwcb"].ToString() != ""))
                {
                    model.fpt_dwcb = decimal.Parse(row["fpt_dwcb"].ToString());
                }
                if ((row["qt_dwcb"] != null) && (row["qt_dwcb"].ToString() != ""))
                {
                    model.qt_dwcb = decimal.Parse(row["qt_dwcb"].ToString());
                }
                if ((row["hj_dwcb"] != null) && (row["hj_dwcb"].ToString() != ""))
                {
                    model.hj_dwcb = decimal.Parse(row["hj_dwcb"].ToString());
                }
                if ((row["pt_kcje"] != null) && (row["pt_kcje"].ToString() != ""))
                {
                    model.pt_kcje = decimal.Parse(row["pt_kcje"].ToString());
                }
                if ((row["fpt_kcje"] != null) && (row["fpt_kcje"].ToString() != ""))
                {
                    model.fpt_kcje = decimal.Parse(row["fpt_kcje"].ToString());
                }
                if ((row["qt_kcje"] != null) && (row["qt_kcje"].ToString() != ""))
                {
                    model.qt_kcje = decimal.Parse(row["qt_kcje"].ToString());
                }
                if ((row["hj_kcje"] != null) && (row["hj_kcje"].ToString() != ""))
                {
                    model.hj_kcje = decimal.Parse(row["hj_kcje"].ToString());
                }
                if ((row["yys"] != null) && (row["yys"].ToString() != ""))
                {
                    model.yys = decimal.Parse(row["yys"].ToString());
                }
                if ((row["cjs"] != null) && (row["cjs"].ToString() != ""))
                {
                    model.cjs = decimal.Parse(row["cjs"].ToString());
                }
                if ((row["jyffj"] != null) && (row["jyffj"].ToString() != ""))
                {
                    model.jyffj = decimal.Parse(row["jyffj"].ToString());
                }
                if ((row["dlr"] != null) && (row["dlr"].ToString() != ""))
                {
                    model.dlr = row["dlr"].ToString();
                }
                if ((row["dlrsfzh"] != null) && (row["dlrsfzh"].ToString() != ""))
                {
                    model.dlrsfzh = row["dlrsfzh"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,ksmj,ysmj,syksmj,pt_xsmj,fpt_xsmj,qt_xsmj,hj_xsmj,pt_dwcb,fpt_dwcb,qt_dwcb,hj_dwcb,pt_kcje,fpt_kcje,qt_kcje,hj_kcje,yys,cjs,jyffj,dlr,dlrsfzh ");
            builder.Append(" FROM TS_TDZZS_21304002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21304002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21304002(");
            builder.Append("bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,ksmj,ysmj,syksmj,pt_xsmj,fpt_xsmj,qt_xsmj,hj_xsmj,pt_dwcb,fpt_dwcb,qt_dwcb,hj_dwcb,pt_kcje,fpt_kcje,qt_kcje,hj_kcje,yys,cjs,jyffj,dlr,dlrsfzh)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@bdh,@glbm,@nsrsbh,@nsrmc,@xmdm,@xmmc,@sqq,@sqz,@tbrq,@zclx,@hy,@lxfs,@nsrdz,@xmdz,@yzbm,@khyh,@yhzh,@zgbm,@ksmj,@ysmj,@syksmj,@pt_xsmj,@fpt_xsmj,@qt_xsmj,@hj_xsmj,@pt_dwcb,@fpt_dwcb,@qt_dwcb,@hj_dwcb,@pt_kcje,@fpt_kcje,@qt_kcje,@hj_kcje,@yys,@cjs,@jyffj,@dlr,@dlrsfzh)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@glbm", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@nsrmc", SqlDbType.VarChar, 500), new SqlParameter("@xmdm", SqlDbType.VarChar, 500), new SqlParameter("@xmmc", SqlDbType.VarChar, 500), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@zclx", SqlDbType.VarChar, 500), new SqlParameter("@hy", SqlDbType.VarChar, 500), new SqlParameter("@lxfs", SqlDbType.VarChar, 500), new SqlParameter("@nsrdz", SqlDbType.VarChar, 500), new SqlParameter("@xmdz", SqlDbType.VarChar, 500), new SqlParameter("@yzbm", SqlDbType.VarChar, 500), new SqlParameter("@khyh", SqlDbType.VarChar, 500), new SqlParameter("@yhzh", SqlDbType.VarChar, 500), new SqlParameter("@zgbm", SqlDbType.VarChar, 500), new SqlParameter("@ksmj", SqlDbType.Decimal, 9), new SqlParameter("@ysmj", SqlDbType.Decimal, 9), new SqlParameter("@syksmj", SqlDbType.Decimal, 9), new SqlParameter("@pt_xsmj", SqlDbType.Decimal, 9), new SqlParameter("@fpt_xsmj", SqlDbType.Decimal, 9), new SqlParameter("@qt_xsmj", SqlDbType.Decimal, 9), new SqlParameter("@hj_xsmj", SqlDbType.Decimal, 9), new SqlParameter("@pt_dwcb", SqlDbType.Decimal, 9), new SqlParameter("@fpt_dwcb", SqlDbType.Decimal, 9), new SqlParameter("@qt_dwcb", SqlDbType.Decimal, 9), new SqlParameter("@hj_dwcb", SqlDbType.Decimal, 9), new SqlParameter("@pt_kcje", SqlDbType.Decimal, 9), new SqlParameter("@fpt_kcje", SqlDbType.Decimal, 9), new SqlParameter("@qt_kcje", SqlDbType.Decimal, 9), new SqlParameter("@hj_kcje", SqlDbType.Decimal, 9), new SqlParameter("@yys", SqlDbType.Decimal, 9), new SqlParameter("@cjs", SqlDbType.Decimal, 9), new SqlParameter("@jyffj", SqlDbType.Decimal, 9), new SqlParameter("@dlr", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzh", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.bdh;
            parameters[3].Value = model.glbm;
            parameters[4].Value = model.nsrsbh;
            parameters[5].Value = model.nsrmc;
            parameters[6].Value = model.xmdm;
            parameters[7].Value = model.xmmc;
            parameters[8].Value = model.sqq;
            parameters[9].Value = model.sqz;
            parameters[10].Value = model.tbrq;
            parameters[11].Value = model.zclx;
            parameters[12].Value = model.hy;
            parameters[13].Value = model.lxfs;
            parameters[14].Value = model.nsrdz;
            parameters[15].Value = model.xmdz;
            parameters[16].Value = model.yzbm;
            parameters[17].Value = model.khyh;
            parameters[18].Value = model.yhzh;
            parameters[19].Value = model.zgbm;
            parameters[20].Value = model.ksmj;
            parameters[21].Value = model.ysmj;
            parameters[22].Value = model.syksmj;
            parameters[23].Value = model.pt_xsmj;
            parameters[24].Value = model.fpt_xsmj;
            parameters[25].Value = model.qt_xsmj;
            parameters[26].Value = model.hj_xsmj;
            parameters[27].Value = model.pt_dwcb;
            parameters[28].Value = model.fpt_dwcb;
            parameters[29].Value = model.qt_dwcb;
            parameters[30].Value = model.hj_dwcb;
            parameters[31].Value = model.pt_kcje;
            parameters[32].Value = model.fpt_kcje;
            parameters[33].Value = model.qt_kcje;
            parameters[34].Value = model.hj_kcje;
            parameters[35].Value = model.yys;
            parameters[36].Value = model.cjs;
            parameters[37].Value = model.jyffj;
            parameters[38].Value = model.dlr;
            parameters[39].Value = model.dlrsfzh;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21304002 ");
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
        public Model.TS_TDZZS_21304002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,ksmj,ysmj,syksmj,pt_xsmj,fpt_xsmj,qt_xsmj,hj_xsmj,pt_dwcb,fpt_dwcb,qt_dwcb,hj_dwcb,pt_kcje,fpt_kcje,qt_kcje,hj_kcje,yys,cjs,jyffj,dlr,dlrsfzh from TS_TDZZS_21304002 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21304002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDZZS_21304002 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDZZS_21304002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
