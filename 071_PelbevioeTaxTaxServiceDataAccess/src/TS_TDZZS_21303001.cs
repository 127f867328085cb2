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
    /// 数据访问类:TS_TDZZS_21303001
    /// </summary>
    public class TS_TDZZS_21303001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDZZS_21303001");
        }
        public Model.TS_TDZZS_21303001 DataRowToModel(DataRow row)
        {
            Model.TS_TDZZS_21303001 model = new Model.TS_TDZZS_21303001();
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
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["srze"] != null) && (row["srze"].ToString() != ""))
                {
                    model.srze = decimal.Parse(row["srze"].ToString());
                }
                if ((row["hbsr"] != null) && (row["hbsr"].ToString() != ""))
                {
                    model.hbsr = decimal.Parse(row["hbsr"].ToString());
                }
                if ((row["swsr"] != null) && (row["swsr"].ToString() != ""))
                {
                    model.swsr = decimal.Parse(row["swsr"].ToString());
                }
                if ((row["qtsr"] != null) && (row["qtsr"].ToString() != ""))
                {
                    model.qtsr = decimal.Parse(row["qtsr"].ToString());
                }
                if ((row["kchj"] != null) && (row["kchj"].ToString() != ""))
                {
                    model.kchj = decimal.Parse(row["kchj"].ToString());
                }
                if ((row["qdtdje"] != null) && (row["qdtdje"].ToString() != ""))
                {
                    model.qdtdje = decimal.Parse(row["qdtdje"].ToString());
                }
                if ((row["jfpgjg"] != null) && (row["jfpgjg"].ToString() != ""))
                {
                    model.jfpgjg = decimal.Parse(row["jfpgjg"].ToString());
                }
                if ((row["jfczcbj"] != null) && (row["jfczcbj"].ToString() != ""))
                {
                    model.jfczcbj = decimal.Parse(row["jfczcbj"].ToString());
                }
                if ((row["cxdzkl"] != null) && (row["cxdzkl"].ToString() != ""))
                {
                    model.cxdzkl = decimal.Parse(row["cxdzkl"].ToString());
                }
                if ((row["pgfy"] != null) && (row["pgfy"].ToString() != ""))
                {
                    model.pgfy = decimal.Parse(row["pgfy"].ToString());
                }
                if ((row["gffpje"] != null) && (row["gffpje"].ToString() != ""))
                {
                    model.gffpje = decimal.Parse(row["gffpje"].ToString());
                }
                if ((row["fpkcje"] != null) && (row["fpkcje"].ToString() != ""))
                {
                    model.fpkcje = decimal.Parse(row["fpkcje"].ToString());
                }
                if ((row["fcns"] != null) && (row["fcns"].ToString() != ""))
                {
                    model.fcns = decimal.Parse(row["fcns"].ToString());
                }
                if ((row["gfqs"] != null) && (row["gfqs"].ToString() != ""))
                {
                    model.gfqs = decimal.Parse(row["gfqs"].ToString());
                }
                if ((row["sjsr"] != null) && (row["sjsr"].ToString() != ""))
                {
                    model.sjsr = decimal.Parse(row["sjsr"].ToString());
                }
                if ((row["yys"] != null) && (row["yys"].ToString() != ""))
                {
                    model.yys = decimal.Parse(row["yys"].ToString());
                }
                if ((row["cjs"] != null) && (row["cjs"].ToString() != ""))
                {
                    model.cjs = decimal.Parse(row["cjs"].ToString());
                }
                if ((row["yhs"] != null) && (row["yhs"].ToString() != ""))
                {
                    model.yhs = decimal.Parse(row["yhs"].ToString());
                }
                if ((row["jyffj"] != null) && (row["jyffj"].ToString() != ""))
                {
                    model.jyffj = decimal.Parse(row["jyffj"].ToString());
                }
                if ((row["zze"] != null) && (row["zze"].ToString() != ""))
                {
                    model.zze = decimal.Parse(row["zze"].ToString());
                }
                if ((row["jebl"] != null) && (row["jebl"].ToString() != ""))
                {
                    model.jebl = decimal.Parse(row["jebl"].ToString());
                }
                if ((row["sysl"] != null) && (row["sysl"].ToString() != ""))
                {
                    model.sysl = decimal.Parse(row["sysl"].ToString());
                }
                if ((row["sskcxs"] != null) && (row["sskcxs"].ToString() != ""))
                {
                    model.sskcxs = decimal.Parse(row["sskcxs"].ToString());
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
                if ((row["bsqr"] != null) && (row["bsqr"].ToString() != ""))
                {
                    model.bsqr = row["bsqr"].ToString();
                }
                if ((row["sqr"] != null) && (row["sqr"].ToString() != ""))
                {
                    model.sqr = row["sqr"].ToString();
                }
                if ((row["bsqrdz"] != null) && (row["bsqrdz"].ToString() != ""))
                {
                    model.bsqrdz = row["bsqrdz"].ToString();
                }
                if ((row["smr"] != null) && (row["smr"].ToString() != ""))
                {
                    model.smr = row["smr"].ToString();
                }
                if ((row["jbr"] != null) && (row["jbr"].ToString() != ""))
                {
                    model.jbr = row["jbr"].ToString();
                }
                if ((row["fddbr"] != null) && (row["fddbr"].ToString() != ""))
                {
                    model.fddbr = row["fddbr"].ToString();
                }
                if ((row["bz"] != null) && (row["bz"].ToString() != ""))
                {
                    model.bz = row["bz"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,jmxzdm,srze,hbsr,swsr,qtsr,kchj,qdtdje,jfpgjg,jfczcbj,cxdzkl,pgfy,gffpje,fpkcje,fcns,gfqs,sjsr,yys,cjs,yhs,jyffj,zze,jebl,sysl,sskcxs,ynse,jmse,yjse,ybse,bsqr,sqr,bsqrdz,smr,jbr,fddbr,bz ");
            builder.Append(" FROM TS_TDZZS_21303001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21303001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21303001(");
            builder.Append("bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,jmxzdm,srze,hbsr,swsr,qtsr,kchj,qdtdje,jfpgjg,jfczcbj,cxdzkl,pgfy,gffpje,fpkcje,fcns,gfqs,sjsr,yys,cjs,yhs,jyffj,zze,jebl,sysl,sskcxs,ynse,jmse,yjse,ybse,bsqr,sqr,bsqrdz,smr,jbr,fddbr,bz)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@bdh,@glbm,@nsrsbh,@nsrmc,@xmdm,@xmmc,@sqq,@sqz,@tbrq,@zclx,@hy,@lxfs,@nsrdz,@xmdz,@yzbm,@khyh,@yhzh,@zgbm,@jmxzdm,@srze,@hbsr,@swsr,@qtsr,@kchj,@qdtdje,@jfpgjg,@jfczcbj,@cxdzkl,@pgfy,@gffpje,@fpkcje,@fcns,@gfqs,@sjsr,@yys,@cjs,@yhs,@jyffj,@zze,@jebl,@sysl,@sskcxs,@ynse,@jmse,@yjse,@ybse,@bsqr,@sqr,@bsqrdz,@smr,@jbr,@fddbr,@bz)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@glbm", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@nsrmc", SqlDbType.VarChar, 500), new SqlParameter("@xmdm", SqlDbType.VarChar, 500), new SqlParameter("@xmmc", SqlDbType.VarChar, 500), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@zclx", SqlDbType.VarChar, 500), new SqlParameter("@hy", SqlDbType.VarChar, 500), new SqlParameter("@lxfs", SqlDbType.VarChar, 500), new SqlParameter("@nsrdz", SqlDbType.VarChar, 500), new SqlParameter("@xmdz", SqlDbType.VarChar, 500), new SqlParameter("@yzbm", SqlDbType.VarChar, 500), new SqlParameter("@khyh", SqlDbType.VarChar, 500), new SqlParameter("@yhzh", SqlDbType.VarChar, 500), new SqlParameter("@zgbm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@srze", SqlDbType.Decimal, 9), new SqlParameter("@hbsr", SqlDbType.Decimal, 9), new SqlParameter("@swsr", SqlDbType.Decimal, 9), new SqlParameter("@qtsr", SqlDbType.Decimal, 9), new SqlParameter("@kchj", SqlDbType.Decimal, 9), new SqlParameter("@qdtdje", SqlDbType.Decimal, 9), new SqlParameter("@jfpgjg", SqlDbType.Decimal, 9), new SqlParameter("@jfczcbj", SqlDbType.Decimal, 9), new SqlParameter("@cxdzkl", SqlDbType.Decimal, 9), new SqlParameter("@pgfy", SqlDbType.Decimal, 9), new SqlParameter("@gffpje", SqlDbType.Decimal, 9), new SqlParameter("@fpkcje", SqlDbType.Decimal, 9), new SqlParameter("@fcns", SqlDbType.Decimal, 9), new SqlParameter("@gfqs", SqlDbType.Decimal, 9), new SqlParameter("@sjsr", SqlDbType.Decimal, 9), new SqlParameter("@yys", SqlDbType.Decimal, 9), new SqlParameter("@cjs", SqlDbType.Decimal, 9), new SqlParameter("@yhs", SqlDbType.Decimal, 9), new SqlParameter("@jyffj", SqlDbType.Decimal, 9), new SqlParameter("@zze", SqlDbType.Decimal, 9), new SqlParameter("@jebl", SqlDbType.Decimal, 9), new SqlParameter("@sysl", SqlDbType.Decimal, 9), new SqlParameter("@sskcxs", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@ybse", SqlDbType.Decimal, 9), new SqlParameter("@bsqr", SqlDbType.VarChar, 500), new SqlParameter("@sqr", SqlDbType.VarChar, 500), new SqlParameter("@bsqrdz", SqlDbType.VarChar, 500), new SqlParameter("@smr", SqlDbType.VarChar, 500), new SqlParameter("@jbr", SqlDbType.VarChar, 500), new SqlParameter("@fddbr", SqlDbType.VarChar, 500), new SqlParameter("@bz", SqlDbType.VarChar, 500) };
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
            parameters[20].Value = model.jmxzdm;
            parameters[21].Value = model.srze;
            parameters[22].Value = model.hbsr;
            parameters[23].Value = model.swsr;
            parameters[24].Value = model.qtsr;
            parameters[25].Value = model.kchj;
            parameters[26].Value = model.qdtdje;
            parameters[27].Value = model.jfpgjg;
            parameters[28].Value = model.jfczcbj;
            parameters[29].Value = model.cxdzkl;
            parameters[30].Value = model.pgfy;
            parameters[31].Value = model.gffpje;
            parameters[32].Value = model.fpkcje;
            parameters[33].Value = model.fcns;
            parameters[34].Value = model.gfqs;
            parameters[35].Value = model.sjsr;
            parameters[36].Value = model.yys;
            parameters[37].Value = model.cjs;
            parameters[38].Value = model.yhs;
            parameters[39].Value = model.jyffj;
            parameters[40].Value = model.zze;
            parameters[41].Value = model.jebl;
            parameters[42].Value = model.sysl;
            parameters[43].Value = model.sskcxs;
            parameters[44].Value = model.ynse;
            parameters[45].Value = model.jmse;
            parameters[46].Value = model.yjse;
            parameters[47].Value = model.ybse;
            parameters[48].Value = model.bsqr;
            parameters[49].Value = model.sqr;
            parameters[50].Value = model.bsqrdz;
            parameters[51].Value = model.smr;
            parameters[52].Value = model.jbr;
            parameters[53].Value = model.fddbr;
            parameters[54].Value = model.bz;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21303001 ");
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
        public Model.TS_TDZZS_21303001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,jmxzdm,srze,hbsr,swsr,qtsr,kchj,qdtdje,jfpgjg,jfczcbj,cxdzkl,pgfy,gffpje,fpkcje,fcns,gfqs,sjsr,yys,cjs,yhs,jyffj,zze,jebl,sysl,sskcxs,ynse,jmse,yjse,ybse,bsqr,sqr,bsqrdz,smr,jbr,fddbr,bz from TS_TDZZS_21303001 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21303001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDZZS_21303001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDZZS_21303001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
