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
    /// 数据访问类:TS_TDSYS_21201003
    /// </summary>
    public class TS_TDSYS_21201003
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDSYS_21201003");
        }
        public Model.TS_TDSYS_21201003 DataRowToModel(DataRow row)
        {
            Model.TS_TDSYS_21201003 model = new Model.TS_TDSYS_21201003();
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
                if ((row["tbrq"] != null) && (row["tbrq"].ToString() != ""))
                {
                    model.tbrq = row["tbrq"].ToString();
                }
                if ((row["nsrlb"] != null) && (row["nsrlb"].ToString() != ""))
                {
                    model.nsrlb = row["nsrlb"].ToString();
                }
                if ((row["sfzjlx"] != null) && (row["sfzjlx"].ToString() != ""))
                {
                    model.sfzjlx = row["sfzjlx"].ToString();
                }
                if ((row["sfzjmc"] != null) && (row["sfzjmc"].ToString() != ""))
                {
                    model.sfzjmc = row["sfzjmc"].ToString();
                }
                if ((row["sfzjhm"] != null) && (row["sfzjhm"].ToString() != ""))
                {
                    model.sfzjhm = row["sfzjhm"].ToString();
                }
                if ((row["tdbh"] != null) && (row["tdbh"].ToString() != ""))
                {
                    model.tdbh = row["tdbh"].ToString();
                }
                if ((row["dh"] != null) && (row["dh"].ToString() != ""))
                {
                    model.dh = row["dh"].ToString();
                }
                if ((row["tdmc"] != null) && (row["tdmc"].ToString() != ""))
                {
                    model.tdmc = row["tdmc"].ToString();
                }
                if ((row["nsrlx"] != null) && (row["nsrlx"].ToString() != ""))
                {
                    model.nsrlx = row["nsrlx"].ToString();
                }
                if ((row["tdsyqsbh"] != null) && (row["tdsyqsbh"].ToString() != ""))
                {
                    model.tdsyqsbh = row["tdsyqsbh"].ToString();
                }
                if ((row["tdsyqmc"] != null) && (row["tdsyqmc"].ToString() != ""))
                {
                    model.tdsyqmc = row["tdsyqmc"].ToString();
                }
                if ((row["tdsyqzh"] != null) && (row["tdsyqzh"].ToString() != ""))
                {
                    model.tdsyqzh = row["tdsyqzh"].ToString();
                }
                if ((row["tdxz"] != null) && (row["tdxz"].ToString() != ""))
                {
                    model.tdxz = row["tdxz"].ToString();
                }
                if ((row["tdqdfs"] != null) && (row["tdqdfs"].ToString() != ""))
                {
                    model.tdqdfs = row["tdqdfs"].ToString();
                }
                if ((row["tdyt"] != null) && (row["tdyt"].ToString() != ""))
                {
                    model.tdyt = row["tdyt"].ToString();
                }
                if ((row["sheng"] != null) && (row["sheng"].ToString() != ""))
                {
                    model.sheng = row["sheng"].ToString();
                }
                if ((row["shi"] != null) && (row["shi"].ToString() != ""))
                {
                    model.shi = row["shi"].ToString();
                }
                if ((row["qx"] != null) && (row["qx"].ToString() != ""))
                {
                    model.qx = row["qx"].ToString();
                }
                if ((row["jd"] != null) && (row["jd"].ToString() != ""))
                {
                    model.jd = row["jd"].ToString();
                }
                if ((row["qtdz"] != null) && (row["qtdz"].ToString() != ""))
                {
                    model.qtdz = row["qtdz"].ToString();
                }
                if ((row["zgkg"] != null) && (row["zgkg"].ToString() != ""))
                {
                    model.zgkg = row["zgkg"].ToString();
                }
                if ((row["tdqdrq"] != null) && (row["tdqdrq"].ToString() != ""))
                {
                    model.tdqdrq = row["tdqdrq"].ToString();
                }
                if ((row["bglx"] != null) && (row["bglx"].ToString() != ""))
                {
                    model.bglx = row["bglx"].ToString();
                }
                if ((row["bgrq"] != null) && (row["bgrq"].ToString() != ""))
                {
                    model.bgrq = row["bgrq"].ToString();
                }
                if ((row["zdmj"] != null) && (row["zdmj"].ToString() != ""))
                {
                    model.zdmj = decimal.Parse(row["zdmj"].ToString());
                }
                if ((row["tddj"] != null) && (row["tddj"].ToString() != ""))
                {
                    model.tddj = row["tddj"].ToString();
                }
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["dj"] != null) && (row["dj"].ToString() != ""))
                {
                    model.dj = decimal.Parse(row["dj"].ToString());
                }
                if ((row["zfje"] != null) && (row["zfje"].ToString() != ""))
                {
                    model.zfje = decimal.Parse(row["zfje"].ToString());
                }
                if ((row["kfcb"] != null) && (row["kfcb"].ToString() != ""))
                {
                    model.kfcb = decimal.Parse(row["kfcb"].ToString());
                }
                if ((row["jmxzdm1"] != null) && (row["jmxzdm1"].ToString() != ""))
                {
                    model.jmxzdm1 = row["jmxzdm1"].ToString();
                }
                if ((row["jmxzmc1"] != null) && (row["jmxzmc1"].ToString() != ""))
                {
                    model.jmxzmc1 = row["jmxzmc1"].ToString();
                }
                if ((row["jmksrq1"] != null) && (row["jmksrq1"].ToString() != ""))
                {
                    model.jmksrq1 = row["jmksrq1"].ToString();
                }
                if ((row["jmjsrq1"] != null) && (row["jmjsrq1"].ToString() != ""))
                {
                    model.jmjsrq1 = row["jmjsrq1"].ToString();
                }
                if ((row["jmtdmj1"] != null) && (row["jmtdmj1"].ToString() != ""))
                {
                    model.jmtdmj1 = decimal.Parse(row["jmtdmj1"].ToString());
                }
                if ((row["yjmse1"] != null) && (row["yjmse1"].ToString() != ""))
                {
                    model.yjmse1 = decimal.Parse(row["yjmse1"].ToString());
                }
                if ((row["jmxzdm2"] != null) && (row["jmxzdm2"].ToString() != ""))
                {
                    model.jmxzdm2 = row["jmxzdm2"].ToString();
                }
                if ((row["jmxzmc2"] != null) && (row["jmxzmc2"].ToString() != ""))
                {
                    model.jmxzmc2 = row["jmxzmc2"].ToString();
                }
                if ((row["jmksrq2"] != null) && (row["jmksrq2"].ToString() != ""))
                {
                    model.jmksrq2 = row["jmksrq2"].ToString();
                }
                if ((row["jmjsrq2"] != null) && (row["jmjsrq2"].ToString() != ""))
                {
                    model.jmjsrq2 = row["jmjsrq2"].ToString();
                }
                if ((row["jmtdmj2"] != null) && (row["jmtdmj2"].ToString() != ""))
                {
                    model.jmtdmj2 = decimal.Parse(row["jmtdmj2"].ToString());
                }
                if ((row["yjmse2"] != null) && (row["yjmse2"].ToString() != ""))
                {
                    model.yjmse2 = decimal.Parse(row["yjmse2"].ToString());
                }
                if ((row["jmxzdm3"] != null) && (row["jmxzdm3"].ToString() != ""))
                {
                    model.jmxzdm3 = row["jmxzdm3"].ToString();
                }
                if ((row["jmxzmc3"] != null) && (row["jmxzmc3"].ToString() != ""))
                {
                    model.jmxzmc3 = row["jmxzmc3"].ToString();
                }
                if ((row["jmksrq3"] != null) && (row["jmksrq3"].ToString() != ""))
                {
                    model.jmksrq3 = row["jmksrq3"].ToString();
                }
                if ((row["jmjsrq3"] != null) && (row["jmjsrq3"].ToString() != ""))
                {
                    model.jmjsrq3 = row["jmjsrq3"].ToString();
                }
                if ((row["jmtdmj3"] != null) && (row["jmtdmj3"].ToString() != ""))
                {
                    model.jmtdmj3 = decimal.Parse(row["jmtdmj3"].ToString());
                }
                if ((row["yjmse3"] != null) && (row["yjmse3"].ToString() != ""))
                {
                    model.yjmse3 = decimal.Parse(row["yjmse3"].ToString());
                }
                if ((row["dlr"] != null) && (row["dlr"].ToString() != ""))
                {
                    model.dlr = row["dlr"].ToString();
                }
                if ((row["dlrsfzh"] != null) && (row["dlrsfzh"].ToString() != ""))
                {
                    model.dlrsfzh = row["dlrsfzh"].ToString();
                }
                if ((row["slr"] != null) && (row["slr"].ToString() != ""))
                {
                    model.slr = row["slr"].ToString();
                }
                if ((row["slrq"] != null) && (row["slrq"].ToString() != ""))
                {
                    model.slrq = row["slrq"].ToString();
                }
                if ((row["sljg"] != null) && (row["sljg"].ToString() != ""))
                {
                    model.sljg = row["sljg"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdh,glbm,nsrsbh,nsrmc,tbrq,nsrlb,sfzjlx,sfzjmc,sfzjhm,tdbh,dh,tdmc,nsrlx,tdsyqsbh,tdsyqmc,tdsyqzh,tdxz,tdqdfs,tdyt,sheng,shi,qx,jd,qtdz,zgkg,tdqdrq,bglx,bgrq,zdmj,tddj,dwse,dj,zfje,kfcb,jmxzdm1,jmxzmc1,jmksrq1,jmjsrq1,jmtdmj1,yjmse1,jmxzdm2,jmxzmc2,jmksrq2,jmjsrq2,jmtdmj2,yjmse2,jmxzdm3,jmxzmc3,jmksrq3,jmjsrq3,jmtdmj3,yjmse3,dlr,dlrsfzh,slr,slrq,sljg ");
            builder.Append(" FROM TS_TDSYS_21201003 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDSYS_21201003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDSYS_21201003(");
            builder.Append("bxh,lc,bdh,glbm,nsrsbh,nsrmc,tbrq,nsrlb,sfzjlx,sfzjmc,sfzjhm,tdbh,dh,tdmc,nsrlx,tdsyqsbh,tdsyqmc,tdsyqzh,tdxz,tdqdfs,tdyt,sheng,shi,qx,jd,qtdz,zgkg,tdqdrq,bglx,bgrq,zdmj,tddj,dwse,dj,zfje,kfcb,jmxzdm1,jmxzmc1,jmksrq1,jmjsrq1,jmtdmj1,yjmse1,jmxzdm2,jmxzmc2,jmksrq2,jmjsrq2,jmtdmj2,yjmse2,jmxzdm3,jmxzmc3,jmksrq3,jmjsrq3,jmtdmj3,yjmse3,dlr,dlrsfzh,slr,slrq,sljg)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@bdh,@glbm,@nsrsbh,@nsrmc,@tbrq,@nsrlb,@sfzjlx,@sfzjmc,@sfzjhm,@tdbh,@dh,@tdmc,@nsrlx,@tdsyqsbh,@tdsyqmc,@tdsyqzh,@tdxz,@tdqdfs,@tdyt,@sheng,@shi,@qx,@jd,@qtdz,@zgkg,@tdqdrq,@bglx,@bgrq,@zdmj,@tddj,@dwse,@dj,@zfje,@kfcb,@jmxzdm1,@jmxzmc1,@jmksrq1,@jmjsrq1,@jmtdmj1,@yjmse1,@jmxzdm2,@jmxzmc2,@jmksrq2,@jmjsrq2,@jmtdmj2,@yjmse2,@jmxzdm3,@jmxzmc3,@jmksrq3,@jmjsrq3,@jmtdmj3,@yjmse3,@dlr,@dlrsfzh,@slr,@slrq,@sljg)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@glbm", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@nsrmc", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@nsrlb", SqlDbType.VarChar, 500), new SqlParameter("@sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@sfzjmc", SqlDbType.VarChar, 500), new SqlParameter("@sfzjhm", SqlDbType.VarChar, 500), new SqlParameter("@tdbh", SqlDbType.VarChar, 500), new SqlParameter("@dh", SqlDbType.VarChar, 500), new SqlParameter("@tdmc", SqlDbType.VarChar, 500), new SqlParameter("@nsrlx", SqlDbType.VarChar, 500), new SqlParameter("@tdsyqsbh", SqlDbType.VarChar, 500), new SqlParameter("@tdsyqmc", SqlDbType.VarChar, 500), new SqlParameter("@tdsyqzh", SqlDbType.VarChar, 500), new SqlParameter("@tdxz", SqlDbType.VarChar, 500), new SqlParameter("@tdqdfs", SqlDbType.VarChar, 500), new SqlParameter("@tdyt", SqlDbType.VarChar, 500), new SqlParameter("@sheng", SqlDbType.VarChar, 500), new SqlParameter("@shi", SqlDbType.VarChar, 500), new SqlParameter("@qx", SqlDbType.VarChar, 500), new SqlParameter("@jd", SqlDbType.VarChar, 500), new SqlParameter("@qtdz", SqlDbType.VarChar, 500), new SqlParameter("@zgkg", SqlDbType.VarChar, 500), new SqlParameter("@tdqdrq", SqlDbType.VarChar, 500), new SqlParameter("@bglx", SqlDbType.VarChar, 500), new SqlParameter("@bgrq", SqlDbType.VarChar, 500), new SqlParameter("@zdmj", SqlDbType.Decimal, 9), new SqlParameter("@tddj", SqlDbType.VarChar, 500), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@dj", SqlDbType.Decimal, 9), new SqlParameter("@zfje", SqlDbType.Decimal, 9), new SqlParameter("@kfcb", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm1", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc1", SqlDbType.VarChar, 500), new SqlParameter("@jmksrq1", SqlDbType.VarChar, 500), new SqlParameter("@jmjsrq1", SqlDbType.VarChar, 500), new SqlParameter("@jmtdmj1", SqlDbType.Decimal, 9), new SqlParameter("@yjmse1", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm2", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc2", SqlDbType.VarChar, 500), new SqlParameter("@jmksrq2", SqlDbType.VarChar, 500), new SqlParameter("@jmjsrq2", SqlDbType.VarChar, 500), new SqlParameter("@jmtdmj2", SqlDbType.Decimal, 9), new SqlParameter("@yjmse2", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm3", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc3", SqlDbType.VarChar, 500), new SqlParameter("@jmksrq3", SqlDbType.VarChar, 500), new SqlParameter("@jmjsrq3", SqlDbType.VarChar, 500), new SqlParameter("@jmtdmj3", SqlDbType.Decimal, 9), new SqlParameter("@yjmse3", SqlDbType.Decimal, 9), new SqlParameter("@dlr", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzh", SqlDbType.VarChar, 500), new SqlParameter("@slr", SqlDbType.VarChar, 500), new SqlParameter("@slrq", SqlDbType.VarChar, 500), new SqlParameter("@sljg", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.bdh;
            parameters[3].Value = model.glbm;
            parameters[4].Value = model.nsrsbh;
            parameters[5].Value = model.nsrmc;
            parameters[6].Value = model.tbrq;
            parameters[7].Value = model.nsrlb;
            parameters[8].Value = model.sfzjlx;
            parameters[9].Value = model.sfzjmc;
            parameters[10].Value = model.sfzjhm;
            parameters[11].Value = model.tdbh;
            parameters[12].Value = model.dh;
            parameters[13].Value = model.tdmc;
            parameters[14].Value = model.nsrlx;
            parameters[15].Value = model.tdsyqsbh;
            parameters[16].Value = model.tdsyqmc;
            parameters[17].Value = model.tdsyqzh;
            parameters[18].Value = model.tdxz;
            parameters[19].Value = model.tdqdfs;
            parameters[20].Value = model.tdyt;
            parameters[21].Value = model.sheng;
            parameters[22].Value = model.shi;
            parameters[23].Value = model.qx;
            parameters[24].Value = model.jd;
            parameters[25].Value = model.qtdz;
            parameters[26].Value = model.zgkg;
            parameters[27].Value = model.tdqdrq;
            parameters[28].Value = model.bglx;
            parameters[29].Value = model.bgrq;
            parameters[30].Value = model.zdmj;
            parameters[31].Value = model.tddj;
            parameters[32].Value = model.dwse;
            parameters[33].Value = model.dj;
            parameters[34].Value = model.zfje;
            parameters[35].Value = model.kfcb;
            parameters[36].Value = model.jmxzdm1;
            parameters[37].Value = model.jmxzmc1;
            parameters[38].Value = model.jmksrq1;
            parameters[39].Value = model.jmjsrq1;
            parameters[40].Value = model.jmtdmj1;
            parameters[41].Value = model.yjmse1;
            parameters[42].Value = model.jmxzdm2;
            parameters[43].Value = model.jmxzmc2;
            parameters[44].Value = model.jmksrq2;
            parameters[45].Value = model.jmjsrq2;
            parameters[46].Value = model.jmtdmj2;
            parameters[47].Value = model.yjmse2;
            parameters[48].Value = model.jmxzdm3;
            parameters[49].Value = model.jmxzmc3;
            parameters[50].Value = model.jmksrq3;
            parameters[51].Value = model.jmjsrq3;
            parameters[52].Value = model.jmtdmj3;
            parameters[53].Value = model.yjmse3;
            parameters[54].Value = model.dlr;
            parameters[55].Value = model.dlrsfzh;
            parameters[56].Value = model.slr;
            parameters[57].Value = model.slrq;
            parameters[58].Value = model.sljg;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDSYS_21201003 ");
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
        public Model.TS_TDSYS_21201003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,bdh,glbm,nsrsbh,nsrmc,tbrq,nsrlb,sfzjlx,sfzjmc,sfzjhm,tdbh,dh,tdmc,nsrlx,tdsyqsbh,tdsyqmc,tdsyqzh,tdxz,tdqdfs,tdyt,sheng,shi,qx,jd,qtdz,zgkg,tdqdrq,bglx,bgrq,zdmj,tddj,dwse,dj,zfje,kfcb,jmxzdm1,jmxzmc1,jmksrq1,jmjsrq1,jmtdmj1,yjmse1,jmxzdm2,jmxzmc2,jmksrq2,jmjsrq2,jmtdmj2,yjmse2,jmxzdm3,jmxzmc3,jmksrq3,jmjsrq3,jmtdmj3,yjmse3,dlr,dlrsfzh,slr,slrq,sljg from TS_TDSYS_21201003 ");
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
        public void DeleteAddTran(string NSRSBH, List<Model.TS_TDSYS_21201003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDSYS_21201003 ");
                builder.Append(" where nsrsbh=@nsrsbh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500) };
                parameters[0].Value = NSRSBH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDSYS_21201003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
