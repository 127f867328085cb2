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
    /// 数据访问类:TS_CXS_TDSYXXCJB
    /// </summary>
    public class TS_CXS_TDSYXXCJB
    {
        public Model.TS_CXS_TDSYXXCJB DataRowToModel(DataRow row)
        {
            Model.TS_CXS_TDSYXXCJB model = new Model.TS_CXS_TDSYXXCJB();
            if (row != null)
            {
                if ((row["syuuid"] != null) && (row["syuuid"].ToString() != ""))
                {
                    model.syuuid = row["syuuid"].ToString();
                }
                if ((row["djxh"] != null) && (row["djxh"].ToString() != ""))
                {
                    model.djxh = row["djxh"].ToString();
                }
                if ((row["nsrsbh"] != null) && (row["nsrsbh"].ToString() != ""))
                {
                    model.nsrsbh = row["nsrsbh"].ToString();
                }
                if ((row["nsrlx"] != null) && (row["nsrlx"].ToString() != ""))
                {
                    model.nsrlx = row["nsrlx"].ToString();
                }
                if ((row["tdsybh"] != null) && (row["tdsybh"].ToString() != ""))
                {
                    model.tdsybh = row["tdsybh"].ToString();
                }
                if ((row["dh_1"] != null) && (row["dh_1"].ToString() != ""))
                {
                    model.dh_1 = row["dh_1"].ToString();
                }
                if ((row["tdsyzbh"] != null) && (row["tdsyzbh"].ToString() != ""))
                {
                    model.tdsyzbh = row["tdsyzbh"].ToString();
                }
                if ((row["tdmc_1"] != null) && (row["tdmc_1"].ToString() != ""))
                {
                    model.tdmc_1 = row["tdmc_1"].ToString();
                }
                if ((row["tdsyqrnsrsbh"] != null) && (row["tdsyqrnsrsbh"].ToString() != ""))
                {
                    model.tdsyqrnsrsbh = row["tdsyqrnsrsbh"].ToString();
                }
                if ((row["tdsyqrmc"] != null) && (row["tdsyqrmc"].ToString() != ""))
                {
                    model.tdsyqrmc = row["tdsyqrmc"].ToString();
                }
                if ((row["tdxz_dm"] != null) && (row["tdxz_dm"].ToString() != ""))
                {
                    model.tdxz_dm = row["tdxz_dm"].ToString();
                }
                if ((row["tdqdfs_dm"] != null) && (row["tdqdfs_dm"].ToString() != ""))
                {
                    model.tdqdfs_dm = row["tdqdfs_dm"].ToString();
                }
                if ((row["tdyt_dm"] != null) && (row["tdyt_dm"].ToString() != ""))
                {
                    model.tdyt_dm = row["tdyt_dm"].ToString();
                }
                if ((row["hy_dm"] != null) && (row["hy_dm"].ToString() != ""))
                {
                    model.hy_dm = row["hy_dm"].ToString();
                }
                if ((row["xzqhsz_dm"] != null) && (row["xzqhsz_dm"].ToString() != ""))
                {
                    model.xzqhsz_dm = row["xzqhsz_dm"].ToString();
                }
                if ((row["jdxz_dm"] != null) && (row["jdxz_dm"].ToString() != ""))
                {
                    model.jdxz_dm = row["jdxz_dm"].ToString();
                }
                if ((row["zgswskfj_dm"] != null) && (row["zgswskfj_dm"].ToString() != ""))
                {
                    model.zgswskfj_dm = row["zgswskfj_dm"].ToString();
                }
                if ((row["tdzldz"] != null) && (row["tdzldz"].ToString() != ""))
                {
                    model.tdzldz = row["tdzldz"].ToString();
                }
                if ((row["zytdmj1"] != null) && (row["zytdmj1"].ToString() != ""))
                {
                    model.zytdmj1 = decimal.Parse(row["zytdmj1"].ToString());
                }
                if ((row["tddj"] != null) && (row["tddj"].ToString() != ""))
                {
                    model.tddj = decimal.Parse(row["tddj"].ToString());
                }
                if ((row["qzqdtdsyqzfje"] != null) && (row["qzqdtdsyqzfje"].ToString() != ""))
                {
                    model.qzqdtdsyqzfje = decimal.Parse(row["qzqdtdsyqzfje"].ToString());
                }
                if ((row["qztdkfcb"] != null) && (row["qztdkfcb"].ToString() != ""))
                {
                    model.qztdkfcb = decimal.Parse(row["qztdkfcb"].ToString());
                }
                if ((row["csqdsj"] != null) && (row["csqdsj"].ToString() != ""))
                {
                    model.csqdsj = row["csqdsj"].ToString();
                }
                if ((row["nsywzzsj"] != null) && (row["nsywzzsj"].ToString() != ""))
                {
                    model.nsywzzsj = row["nsywzzsj"].ToString();
                }
                if ((row["yxqq"] != null) && (row["yxqq"].ToString() != ""))
                {
                    model.yxqq = row["yxqq"].ToString();
                }
                if ((row["yxqz"] != null) && (row["yxqz"].ToString() != ""))
                {
                    model.yxqz = row["yxqz"].ToString();
                }
                if ((row["slr"] != null) && (row["slr"].ToString() != ""))
                {
                    model.slr = row["slr"].ToString();
                }
                if ((row["slrq"] != null) && (row["slrq"].ToString() != ""))
                {
                    model.slrq = row["slrq"].ToString();
                }
                if ((row["dlrsfzjhm_1"] != null) && (row["dlrsfzjhm_1"].ToString() != ""))
                {
                    model.dlrsfzjhm_1 = row["dlrsfzjhm_1"].ToString();
                }
                if ((row["slswjg"] != null) && (row["slswjg"].ToString() != ""))
                {
                    model.slswjg = row["slswjg"].ToString();
                }
                if ((row["tbrq"] != null) && (row["tbrq"].ToString() != ""))
                {
                    model.tbrq = row["tbrq"].ToString();
                }
                if ((row["yxbz"] != null) && (row["yxbz"].ToString() != ""))
                {
                    model.yxbz = row["yxbz"].ToString();
                }
                if ((row["xgr_dm"] != null) && (row["xgr_dm"].ToString() != ""))
                {
                    model.xgr_dm = row["xgr_dm"].ToString();
                }
                if ((row["xgrq"] != null) && (row["xgrq"].ToString() != ""))
                {
                    model.xgrq = row["xgrq"].ToString();
                }
                if ((row["djzclx_dm"] != null) && (row["djzclx_dm"].ToString() != ""))
                {
                    model.djzclx_dm = row["djzclx_dm"].ToString();
                }
                if ((row["sjgsdq"] != null) && (row["sjgsdq"].ToString() != ""))
                {
                    model.sjgsdq = row["sjgsdq"].ToString();
                }
                if ((row["lrr_dm"] != null) && (row["lrr_dm"].ToString() != ""))
                {
                    model.lrr_dm = row["lrr_dm"].ToString();
                }
                if ((row["lrrq"] != null) && (row["lrrq"].ToString() != ""))
                {
                    model.lrrq = row["lrrq"].ToString();
                }
                if ((row["tdsyqrdjxh"] != null) && (row["tdsyqrdjxh"].ToString() != ""))
                {
                    model.tdsyqrdjxh = row["tdsyqrdjxh"].ToString();
                }
                if ((row["czrsj"] != null) && (row["czrsj"].ToString() != ""))
                {
                    model.czrsj = row["czrsj"].ToString();
                }
                if ((row["zxrq"] != null) && (row["zxrq"].ToString() != ""))
                {
                    model.zxrq = row["zxrq"].ToString();
                }
                if ((row["pkbz"] != null) && (row["pkbz"].ToString() != ""))
                {
                    model.pkbz = row["pkbz"].ToString();
                }
                if ((row["lx"] != null) && (row["lx"].ToString() != ""))
                {
                    model.lx = row["lx"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select syuuid,djxh,nsrsbh,nsrlx,tdsybh,dh_1,tdsyzbh,tdmc_1,tdsyqrnsrsbh,tdsyqrmc,tdxz_dm,tdqdfs_dm,tdyt_dm,hy_dm,xzqhsz_dm,jdxz_dm,zgswskfj_dm,tdzldz,zytdmj1,tddj,qzqdtdsyqzfje,qztdkfcb,csqdsj,nsywzzsj,yxqq,yxqz,slr,slrq,dlrsfzjhm_1,slswjg,tbrq,yxbz,xgr_dm,xgrq,djzclx_dm,sjgsdq,lrr_dm,lrrq,tdsyqrdjxh,czrsj,zxrq,pkbz,lx ");
            builder.Append(" FROM TS_CXS_TDSYXXCJB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CXS_TDSYXXCJB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_TDSYXXCJB(");
            builder.Append("syuuid,djxh,nsrsbh,nsrlx,tdsybh,dh_1,tdsyzbh,tdmc_1,tdsyqrnsrsbh,tdsyqrmc,tdxz_dm,tdqdfs_dm,tdyt_dm,hy_dm,xzqhsz_dm,jdxz_dm,zgswskfj_dm,tdzldz,zytdmj1,tddj,qzqdtdsyqzfje,qztdkfcb,csqdsj,nsywzzsj,yxqq,yxqz,slr,slrq,dlrsfzjhm_1,slswjg,tbrq,yxbz,xgr_dm,xgrq,djzclx_dm,sjgsdq,lrr_dm,lrrq,tdsyqrdjxh,czrsj,zxrq,pkbz,lx)");
            builder.Append(" values (");
            builder.Append("@syuuid,@djxh,@nsrsbh,@nsrlx,@tdsybh,@dh_1,@tdsyzbh,@tdmc_1,@tdsyqrnsrsbh,@tdsyqrmc,@tdxz_dm,@tdqdfs_dm,@tdyt_dm,@hy_dm,@xzqhsz_dm,@jdxz_dm,@zgswskfj_dm,@tdzldz,@zytdmj1,@tddj,@qzqdtdsyqzfje,@qztdkfcb,@csqdsj,@nsywzzsj,@yxqq,@yxqz,@slr,@slrq,@dlrsfzjhm_1,@slswjg,@tbrq,@yxbz,@xgr_dm,@xgrq,@djzclx_dm,@sjgsdq,@lrr_dm,@lrrq,@tdsyqrdjxh,@czrsj,@zxrq,@pkbz,@lx)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@syuuid", SqlDbType.VarChar, 500), new SqlParameter("@djxh", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@nsrlx", SqlDbType.VarChar, 500), new SqlParameter("@tdsybh", SqlDbType.VarChar, 500), new SqlParameter("@dh_1", SqlDbType.VarChar, 500), new SqlParameter("@tdsyzbh", SqlDbType.VarChar, 500), new SqlParameter("@tdmc_1", SqlDbType.VarChar, 500), new SqlParameter("@tdsyqrnsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@tdsyqrmc", SqlDbType.VarChar, 500), new SqlParameter("@tdxz_dm", SqlDbType.VarChar, 500), new SqlParameter("@tdqdfs_dm", SqlDbType.VarChar, 500), new SqlParameter("@tdyt_dm", SqlDbType.VarChar, 500), new SqlParameter("@hy_dm", SqlDbType.VarChar, 500), new SqlParameter("@xzqhsz_dm", SqlDbType.VarChar, 500), new SqlParameter("@jdxz_dm", SqlDbType.VarChar, 500), new SqlParameter("@zgswskfj_dm", SqlDbType.VarChar, 500), new SqlParameter("@tdzldz", SqlDbType.VarChar, 500), new SqlParameter("@zytdmj1", SqlDbType.Decimal, 9), new SqlParameter("@tddj", SqlDbType.Decimal, 9), new SqlParameter("@qzqdtdsyqzfje", SqlDbType.Decimal, 9), new SqlParameter("@qztdkfcb", SqlDbType.Decimal, 9), new SqlParameter("@csqdsj", SqlDbType.VarChar, 500), new SqlParameter("@nsywzzsj", SqlDbType.VarChar, 500), new SqlParameter("@yxqq", SqlDbType.VarChar, 500), new SqlParameter("@yxqz", SqlDbType.VarChar, 500), new SqlParameter("@slr", SqlDbType.VarChar, 500), new SqlParameter("@slrq", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzjhm_1", SqlDbType.VarChar, 500), new SqlParameter("@slswjg", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@yxbz", SqlDbType.VarChar, 500), new SqlParameter("@xgr_dm", SqlDbType.VarChar, 500), new SqlParameter("@xgrq", SqlDbType.VarChar, 500), new SqlParameter("@djzclx_dm", SqlDbType.VarChar, 500), new SqlParameter("@sjgsdq", SqlDbType.VarChar, 500), new SqlParameter("@lrr_dm", SqlDbType.VarChar, 500), new SqlParameter("@lrrq", SqlDbType.VarChar, 500), new SqlParameter("@tdsyqrdjxh", SqlDbType.VarChar, 500), new SqlParameter("@czrsj", SqlDbType.VarChar, 500), new SqlParameter("@zxrq", SqlDbType.VarChar, 500), new SqlParameter("@pkbz", SqlDbType.VarChar, 500), new SqlParameter("@lx", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.syuuid;
            parameters[1].Value = model.djxh;
            parameters[2].Value = model.nsrsbh;
            parameters[3].Value = model.nsrlx;
            parameters[4].Value = model.tdsybh;
            parameters[5].Value = model.dh_1;
            parameters[6].Value = model.tdsyzbh;
            parameters[7].Value = model.tdmc_1;
            parameters[8].Value = model.tdsyqrnsrsbh;
            parameters[9].Value = model.tdsyqrmc;
            parameters[10].Value = model.tdxz_dm;
            parameters[11].Value = model.tdqdfs_dm;
            parameters[12].Value = model.tdyt_dm;
            parameters[13].Value = model.hy_dm;
            parameters[14].Value = model.xzqhsz_dm;
            parameters[15].Value = model.jdxz_dm;
            parameters[16].Value = model.zgswskfj_dm;
            parameters[17].Value = model.tdzldz;
            parameters[18].Value = model.zytdmj1;
            parameters[19].Value = model.tddj;
            parameters[20].Value = model.qzqdtdsyqzfje;
            parameters[21].Value = model.qztdkfcb;
            parameters[22].Value = model.csqdsj;
            parameters[23].Value = model.nsywzzsj;
            parameters[24].Value = model.yxqq;
            parameters[25].Value = model.yxqz;
            parameters[26].Value = model.slr;
            parameters[27].Value = model.slrq;
            parameters[28].Value = model.dlrsfzjhm_1;
            parameters[29].Value = model.slswjg;
            parameters[30].Value = model.tbrq;
            parameters[31].Value = model.yxbz;
            parameters[32].Value = model.xgr_dm;
            parameters[33].Value = model.xgrq;
            parameters[34].Value = model.djzclx_dm;
            parameters[35].Value = model.sjgsdq;
            parameters[36].Value = model.lrr_dm;
            parameters[37].Value = model.lrrq;
            parameters[38].Value = model.tdsyqrdjxh;
            parameters[39].Value = model.czrsj;
            parameters[40].Value = model.zxrq;
            parameters[41].Value = model.pkbz;
            parameters[42].Value = model.lx;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(string syuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_TDSYXXCJB ");
            builder.Append(" where syuuid=@syuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@syuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = syuuid;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_CXS_TDSYXXCJB GetModel(string syuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select syuuid,djxh,nsrsbh,nsrlx,tdsybh,dh_1,tdsyzbh,tdmc_1,tdsyqrnsrsbh,tdsyqrmc,tdxz_dm,tdqdfs_dm,tdyt_dm,hy_dm,xzqhsz_dm,jdxz_dm,zgswskfj_dm,tdzldz,zytdmj1,tddj,qzqdtdsyqzfje,qztdkfcb,csqdsj,nsywzzsj,yxqq,yxqz,slr,slrq,dlrsfzjhm_1,slswjg,tbrq,yxbz,xgr_dm,xgrq,djzclx_dm,sjgsdq,lrr_dm,lrrq,tdsyqrdjxh,czrsj,zxrq,pkbz,lx from TS_CXS_TDSYXXCJB ");
            builder.Append(" where syuuid=@syuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@syuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = syuuid;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(string syuuid, string lx, List<Model.TS_CXS_TDSYXXCJB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CXS_TDSYXXCJB ");
                builder.Append(" where syuuid=@syuuid and lx=@lx ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@syuuid", SqlDbType.VarChar, 500), new SqlParameter("@lx", SqlDbType.VarChar, 500) };
                parameters[0].Value = syuuid;
                parameters[1].Value = lx;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CXS_TDSYXXCJB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
