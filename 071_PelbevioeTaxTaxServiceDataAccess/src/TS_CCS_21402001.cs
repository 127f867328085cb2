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
    /// 数据访问类:TS_CCS_21402001
    /// </summary>
    public class TS_CCS_21402001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CCS_21402001");
        }
        public Model.TS_CCS_21402001 DataRowToModel(DataRow row)
        {
            Model.TS_CCS_21402001 model = new Model.TS_CCS_21402001();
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
                if ((row["mc"] != null) && (row["mc"].ToString() != ""))
                {
                    model.mc = row["mc"].ToString();
                }
                if ((row["sfzjlx"] != null) && (row["sfzjlx"].ToString() != ""))
                {
                    model.sfzjlx = row["sfzjlx"].ToString();
                }
                if ((row["sfzjhm"] != null) && (row["sfzjhm"].ToString() != ""))
                {
                    model.sfzjhm = row["sfzjhm"].ToString();
                }
                if ((row["bxdh"] != null) && (row["bxdh"].ToString() != ""))
                {
                    model.bxdh = row["bxdh"].ToString();
                }
                if ((row["bxqq"] != null) && (row["bxqq"].ToString() != ""))
                {
                    model.bxqq = row["bxqq"].ToString();
                }
                if ((row["bxqz"] != null) && (row["bxqz"].ToString() != ""))
                {
                    model.bxqz = row["bxqz"].ToString();
                }
                if ((row["qdrq"] != null) && (row["qdrq"].ToString() != ""))
                {
                    model.qdrq = row["qdrq"].ToString();
                }
                if ((row["hphm"] != null) && (row["hphm"].ToString() != ""))
                {
                    model.hphm = row["hphm"].ToString();
                }
                if ((row["clsbh"] != null) && (row["clsbh"].ToString() != ""))
                {
                    model.clsbh = row["clsbh"].ToString();
                }
                if ((row["fdjhm"] != null) && (row["fdjhm"].ToString() != ""))
                {
                    model.fdjhm = row["fdjhm"].ToString();
                }
                if ((row["ppxh"] != null) && (row["ppxh"].ToString() != ""))
                {
                    model.ppxh = row["ppxh"].ToString();
                }
                if ((row["jdczl"] != null) && (row["jdczl"].ToString() != ""))
                {
                    model.jdczl = row["jdczl"].ToString();
                }
                if ((row["djrq"] != null) && (row["djrq"].ToString() != ""))
                {
                    model.djrq = row["djrq"].ToString();
                }
                if ((row["syxz"] != null) && (row["syxz"].ToString() != ""))
                {
                    model.syxz = row["syxz"].ToString();
                }
                if ((row["rlzl"] != null) && (row["rlzl"].ToString() != ""))
                {
                    model.rlzl = row["rlzl"].ToString();
                }
                if ((row["pql"] != null) && (row["pql"].ToString() != ""))
                {
                    model.pql = decimal.Parse(row["pql"].ToString());
                }
                if ((row["hdzk"] != null) && (row["hdzk"].ToString() != ""))
                {
                    model.hdzk = decimal.Parse(row["hdzk"].ToString());
                }
                if ((row["zbzl"] != null) && (row["zbzl"].ToString() != ""))
                {
                    model.zbzl = decimal.Parse(row["zbzl"].ToString());
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["jsdw"] != null) && (row["jsdw"].ToString() != ""))
                {
                    model.jsdw = row["jsdw"].ToString();
                }
                if ((row["jsdwsl"] != null) && (row["jsdwsl"].ToString() != ""))
                {
                    model.jsdwsl = decimal.Parse(row["jsdwsl"].ToString());
                }
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["nynse"] != null) && (row["nynse"].ToString() != ""))
                {
                    model.nynse = decimal.Parse(row["nynse"].ToString());
                }
                if ((row["bnjmse"] != null) && (row["bnjmse"].ToString() != ""))
                {
                    model.bnjmse = decimal.Parse(row["bnjmse"].ToString());
                }
                if ((row["jmzmh"] != null) && (row["jmzmh"].ToString() != ""))
                {
                    model.jmzmh = row["jmzmh"].ToString();
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["wszh"] != null) && (row["wszh"].ToString() != ""))
                {
                    model.wszh = row["wszh"].ToString();
                }
                if ((row["kjswjg"] != null) && (row["kjswjg"].ToString() != ""))
                {
                    model.kjswjg = row["kjswjg"].ToString();
                }
                if ((row["jjxx"] != null) && (row["jjxx"].ToString() != ""))
                {
                    model.jjxx = row["jjxx"].ToString();
                }
                if ((row["dnynse"] != null) && (row["dnynse"].ToString() != ""))
                {
                    model.dnynse = decimal.Parse(row["dnynse"].ToString());
                }
                if ((row["wnbjse"] != null) && (row["wnbjse"].ToString() != ""))
                {
                    model.wnbjse = decimal.Parse(row["wnbjse"].ToString());
                }
                if ((row["znj"] != null) && (row["znj"].ToString() != ""))
                {
                    model.znj = decimal.Parse(row["znj"].ToString());
                }
                if ((row["hj"] != null) && (row["hj"].ToString() != ""))
                {
                    model.hj = decimal.Parse(row["hj"].ToString());
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
                if ((row["bdknsrsbh"] != null) && (row["bdknsrsbh"].ToString() != ""))
                {
                    model.bdknsrsbh = row["bdknsrsbh"].ToString();
                }
                if ((row["gj"] != null) && (row["gj"].ToString() != ""))
                {
                    model.gj = row["gj"].ToString();
                }
                if ((row["djxh"] != null) && (row["djxh"].ToString() != ""))
                {
                    model.djxh = row["djxh"].ToString();
                }
                if ((row["dm"] != null) && (row["dm"].ToString() != ""))
                {
                    model.dm = row["dm"].ToString();
                }
                if ((row["yy"] != null) && (row["yy"].ToString() != ""))
                {
                    model.yy = row["yy"].ToString();
                }
                if ((row["bnjmse1"] != null) && (row["bnjmse1"].ToString() != ""))
                {
                    model.bnjmse1 = decimal.Parse(row["bnjmse1"].ToString());
                }
                if ((row["jmzmh1"] != null) && (row["jmzmh1"].ToString() != ""))
                {
                    model.jmzmh1 = row["jmzmh1"].ToString();
                }
                if ((row["jmxzdm1"] != null) && (row["jmxzdm1"].ToString() != ""))
                {
                    model.jmxzdm1 = row["jmxzdm1"].ToString();
                }
                if ((row["ssnd"] != null) && (row["ssnd"].ToString() != ""))
                {
                    model.ssnd = row["ssnd"].ToString();
                }
                if ((row["nynyf"] != null) && (row["nynyf"].ToString() != ""))
                {
                    model.nynyf = row["nynyf"].ToString();
                }
                if ((row["bjskssq"] != null) && (row["bjskssq"].ToString() != ""))
                {
                    model.bjskssq = row["bjskssq"].ToString();
                }
                if ((row["bjskssz"] != null) && (row["bjskssz"].ToString() != ""))
                {
                    model.bjskssz = row["bjskssz"].ToString();
                }
                if ((row["znjssq"] != null) && (row["znjssq"].ToString() != ""))
                {
                    model.znjssq = row["znjssq"].ToString();
                }
                if ((row["znjssz"] != null) && (row["znjssz"].ToString() != ""))
                {
                    model.znjssz = row["znjssz"].ToString();
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["BZ1"] != null) && (row["BZ1"].ToString() != ""))
                {
                    model.BZ1 = row["BZ1"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,mc,sfzjlx,sfzjhm,bxdh,bxqq,bxqz,qdrq,hphm,clsbh,fdjhm,ppxh,jdczl,djrq,syxz,rlzl,pql,hdzk,zbzl,zspm,jsdw,jsdwsl,dwse,nynse,bnjmse,jmzmh,jmxzdm,wszh,kjswjg,jjxx,dnynse,wnbjse,znj,hj,zszm,bdknsrsbh,gj,djxh,dm,yy,bnjmse1,jmzmh1,jmxzdm1,ssnd,nynyf,bjskssq,bjskssz,znjssq,znjssz,BZ,BZ1 ");
            builder.Append(" FROM TS_CCS_21402001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CCS_21402001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CCS_21402001(");
            builder.Append("bxh,lc,mc,sfzjlx,sfzjhm,bxdh,bxqq,bxqz,qdrq,hphm,clsbh,fdjhm,ppxh,jdczl,djrq,syxz,rlzl,pql,hdzk,zbzl,zspm,jsdw,jsdwsl,dwse,nynse,bnjmse,jmzmh,jmxzdm,wszh,kjswjg,jjxx,dnynse,wnbjse,znj,hj,zszm,bdknsrsbh,gj,djxh,dm,yy,bnjmse1,jmzmh1,jmxzdm1,ssnd,nynyf,bjskssq,bjskssz,znjssq,znjssz,BZ,BZ1)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@mc,@sfzjlx,@sfzjhm,@bxdh,@bxqq,@bxqz,@qdrq,@hphm,@clsbh,@fdjhm,@ppxh,@jdczl,@djrq,@syxz,@rlzl,@pql,@hdzk,@zbzl,@zspm,@jsdw,@jsdwsl,@dwse,@nynse,@bnjmse,@jmzmh,@jmxzdm,@wszh,@kjswjg,@jjxx,@dnynse,@wnbjse,@znj,@hj,@zszm,@bdknsrsbh,@gj,@djxh,@dm,@yy,@bnjmse1,@jmzmh1,@jmxzdm1,@ssnd,@nynyf,@bjskssq,@bjskssz,@znjssq,@znjssz,@BZ,@BZ1)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@mc", SqlDbType.VarChar, 500), new SqlParameter("@sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@sfzjhm", SqlDbType.VarChar, 500), new SqlParameter("@bxdh", SqlDbType.VarChar, 500), new SqlParameter("@bxqq", SqlDbType.VarChar, 500), new SqlParameter("@bxqz", SqlDbType.VarChar, 500), new SqlParameter("@qdrq", SqlDbType.VarChar, 500), new SqlParameter("@hphm", SqlDbType.VarChar, 500), new SqlParameter("@clsbh", SqlDbType.VarChar, 500), new SqlParameter("@fdjhm", SqlDbType.VarChar, 500), new SqlParameter("@ppxh", SqlDbType.VarChar, 500), new SqlParameter("@jdczl", SqlDbType.VarChar, 500), new SqlParameter("@djrq", SqlDbType.VarChar, 500), new SqlParameter("@syxz", SqlDbType.VarChar, 500), new SqlParameter("@rlzl", SqlDbType.VarChar, 500), new SqlParameter("@pql", SqlDbType.Decimal, 9), new SqlParameter("@hdzk", SqlDbType.Decimal, 9), new SqlParameter("@zbzl", SqlDbType.Decimal, 9), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@jsdw", SqlDbType.VarChar, 500), new SqlParameter("@jsdwsl", SqlDbType.Decimal, 9), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@nynse", SqlDbType.Decimal, 9), new SqlParameter("@bnjmse", SqlDbType.Decimal, 9), new SqlParameter("@jmzmh", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@wszh", SqlDbType.VarChar, 500), new SqlParameter("@kjswjg", SqlDbType.VarChar, 500), new SqlParameter("@jjxx", SqlDbType.VarChar, 500), new SqlParameter("@dnynse", SqlDbType.Decimal, 9), new SqlParameter("@wnbjse", SqlDbType.Decimal, 9), new SqlParameter("@znj", SqlDbType.Decimal, 9), new SqlParameter("@hj", SqlDbType.Decimal, 9), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@bdknsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@gj", SqlDbType.VarChar, 500), new SqlParameter("@djxh", SqlDbType.VarChar, 500), new SqlParameter("@dm", SqlDbType.VarChar, 500), new SqlParameter("@yy", SqlDbType.VarChar, 500), new SqlParameter("@bnjmse1", SqlDbType.Decimal, 9), new SqlParameter("@jmzmh1", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm1", SqlDbType.VarChar, 500), new SqlParameter("@ssnd", SqlDbType.VarChar, 500), new SqlParameter("@nynyf", SqlDbType.VarChar, 500), new SqlParameter("@bjskssq", SqlDbType.VarChar, 500), new SqlParameter("@bjskssz", SqlDbType.VarChar, 500), new SqlParameter("@znjssq", SqlDbType.VarChar, 500), new SqlParameter("@znjssz", SqlDbType.VarChar, 500), new SqlParameter("@BZ", SqlDbType.VarChar, 500), new SqlParameter("@BZ1", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.mc;
            parameters[3].Value = model.sfzjlx;
            parameters[4].Value = model.sfzjhm;
            parameters[5].Value = model.bxdh;
            parameters[6].Value = model.bxqq;
            parameters[7].Value = model.bxqz;
            parameters[8].Value = model.qdrq;
            parameters[9].Value = model.hphm;
            parameters[10].Value = model.clsbh;
            parameters[11].Value = model.fdjhm;
            parameters[12].Value = model.ppxh;
            parameters[13].Value = model.jdczl;
            parameters[14].Value = model.djrq;
            parameters[15].Value = model.syxz;
            parameters[16].Value = model.rlzl;
            parameters[17].Value = model.pql;
            parameters[18].Value = model.hdzk;
            parameters[19].Value = model.zbzl;
            parameters[20].Value = model.zspm;
            parameters[21].Value = model.jsdw;
            parameters[22].Value = model.jsdwsl;
            parameters[23].Value = model.dwse;
            parameters[24].Value = model.nynse;
            parameters[25].Value = model.bnjmse;
            parameters[26].Value = model.jmzmh;
            parameters[27].Value = model.jmxzdm;
            parameters[28].Value = model.wszh;
            parameters[29].Value = model.kjswjg;
            parameters[30].Value = model.jjxx;
            parameters[31].Value = model.dnynse;
            parameters[32].Value = model.wnbjse;
            parameters[33].Value = model.znj;
            parameters[34].Value = model.hj;
            parameters[35].Value = model.zszm;
            parameters[36].Value = model.bdknsrsbh;
            parameters[37].Value = model.gj;
            parameters[38].Value = model.djxh;
            parameters[39].Value = model.dm;
            parameters[40].Value = model.yy;
            parameters[41].Value = model.bnjmse1;
            parameters[42].Value = model.jmzmh1;
            parameters[43].Value = model.jmxzdm1;
            parameters[44].Value = model.ssnd;
            parameters[45].Value = model.nynyf;
            parameters[46].Value = model.bjskssq;
            parameters[47].Value = model.bjskssz;
            parameters[48].Value = model.znjssq;
            parameters[49].Value = model.znjssz;
            parameters[50].Value = model.BZ;
            parameters[51].Value = model.BZ1;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CCS_21402001 ");
            builder.Append(" where bxh=@bxh ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CCS_21402001 ");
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
        public Model.TS_CCS_21402001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,mc,sfzjlx,sfzjhm,bxdh,bxqq,bxqz,qdrq,hphm,clsbh,fdjhm,ppxh,jdczl,djrq,syxz,rlzl,pql,hdzk,zbzl,zspm,jsdw,jsdwsl,dwse,nynse,bnjmse,jmzmh,jmxzdm,wszh,kjswjg,jjxx,dnynse,wnbjse,znj,hj,zszm,bdknsrsbh,gj,djxh,dm,yy,bnjmse1,jmzmh1,jmxzdm1,ssnd,nynyf,bjskssq,bjskssz,znjssq,znjssz,BZ,BZ1 from TS_CCS_21402001 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_CCS_21402001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CCS_21402001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CCS_21402001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
