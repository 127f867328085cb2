/*
 * Maps the 56 columns of table TS_FCS_21001003 to and from its model through the shared
 * DbHelperSQL helper, addressing single rows by the pair bxh and lc. GetList selects with a raw
 * where fragment and GetModel with bound bxh and lc. Both select the same column list, and
 * GetModel turns its first row into a model through DataRowToModel. DeleteAddTran replaces a whole
 * bxh group by listing one delete and then one insert per model, each built by GetAddSql, and
 * passes that list to DbHelperSQL.ExecuteSqlTran. The class holds no fields, so calls do not
 * depend on one another.
 */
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
    /// 数据访问类:TS_FCS_21001003
    /// </summary>
    public class TS_FCS_21001003
    {
        /// <summary>
        /// Hands the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged; nothing else in the class calls it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_FCS_21001003");
        }
        /// <summary>
        /// Fills a new model from a row that must contain all 56 columns by name, as rows from
        /// GetList and GetModel do; a missing column makes the indexer throw. A null row skips
        /// every read and returns a model with constructor values, never null.
        /// </summary>
        public Model.TS_FCS_21001003 DataRowToModel(DataRow row)
        {
            Model.TS_FCS_21001003 model = new Model.TS_FCS_21001003();
            if (row != null)
            {
                // bdh is one of three integer columns, with bxh and lc, and goes through
                // int.Parse. A database NULL arrives as DBNull, whose ToString is empty, so it is
                // skipped and the model keeps its constructor value.
                if ((row["bdh"] != null) && (row["bdh"].ToString() != ""))
                {
                    model.bdh = int.Parse(row["bdh"].ToString());
                }
                // 42 of the 56 columns are text and are copied as ToString returns them, with no
                // trimming or format check. Only an empty value is skipped, so a column holding an
                // empty string and one holding NULL both leave the field unassigned.
                if ((row["bglx"] != null) && (row["bglx"].ToString() != ""))
                {
                    model.bglx = row["bglx"].ToString();
                }
                // bgrq is kept as the string read here and written back through a VarChar
                // parameter in GetAddSql, so it is never parsed on either path.
                if ((row["bgrq"] != null) && (row["bgrq"].ToString() != ""))
                {
                    model.bgrq = row["bgrq"].ToString();
                }
                // bxh is parsed with int.Parse like bdh; it is the group key DeleteAddTran deletes
                // by, and half of the pair Delete and GetModel match on.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["cqzsh"] != null) && (row["cqzsh"].ToString() != ""))
                {
                    model.cqzsh = row["cqzsh"].ToString();
                }
                // czfcyz and czmj are parsed with decimal.Parse under the current culture, the
                // same culture ToString used, so a stored 1500.25 comes back as 1500.25. Text it
                // cannot read throws FormatException and stops the whole mapping.
                if ((row["czfcyz"] != null) && (row["czfcyz"].ToString() != ""))
                {
                    model.czfcyz = decimal.Parse(row["czfcyz"].ToString());
                }
                if ((row["czmj"] != null) && (row["czmj"].ToString() != ""))
                {
                    model.czmj = decimal.Parse(row["czmj"].ToString());
                }
                if ((row["dlr"] != null) && (row["dlr"].ToString() != ""))
                {
                    model.dlr = row["dlr"].ToString();
                }
                if ((row["dlrsfzh"] != null) && (row["dlrsfzh"].ToString() != ""))
                {
                    model.dlrsfzh = row["dlrsfzh"].ToString();
                }
                // fcbh through fcyt are text again; fcyz below is the next decimal.
                if ((row["fcbh"] != null) && (row["fcbh"].ToString() != ""))
                {
                    model.fcbh = row["fcbh"].ToString();
                }
                if ((row["fcmc"] != null) && (row["fcmc"].ToString() != ""))
                {
                    model.fcmc = row["fcmc"].ToString();
                }
                if ((row["fcqdrq"] != null) && (row["fcqdrq"].ToString() != ""))
                {
                    model.fcqdrq = row["fcqdrq"].ToString();
                }
                if ((row["fcyt"] != null) && (row["fcyt"].ToString() != ""))
                {
                    model.fcyt = row["fcyt"].ToString();
                }
                if ((row["fcyz"] != null) && (row["fcyz"].ToString() != ""))
                {
                    model.fcyz = decimal.Parse(row["fcyz"].ToString());
                }
                if ((row["glbm"] != null) && (row["glbm"].ToString() != ""))
                {
                    model.glbm = row["glbm"].ToString();
                }
                if ((row["jd"] != null) && (row["jd"].ToString() != ""))
                {
                    model.jd = row["jd"].ToString();
                }
                // The jm columns come in families numbered 1 to 3 (jmfcyz, jmjsrq, jmksrq, jmxzdm,
                // jmxzmc), with yjmse further down. Each member is tested on its own, so an empty
                // jmfcyz2 does not keep jmfcyz3 from being set.
                if ((row["jmfcyz1"] != null) && (row["jmfcyz1"].ToString() != ""))
                {
                    model.jmfcyz1 = decimal.Parse(row["jmfcyz1"].ToString());
                }
                if ((row["jmfcyz2"] != null) && (row["jmfcyz2"].ToString() != ""))
                {
                    model.jmfcyz2 = decimal.Parse(row["jmfcyz2"].ToString());
                }
                if ((row["jmfcyz3"] != null) && (row["jmfcyz3"].ToString() != ""))
                {
                    model.jmfcyz3 = decimal.Parse(row["jmfcyz3"].ToString());
                }
                // jmjsrq1 to jmjsrq3 and the jmksrq columns after them are read as plain text;
                // nothing here parses or compares them.
                if ((row["jmjsrq1"] != null) && (row["jmjsrq1"].ToString() != ""))
                {
                    model.jmjsrq1 = row["jmjsrq1"].ToString();
                }
                if ((row["jmjsrq2"] != null) && (row["jmjsrq2"].ToString() != ""))
                {
                    model.jmjsrq2 = row["jmjsrq2"].ToString();
                }
                if ((row["jmjsrq3"] != null) && (row["jmjsrq3"].ToString() != ""))
                {
                    model.jmjsrq3 = row["jmjsrq3"].ToString();
                }
                if ((row["jmksrq1"] != null) && (row["jmksrq1"].ToString() != ""))
                {
                    model.jmksrq1 = row["jmksrq1"].ToString();
                }
                if ((row["jmksrq2"] != null) && (row["jmksrq2"].ToString() != ""))
                {
                    model.jmksrq2 = row["jmksrq2"].ToString();
                }
                if ((row["jmksrq3"] != null) && (row["jmksrq3"].ToString() != ""))
                {
                    model.jmksrq3 = row["jmksrq3"].ToString();
                }
                // The jmxzdm and jmxzmc members are read independently of their partners, so a row
                // can give jmxzdm2 a value while jmxzmc2 stays unassigned.
                if ((row["jmxzdm1"] != null) && (row["jmxzdm1"].ToString() != ""))
                {
                    model.jmxzdm1 = row["jmxzdm1"].ToString();
                }
                if ((row["jmxzdm2"] != null) && (row["jmxzdm2"].ToString() != ""))
                {
                    model.jmxzdm2 = row["jmxzdm2"].ToString();
                }
                if ((row["jmxzdm3"] != null) && (row["jmxzdm3"].ToString() != ""))
                {
                    model.jmxzdm3 = row["jmxzdm3"].ToString();
                }
                if ((row["jmxzmc1"] != null) && (row["jmxzmc1"].ToString() != ""))
                {
                    model.jmxzmc1 = row["jmxzmc1"].ToString();
                }
                if ((row["jmxzmc2"] != null) && (row["jmxzmc2"].ToString() != ""))
                {
                    model.jmxzmc2 = row["jmxzmc2"].ToString();
                }
                if ((row["jmxzmc3"] != null) && (row["jmxzmc3"].ToString() != ""))
                {
                    model.jmxzmc3 = row["jmxzmc3"].ToString();
                }
                // jsbl and jzmj return to the empty check followed by decimal.Parse, with the same
                // culture and exception behaviour as the decimals above.
                if ((row["jsbl"] != null) && (row["jsbl"].ToString() != ""))
                {
                    model.jsbl = decimal.Parse(row["jsbl"].ToString());
                }
                if ((row["jzmj"] != null) && (row["jzmj"].ToString() != ""))
                {
                    model.jzmj = decimal.Parse(row["jzmj"].ToString());
                }
                // lc is the second half of the key pair; int.Parse throws on text outside the int
                // range.
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                // From nsrlb through tdbh every column is text and copied unchanged, each gated
                // only by its own empty check.
                if ((row["nsrlb"] != null) && (row["nsrlb"].ToString() != ""))
                {
                    model.nsrlb = row["nsrlb"].ToString();
                }
                if ((row["nsrlx"] != null) && (row["nsrlx"].ToString() != ""))
                {
                    model.nsrlx = row["nsrlx"].ToString();
                }
                if ((row["nsrmc"] != null) && (row["nsrmc"].ToString() != ""))
                {
                    model.nsrmc = row["nsrmc"].ToString();
                }
                if ((row["nsrsbh"] != null) && (row["nsrsbh"].ToString() != ""))
                {
                    model.nsrsbh = row["nsrsbh"].ToString();
                }
                if ((row["qtdz"] != null) && (row["qtdz"].ToString() != ""))
                {
                    model.qtdz = row["qtdz"].ToString();
                }
                if ((row["qx"] != null) && (row["qx"].ToString() != ""))
                {
                    model.qx = row["qx"].ToString();
                }
                // sfzjhm, sfzjlx and sfzjmc are three separate text columns; each is assigned only
                // when its own value is non-empty.
                if ((row["sfzjhm"] != null) && (row["sfzjhm"].ToString() != ""))
                {
                    model.sfzjhm = row["sfzjhm"].ToString();
                }
                if ((row["sfzjlx"] != null) && (row["sfzjlx"].ToString() != ""))
                {
                    model.sfzjlx = row["sfzjlx"].ToString();
                }
                if ((row["sfzjmc"] != null) && (row["sfzjmc"].ToString() != ""))
                {
                    model.sfzjmc = row["sfzjmc"].ToString();
                }
                if ((row["sheng"] != null) && (row["sheng"].ToString() != ""))
                {
                    model.sheng = row["sheng"].ToString();
                }
                if ((row["shi"] != null) && (row["shi"].ToString() != ""))
                {
                    model.shi = row["shi"].ToString();
                }
                if ((row["sljg"] != null) && (row["sljg"].ToString() != ""))
                {
                    model.sljg = row["sljg"].ToString();
                }
                if ((row["slr"] != null) && (row["slr"].ToString() != ""))
                {
                    model.slr = row["slr"].ToString();
                }
                // slrq, like bgrq and the jm date-named columns, is handled as text in both
                // directions.
                if ((row["slrq"] != null) && (row["slrq"].ToString() != ""))
                {
                    model.slrq = row["slrq"].ToString();
                }
                if ((row["syqmc"] != null) && (row["syqmc"].ToString() != ""))
                {
                    model.syqmc = row["syqmc"].ToString();
                }
                if ((row["syqsbh"] != null) && (row["syqsbh"].ToString() != ""))
                {
                    model.syqsbh = row["syqsbh"].ToString();
                }
                if ((row["tbrq"] != null) && (row["tbrq"].ToString() != ""))
                {
                    model.tbrq = row["tbrq"].ToString();
                }
                if ((row["tdbh"] != null) && (row["tdbh"].ToString() != ""))
                {
                    model.tdbh = row["tdbh"].ToString();
                }
                // yjmse1 to yjmse3 close the numbered families and are parsed as decimals, each
                // behind its own test.
                if ((row["yjmse1"] != null) && (row["yjmse1"].ToString() != ""))
                {
                    model.yjmse1 = decimal.Parse(row["yjmse1"].ToString());
                }
                if ((row["yjmse2"] != null) && (row["yjmse2"].ToString() != ""))
                {
                    model.yjmse2 = decimal.Parse(row["yjmse2"].ToString());
                }
                if ((row["yjmse3"] != null) && (row["yjmse3"].ToString() != ""))
                {
                    model.yjmse3 = decimal.Parse(row["yjmse3"].ToString());
                }
                // zgkg is the last column read. No block depends on the order of the others, since
                // each reads its column by name.
                if ((row["zgkg"] != null) && (row["zgkg"].ToString() != ""))
                {
                    model.zgkg = row["zgkg"].ToString();
                }
            }
            // The model is returned even if no block assigned anything, so a row whose columns are
            // all NULL gives the same result as a null row.
            return model;
        }

        /// <summary>
        /// strWhere is appended after where as written, so it must be a full SQL condition, and it
        /// must not be null because Trim is called on it. A blank string selects the whole table;
        /// bxh=3 gives a query ending in FROM TS_FCS_21001003  where bxh=3.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // This column list matches, in the same order, the one in GetModel and the insert in
            // GetAddSql. DataRowToModel reads by name, so it needs every column present but not
            // this order.
            builder.Append("select bdh,bglx,bgrq,bxh,cqzsh,czfcyz,czmj,dlr,dlrsfzh,fcbh,fcmc,fcqdrq,fcyt,fcyz,glbm,jd,jmfcyz1,jmfcyz2,jmfcyz3,jmjsrq1,jmjsrq2,jmjsrq3,jmksrq1,jmksrq2,jmksrq3,jmxzdm1,jmxzdm2,jmxzdm3,jmxzmc1,jmxzmc2,jmxzmc3,jsbl,jzmj,lc,nsrlb,nsrlx,nsrmc,nsrsbh,qtdz,qx,sfzjhm,sfzjlx,sfzjmc,sheng,shi,sljg,slr,slrq,syqmc,syqsbh,tbrq,tdbh,yjmse1,yjmse2,yjmse3,zgkg ");
            builder.Append(" FROM TS_FCS_21001003 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Produces the insert for one model as a pair, with the SQL text as key and the
        /// SqlParameter array boxed as object as value, without touching the database; only
        /// DeleteAddTran uses it.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_FCS_21001003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_FCS_21001003(");
            // The column list, the values list, the parameter array and the index assignments
            // below all follow the same 56-entry order, from bdh at index 0 to zgkg at index 55. A
            // new column has to go into all four at the same position.
            builder.Append("bdh,bglx,bgrq,bxh,cqzsh,czfcyz,czmj,dlr,dlrsfzh,fcbh,fcmc,fcqdrq,fcyt,fcyz,glbm,jd,jmfcyz1,jmfcyz2,jmfcyz3,jmjsrq1,jmjsrq2,jmjsrq3,jmksrq1,jmksrq2,jmksrq3,jmxzdm1,jmxzdm2,jmxzdm3,jmxzmc1,jmxzmc2,jmxzmc3,jsbl,jzmj,lc,nsrlb,nsrlx,nsrmc,nsrsbh,qtdz,qx,sfzjhm,sfzjlx,sfzjmc,sheng,shi,sljg,slr,slrq,syqmc,syqsbh,tbrq,tdbh,yjmse1,yjmse2,yjmse3,zgkg)");
            builder.Append(" values (");
            builder.Append("@bdh,@bglx,@bgrq,@bxh,@cqzsh,@czfcyz,@czmj,@dlr,@dlrsfzh,@fcbh,@fcmc,@fcqdrq,@fcyt,@fcyz,@glbm,@jd,@jmfcyz1,@jmfcyz2,@jmfcyz3,@jmjsrq1,@jmjsrq2,@jmjsrq3,@jmksrq1,@jmksrq2,@jmksrq3,@jmxzdm1,@jmxzdm2,@jmxzdm3,@jmxzmc1,@jmxzmc2,@jmxzmc3,@jsbl,@jzmj,@lc,@nsrlb,@nsrlx,@nsrmc,@nsrsbh,@qtdz,@qx,@sfzjhm,@sfzjlx,@sfzjmc,@sheng,@shi,@sljg,@slr,@slrq,@syqmc,@syqsbh,@tbrq,@tdbh,@yjmse1,@yjmse2,@yjmse3,@zgkg)");
            // Each parameter type matches how DataRowToModel reads the column: Int with size 4 for
            // bdh, bxh and lc, Decimal with size 9 for the 11 numeric columns, and VarChar with
            // size 500 for the 42 text ones.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@bglx", SqlDbType.VarChar, 500), new SqlParameter("@bgrq", SqlDbType.VarChar, 500), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@cqzsh", SqlDbType.VarChar, 500), new SqlParameter("@czfcyz", SqlDbType.Decimal, 9), new SqlParameter("@czmj", SqlDbType.Decimal, 9), new SqlParameter("@dlr", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzh", SqlDbType.VarChar, 500), new SqlParameter("@fcbh", SqlDbType.VarChar, 500), new SqlParameter("@fcmc", SqlDbType.VarChar, 500), new SqlParameter("@fcqdrq", SqlDbType.VarChar, 500), new SqlParameter("@fcyt", SqlDbType.VarChar, 500), new SqlParameter("@fcyz", SqlDbType.Decimal, 9), new SqlParameter("@glbm", SqlDbType.VarChar, 500), new SqlParameter("@jd", SqlDbType.VarChar, 500), new SqlParameter("@jmfcyz1", SqlDbType.Decimal, 9), new SqlParameter("@jmfcyz2", SqlDbType.Decimal, 9), new SqlParameter("@jmfcyz3", SqlDbType.Decimal, 9), new SqlParameter("@jmjsrq1", SqlDbType.VarChar, 500), new SqlParameter("@jmjsrq2", SqlDbType.VarChar, 500), new SqlParameter("@jmjsrq3", SqlDbType.VarChar, 500), new SqlParameter("@jmksrq1", SqlDbType.VarChar, 500), new SqlParameter("@jmksrq2", SqlDbType.VarChar, 500), new SqlParameter("@jmksrq3", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm1", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm2", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm3", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc1", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc2", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc3", SqlDbType.VarChar, 500), new SqlParameter("@jsbl", SqlDbType.Decimal, 9), new SqlParameter("@jzmj", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@nsrlb", SqlDbType.VarChar, 500), new SqlParameter("@nsrlx", SqlDbType.VarChar, 500), new SqlParameter("@nsrmc", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@qtdz", SqlDbType.VarChar, 500), new SqlParameter("@qx", SqlDbType.VarChar, 500), new SqlParameter("@sfzjhm", SqlDbType.VarChar, 500), new SqlParameter("@sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@sfzjmc", SqlDbType.VarChar, 500), new SqlParameter("@sheng", SqlDbType.VarChar, 500), new SqlParameter("@shi", SqlDbType.VarChar, 500), new SqlParameter("@sljg", SqlDbType.VarChar, 500), new SqlParameter("@slr", SqlDbType.VarChar, 500), new SqlParameter("@slrq", SqlDbType.VarChar, 500), new SqlParameter("@syqmc", SqlDbType.VarChar, 500), new SqlParameter("@syqsbh", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@tdbh", SqlDbType.VarChar, 500), new SqlParameter("@yjmse1", SqlDbType.Decimal, 9), new SqlParameter("@yjmse2", SqlDbType.Decimal, 9), new SqlParameter("@yjmse3", SqlDbType.Decimal, 9), new SqlParameter("@zgkg", SqlDbType.VarChar, 500) };
            // Values are taken straight from the model with no conversion, so each text field is
            // sent as the string the model holds.
            parameters[0].Value = model.bdh;
            parameters[1].Value = model.bglx;
            parameters[2].Value = model.bgrq;
            parameters[3].Value = model.bxh;
            parameters[4].Value = model.cqzsh;
            parameters[5].Value = model.czfcyz;
            parameters[6].Value = model.czmj;
            parameters[7].Value = model.dlr;
            parameters[8].Value = model.dlrsfzh;
            parameters[9].Value = model.fcbh;
            parameters[10].Value = model.fcmc;
            parameters[11].Value = model.fcqdrq;
            parameters[12].Value = model.fcyt;
            parameters[13].Value = model.fcyz;
            parameters[14].Value = model.glbm;
            parameters[15].Value = model.jd;
            // The three jmfcyz values sit at indices 16 to 18, matching their place between jd and
            // jmjsrq1 in the column list.
            parameters[16].Value = model.jmfcyz1;
            parameters[17].Value = model.jmfcyz2;
            parameters[18].Value = model.jmfcyz3;
            parameters[19].Value = model.jmjsrq1;
            parameters[20].Value = model.jmjsrq2;
            parameters[21].Value = model.jmjsrq3;
            parameters[22].Value = model.jmksrq1;
            parameters[23].Value = model.jmksrq2;
            parameters[24].Value = model.jmksrq3;
            parameters[25].Value = model.jmxzdm1;
            parameters[26].Value = model.jmxzdm2;
            parameters[27].Value = model.jmxzdm3;
            parameters[28].Value = model.jmxzmc1;
            parameters[29].Value = model.jmxzmc2;
            parameters[30].Value = model.jmxzmc3;
            parameters[31].Value = model.jsbl;
            parameters[32].Value = model.jzmj;
            // lc sits at index 33 and bxh at index 3. Both come from the item itself, which is how
            // the rows inserted by DeleteAddTran get their keys.
            parameters[33].Value = model.lc;
            parameters[34].Value = model.nsrlb;
            parameters[35].Value = model.nsrlx;
            parameters[36].Value = model.nsrmc;
            parameters[37].Value = model.nsrsbh;
            parameters[38].Value = model.qtdz;
            parameters[39].Value = model.qx;
            parameters[40].Value = model.sfzjhm;
            parameters[41].Value = model.sfzjlx;
            parameters[42].Value = model.sfzjmc;
            parameters[43].Value = model.sheng;
            parameters[44].Value = model.shi;
            parameters[45].Value = model.sljg;
            parameters[46].Value = model.slr;
            parameters[47].Value = model.slrq;
            parameters[48].Value = model.syqmc;
            parameters[49].Value = model.syqsbh;
            parameters[50].Value = model.tbrq;
            parameters[51].Value = model.tdbh;
            // yjmse1 to yjmse3 fill indices 52 to 54, just before zgkg at the end.
            parameters[52].Value = model.yjmse1;
            parameters[53].Value = model.yjmse2;
            parameters[54].Value = model.yjmse3;
            parameters[55].Value = model.zgkg;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the rows matching both bxh and lc and reports true when the helper returns a
        /// count above zero. A pair not in the table gives false, and several rows sharing the pair
        /// are all removed with true.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_FCS_21001003 ");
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
        /// <summary>
        /// Binds bxh and lc as int parameters, runs the select through DbHelperSQL.Query and reads
        /// only Tables[0]. With no row it returns null, unlike DataRowToModel, which never does.
        /// </summary>
        public Model.TS_FCS_21001003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bdh,bglx,bgrq,bxh,cqzsh,czfcyz,czmj,dlr,dlrsfzh,fcbh,fcmc,fcqdrq,fcyt,fcyz,glbm,jd,jmfcyz1,jmfcyz2,jmfcyz3,jmjsrq1,jmjsrq2,jmjsrq3,jmksrq1,jmksrq2,jmksrq3,jmxzdm1,jmxzdm2,jmxzdm3,jmxzmc1,jmxzmc2,jmxzmc3,jsbl,jzmj,lc,nsrlb,nsrlx,nsrmc,nsrsbh,qtdz,qx,sfzjhm,sfzjlx,sfzjmc,sheng,shi,sljg,slr,slrq,syqmc,syqsbh,tbrq,tdbh,yjmse1,yjmse2,yjmse3,zgkg from TS_FCS_21001003 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is mapped, so if the pair is not unique in the table, the other
            // matching rows are ignored.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Swaps out a whole bxh group: every row with bxh equal to inBXH is deleted, whatever its
        /// lc, and then each model in lst is inserted. The inserts use each item's own bxh and lc,
        /// not inBXH, so callers set those fields themselves. With inBXH 12 and three items the
        /// list holds four commands: the delete first, then three inserts in lst order. An empty
        /// lst leaves only the delete, and a null lst throws in the foreach before the helper is
        /// called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_FCS_21001003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The inner block keeps this delete's builder and parameters local, apart from the
                // per-item commands.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_FCS_21001003 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each item becomes one insert, and GetAddSql builds a fresh parameter array for each,
            // so no SqlParameter is shared between commands.
            foreach (Model.TS_FCS_21001003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Nothing reaches the database before this call; the delete and every insert are
            // handed over together as one ordered list.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
