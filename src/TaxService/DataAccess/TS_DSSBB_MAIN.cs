/*
 * Maps table TS_DSSBB_MAIN, a 56-column row keyed here by the pair bxh and lc, to and from
 * Model.TS_DSSBB_MAIN. Reads pass through GetList or GetModel into DataRowToModel. Single-row
 * writes use Add, Update and the two Delete overloads, each running one command through
 * DbHelperSQL.ExecuteSql and reporting success when its return value is above zero. DeleteAddTran
 * instead queues a delete by bxh plus one GetAddSql insert per model and passes the list to
 * DbHelperSQL.ExecuteSqlTran. GetAddSql is shared by Add and DeleteAddTran, so both insert exactly
 * the same column set.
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
    /// 数据访问类:TS_DSSBB_MAIN
    /// </summary>
    public class TS_DSSBB_MAIN
    {
        /// <summary>
        /// Forwards the column name BXH and this table name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_DSSBB_MAIN");
        }
        /// <summary>
        /// A null row yields an empty model. Every column name used below must appear in the
        /// query's select list, since the DataRow indexer throws ArgumentException for a missing
        /// column. GetList and GetModel both select all 56 columns.
        /// </summary>
        public Model.TS_DSSBB_MAIN DataRowToModel(DataRow row)
        {
            Model.TS_DSSBB_MAIN model = new Model.TS_DSSBB_MAIN();
            if (row != null)
            {
                // Numeric columns are guarded by both checks. A NULL value is DBNull, whose
                // ToString() is "", so it is skipped rather than passed to int.Parse or
                // decimal.Parse. For example "3" gives bdh = 3, and NULL leaves bdh at the model's
                // starting value.
                if ((row["bdh"] != null) && (row["bdh"].ToString() != ""))
                {
                    model.bdh = int.Parse(row["bdh"].ToString());
                }
                // String columns are guarded only by the null check. A database NULL here is
                // DBNull, not null, so it still reaches ToString() and the field is set to "".
                if (row["bsqr"] != null)
                {
                    model.bsqr = row["bsqr"].ToString();
                }
                if (row["bsqrdz"] != null)
                {
                    model.bsqrdz = row["bsqrdz"].ToString();
                }
                if (row["bsry"] != null)
                {
                    model.bsry = row["bsry"].ToString();
                }
                // bxh is half of the key used by GetModel, Update and Delete(BXH, LC). It must
                // hold integer text: "12" parses, while "12.0" would throw FormatException.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if (row["bz"] != null)
                {
                    model.bz = row["bz"].ToString();
                }
                if (row["cwfzr"] != null)
                {
                    model.cwfzr = row["cwfzr"].ToString();
                }
                if (row["dlr"] != null)
                {
                    model.dlr = row["dlr"].ToString();
                }
                if (row["dlrdz"] != null)
                {
                    model.dlrdz = row["dlrdz"].ToString();
                }
                if (row["dlrgz"] != null)
                {
                    model.dlrgz = row["dlrgz"].ToString();
                }
                if (row["dlrsfzh"] != null)
                {
                    model.dlrsfzh = row["dlrsfzh"].ToString();
                }
                if (row["fddbr"] != null)
                {
                    model.fddbr = row["fddbr"].ToString();
                }
                if (row["fddbrlxdh"] != null)
                {
                    model.fddbrlxdh = row["fddbrlxdh"].ToString();
                }
                // Decimal values are turned into text by ToString() and read back by decimal.Parse
                // under the same current culture, so a stored 150.25 comes back as 150.25.
                if ((row["fptysmj"] != null) && (row["fptysmj"].ToString() != ""))
                {
                    model.fptysmj = decimal.Parse(row["fptysmj"].ToString());
                }
                if (row["glbm"] != null)
                {
                    model.glbm = row["glbm"].ToString();
                }
                if (row["hy"] != null)
                {
                    model.hy = row["hy"].ToString();
                }
                if (row["jbr"] != null)
                {
                    model.jbr = row["jbr"].ToString();
                }
                if (row["jbrlxdh"] != null)
                {
                    model.jbrlxdh = row["jbrlxdh"].ToString();
                }
                if (row["khyh"] != null)
                {
                    model.khyh = row["khyh"].ToString();
                }
                if ((row["ksmj"] != null) && (row["ksmj"].ToString() != ""))
                {
                    model.ksmj = decimal.Parse(row["ksmj"].ToString());
                }
                // lc is the other half of the key. It is parsed the same way as bxh and is left
                // unset when NULL.
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if (row["lxfs"] != null)
                {
                    model.lxfs = row["lxfs"].ToString();
                }
                if (row["lxr"] != null)
                {
                    model.lxr = row["lxr"].ToString();
                }
                if (row["nsrdz"] != null)
                {
                    model.nsrdz = row["nsrdz"].ToString();
                }
                if (row["nsrlb"] != null)
                {
                    model.nsrlb = row["nsrlb"].ToString();
                }
                if (row["nsrmc"] != null)
                {
                    model.nsrmc = row["nsrmc"].ToString();
                }
                if (row["nsrsbh"] != null)
                {
                    model.nsrsbh = row["nsrsbh"].ToString();
                }
                if ((row["ptysmj"] != null) && (row["ptysmj"].ToString() != ""))
                {
                    model.ptysmj = decimal.Parse(row["ptysmj"].ToString());
                }
                if ((row["qccjlx"] != null) && (row["qccjlx"].ToString() != ""))
                {
                    model.qccjlx = decimal.Parse(row["qccjlx"].ToString());
                }
                if ((row["qtysmj"] != null) && (row["qtysmj"].ToString() != ""))
                {
                    model.qtysmj = decimal.Parse(row["qtysmj"].ToString());
                }
                // sbcbsl and sbclsl are parsed as int, unlike the other amount columns, which use
                // decimal, so their text must have no fractional part.
                if ((row["sbcbsl"] != null) && (row["sbcbsl"].ToString() != ""))
                {
                    model.sbcbsl = int.Parse(row["sbcbsl"].ToString());
                }
                if ((row["sbclsl"] != null) && (row["sbclsl"].ToString() != ""))
                {
                    model.sbclsl = int.Parse(row["sbclsl"].ToString());
                }
                if (row["sfqswp"] != null)
                {
                    model.sfqswp = row["sfqswp"].ToString();
                }
                if (row["sfzjhm"] != null)
                {
                    model.sfzjhm = row["sfzjhm"].ToString();
                }
                if (row["sfzjlx"] != null)
                {
                    model.sfzjlx = row["sfzjlx"].ToString();
                }
                if (row["sfzjmc"] != null)
                {
                    model.sfzjmc = row["sfzjmc"].ToString();
                }
                if ((row["sgjk"] != null) && (row["sgjk"].ToString() != ""))
                {
                    model.sgjk = decimal.Parse(row["sgjk"].ToString());
                }
                if ((row["sgsl"] != null) && (row["sgsl"].ToString() != ""))
                {
                    model.sgsl = decimal.Parse(row["sgsl"].ToString());
                }
                if (row["sljg"] != null)
                {
                    model.sljg = row["sljg"].ToString();
                }
                if (row["slr"] != null)
                {
                    model.slr = row["slr"].ToString();
                }
                // slrq is kept as a string, like tbrq, sqq and sqz further down. No parsing
                // happens, and the value is whatever text ToString() gives for the stored value.
                if (row["slrq"] != null)
                {
                    model.slrq = row["slrq"].ToString();
                }
                if (row["smr"] != null)
                {
                    model.smr = row["smr"].ToString();
                }
                if (row["sqq"] != null)
                {
                    model.sqq = row["sqq"].ToString();
                }
                if (row["sqr"] != null)
                {
                    model.sqr = row["sqr"].ToString();
                }
                if (row["sqz"] != null)
                {
                    model.sqz = row["sqz"].ToString();
                }
                if (row["tbrq"] != null)
                {
                    model.tbrq = row["tbrq"].ToString();
                }
                if (row["xmdm"] != null)
                {
                    model.xmdm = row["xmdm"].ToString();
                }
                if (row["xmdz"] != null)
                {
                    model.xmdz = row["xmdz"].ToString();
                }
                if (row["xmmc"] != null)
                {
                    model.xmmc = row["xmmc"].ToString();
                }
                if (row["yhzh"] != null)
                {
                    model.yhzh = row["yhzh"].ToString();
                }
                if ((row["yslxzj"] != null) && (row["yslxzj"].ToString() != ""))
                {
                    model.yslxzj = decimal.Parse(row["yslxzj"].ToString());
                }
                if ((row["ysmj"] != null) && (row["ysmj"].ToString() != ""))
                {
                    model.ysmj = decimal.Parse(row["ysmj"].ToString());
                }
                if (row["yzbm"] != null)
                {
                    model.yzbm = row["yzbm"].ToString();
                }
                if (row["zclx"] != null)
                {
                    model.zclx = row["zclx"].ToString();
                }
                if (row["zgbm"] != null)
                {
                    model.zgbm = row["zgbm"].ToString();
                }
                if ((row["zyczmj"] != null) && (row["zyczmj"].ToString() != ""))
                {
                    model.zyczmj = decimal.Parse(row["zyczmj"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds a select of all 56 columns. Blank strWhere returns every row, non-blank text is
        /// appended after " where " as given, and a null strWhere throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bdh,bsqr,bsqrdz,bsry,bxh,bz,cwfzr,dlr,dlrdz,dlrgz,dlrsfzh,fddbr,fddbrlxdh,fptysmj,glbm,hy,jbr,jbrlxdh,khyh,ksmj,lc,lxfs,lxr,nsrdz,nsrlb,nsrmc,nsrsbh,ptysmj,qccjlx,qtysmj,sbcbsl,sbclsl,sfqswp,sfzjhm,sfzjlx,sfzjmc,sgjk,sgsl,sljg,slr,slrq,smr,sqq,sqr,sqz,tbrq,xmdm,xmdz,xmmc,yhzh,yslxzj,ysmj,yzbm,zclx,zgbm,zyczmj ");
            builder.Append(" FROM TS_DSSBB_MAIN ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The column list, the placeholders and the parameter array all follow the same order,
        /// starting with bdh. Both bxh (index 4) and lc (index 20) are included, so the model must
        /// already carry its key values before it is inserted.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_DSSBB_MAIN model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_DSSBB_MAIN(");
            builder.Append("bdh,bsqr,bsqrdz,bsry,bxh,bz,cwfzr,dlr,dlrdz,dlrgz,dlrsfzh,fddbr,fddbrlxdh,fptysmj,glbm,hy,jbr,jbrlxdh,khyh,ksmj,lc,lxfs,lxr,nsrdz,nsrlb,nsrmc,nsrsbh,ptysmj,qccjlx,qtysmj,sbcbsl,sbclsl,sfqswp,sfzjhm,sfzjlx,sfzjmc,sgjk,sgsl,sljg,slr,slrq,smr,sqq,sqr,sqz,tbrq,xmdm,xmdz,xmmc,yhzh,yslxzj,ysmj,yzbm,zclx,zgbm,zyczmj)");
            builder.Append(" values (");
            builder.Append("@bdh,@bsqr,@bsqrdz,@bsry,@bxh,@bz,@cwfzr,@dlr,@dlrdz,@dlrgz,@dlrsfzh,@fddbr,@fddbrlxdh,@fptysmj,@glbm,@hy,@jbr,@jbrlxdh,@khyh,@ksmj,@lc,@lxfs,@lxr,@nsrdz,@nsrlb,@nsrmc,@nsrsbh,@ptysmj,@qccjlx,@qtysmj,@sbcbsl,@sbclsl,@sfqswp,@sfzjhm,@sfzjlx,@sfzjmc,@sgjk,@sgsl,@sljg,@slr,@slrq,@smr,@sqq,@sqr,@sqz,@tbrq,@xmdm,@xmdz,@xmmc,@yhzh,@yslxzj,@ysmj,@yzbm,@zclx,@zgbm,@zyczmj)");
            // Int columns use size 4, string columns VarChar 500, and amount columns Decimal 9. A
            // new column needs an entry here at the same position as in the column and placeholder
            // lists.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@bsqr", SqlDbType.VarChar, 500), new SqlParameter("@bsqrdz", SqlDbType.VarChar, 500), new SqlParameter("@bsry", SqlDbType.VarChar, 500), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@bz", SqlDbType.VarChar, 500), new SqlParameter("@cwfzr", SqlDbType.VarChar, 500), new SqlParameter("@dlr", SqlDbType.VarChar, 500), new SqlParameter("@dlrdz", SqlDbType.VarChar, 500), new SqlParameter("@dlrgz", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzh", SqlDbType.VarChar, 500), new SqlParameter("@fddbr", SqlDbType.VarChar, 500), new SqlParameter("@fddbrlxdh", SqlDbType.VarChar, 500), new SqlParameter("@fptysmj", SqlDbType.Decimal, 9), new SqlParameter("@glbm", SqlDbType.VarChar, 500), new SqlParameter("@hy", SqlDbType.VarChar, 500), new SqlParameter("@jbr", SqlDbType.VarChar, 500), new SqlParameter("@jbrlxdh", SqlDbType.VarChar, 500), new SqlParameter("@khyh", SqlDbType.VarChar, 500), new SqlParameter("@ksmj", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@lxfs", SqlDbType.VarChar, 500), new SqlParameter("@lxr", SqlDbType.VarChar, 500), new SqlParameter("@nsrdz", SqlDbType.VarChar, 500), new SqlParameter("@nsrlb", SqlDbType.VarChar, 500), new SqlParameter("@nsrmc", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@ptysmj", SqlDbType.Decimal, 9), new SqlParameter("@qccjlx", SqlDbType.Decimal, 9), new SqlParameter("@qtysmj", SqlDbType.Decimal, 9), new SqlParameter("@sbcbsl", SqlDbType.Int, 4), new SqlParameter("@sbclsl", SqlDbType.Int, 4), new SqlParameter("@sfqswp", SqlDbType.VarChar, 500), new SqlParameter("@sfzjhm", SqlDbType.VarChar, 500), new SqlParameter("@sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@sfzjmc", SqlDbType.VarChar, 500), new SqlParameter("@sgjk", SqlDbType.Decimal, 9), new SqlParameter("@sgsl", SqlDbType.Decimal, 9), new SqlParameter("@sljg", SqlDbType.VarChar, 500), new SqlParameter("@slr", SqlDbType.VarChar, 500), new SqlParameter("@slrq", SqlDbType.VarChar, 500), new SqlParameter("@smr", SqlDbType.VarChar, 500), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqr", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@xmdm", SqlDbType.VarChar, 500), new SqlParameter("@xmdz", SqlDbType.VarChar, 500), new SqlParameter("@xmmc", SqlDbType.VarChar, 500), new SqlParameter("@yhzh", SqlDbType.VarChar, 500), new SqlParameter("@yslxzj", SqlDbType.Decimal, 9), new SqlParameter("@ysmj", SqlDbType.Decimal, 9), new SqlParameter("@yzbm", SqlDbType.VarChar, 500), new SqlParameter("@zclx", SqlDbType.VarChar, 500), new SqlParameter("@zgbm", SqlDbType.VarChar, 500), new SqlParameter("@zyczmj", SqlDbType.Decimal, 9) };
            // Indices 0 to 55 follow the array above one for one, for example [20] is @lc and [55]
            // is @zyczmj. Shifting one entry sends every later value to the wrong column.
            parameters[0].Value = model.bdh;
            parameters[1].Value = model.bsqr;
            parameters[2].Value = model.bsqrdz;
            parameters[3].Value = model.bsry;
            parameters[4].Value = model.bxh;
            parameters[5].Value = model.bz;
            parameters[6].Value = model.cwfzr;
            parameters[7].Value = model.dlr;
            parameters[8].Value = model.dlrdz;
            parameters[9].Value = model.dlrgz;
            parameters[10].Value = model.dlrsfzh;
            parameters[11].Value = model.fddbr;
            parameters[12].Value = model.fddbrlxdh;
            parameters[13].Value = model.fptysmj;
            parameters[14].Value = model.glbm;
            parameters[15].Value = model.hy;
            parameters[16].Value = model.jbr;
            parameters[17].Value = model.jbrlxdh;
            parameters[18].Value = model.khyh;
            parameters[19].Value = model.ksmj;
            parameters[20].Value = model.lc;
            parameters[21].Value = model.lxfs;
            parameters[22].Value = model.lxr;
            parameters[23].Value = model.nsrdz;
            parameters[24].Value = model.nsrlb;
            parameters[25].Value = model.nsrmc;
            parameters[26].Value = model.nsrsbh;
            parameters[27].Value = model.ptysmj;
            parameters[28].Value = model.qccjlx;
            parameters[29].Value = model.qtysmj;
            parameters[30].Value = model.sbcbsl;
            parameters[31].Value = model.sbclsl;
            parameters[32].Value = model.sfqswp;
            parameters[33].Value = model.sfzjhm;
            parameters[34].Value = model.sfzjlx;
            parameters[35].Value = model.sfzjmc;
            parameters[36].Value = model.sgjk;
            parameters[37].Value = model.sgsl;
            parameters[38].Value = model.sljg;
            parameters[39].Value = model.slr;
            parameters[40].Value = model.slrq;
            parameters[41].Value = model.smr;
            parameters[42].Value = model.sqq;
            parameters[43].Value = model.sqr;
            parameters[44].Value = model.sqz;
            parameters[45].Value = model.tbrq;
            parameters[46].Value = model.xmdm;
            parameters[47].Value = model.xmdz;
            parameters[48].Value = model.xmmc;
            parameters[49].Value = model.yhzh;
            parameters[50].Value = model.yslxzj;
            parameters[51].Value = model.ysmj;
            parameters[52].Value = model.yzbm;
            parameters[53].Value = model.zclx;
            parameters[54].Value = model.zgbm;
            parameters[55].Value = model.zyczmj;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Runs the single insert built by GetAddSql. The cast of cmd.Value is valid because
        /// GetAddSql always stores an SqlParameter[] there. It returns true only when ExecuteSql
        /// returns a number above zero.
        /// </summary>
        public bool Add(Model.TS_DSSBB_MAIN model)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes every row with this bxh, whatever its lc, and returns false when ExecuteSql
        /// reports zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_DSSBB_MAIN ");
            builder.Append(" where bxh=@bxh ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes only the row matching both bxh and lc. Returns true when ExecuteSql returns more
        /// than zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_DSSBB_MAIN ");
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
        /// Rewrites every non-key column of the row identified by model.bxh and model.lc. bxh and
        /// lc are used only in the WHERE clause and are never changed. It returns false when no row
        /// reports as affected, for example when the key pair does not exist.
        /// </summary>
        public bool Update(Model.TS_DSSBB_MAIN model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_DSSBB_MAIN set ");
            // The SET list has 54 columns, the 56 of the insert minus bxh and lc, in the same
            // order as the insert.
            builder.Append("bdh=@bdh,bsqr=@bsqr,bsqrdz=@bsqrdz,bsry=@bsry,bz=@bz,cwfzr=@cwfzr,dlr=@dlr,dlrdz=@dlrdz,dlrgz=@dlrgz,dlrsfzh=@dlrsfzh,fddbr=@fddbr,fddbrlxdh=@fddbrlxdh,fptysmj=@fptysmj,glbm=@glbm,hy=@hy,jbr=@jbr,jbrlxdh=@jbrlxdh,khyh=@khyh,ksmj=@ksmj,lxfs=@lxfs,lxr=@lxr,nsrdz=@nsrdz,nsrlb=@nsrlb,nsrmc=@nsrmc,nsrsbh=@nsrsbh,ptysmj=@ptysmj,qccjlx=@qccjlx,qtysmj=@qtysmj,sbcbsl=@sbcbsl,sbclsl=@sbclsl,sfqswp=@sfqswp,sfzjhm=@sfzjhm,sfzjlx=@sfzjlx,sfzjmc=@sfzjmc,sgjk=@sgjk,sgsl=@sgsl,sljg=@sljg,slr=@slr,slrq=@slrq,smr=@smr,sqq=@sqq,sqr=@sqr,sqz=@sqz,tbrq=@tbrq,xmdm=@xmdm,xmdz=@xmdz,xmmc=@xmmc,yhzh=@yhzh,yslxzj=@yslxzj,ysmj=@ysmj,yzbm=@yzbm,zclx=@zclx,zgbm=@zgbm,zyczmj=@zyczmj");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            // Unlike the insert array, @bxh and @lc are placed last here, at indices 54 and 55,
            // after the 54 SET parameters. The assignments below depend on this position.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@bsqr", SqlDbType.VarChar, 500), new SqlParameter("@bsqrdz", SqlDbType.VarChar, 500), new SqlParameter("@bsry", SqlDbType.VarChar, 500), new SqlParameter("@bz", SqlDbType.VarChar, 500), new SqlParameter("@cwfzr", SqlDbType.VarChar, 500), new SqlParameter("@dlr", SqlDbType.VarChar, 500), new SqlParameter("@dlrdz", SqlDbType.VarChar, 500), new SqlParameter("@dlrgz", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzh", SqlDbType.VarChar, 500), new SqlParameter("@fddbr", SqlDbType.VarChar, 500), new SqlParameter("@fddbrlxdh", SqlDbType.VarChar, 500), new SqlParameter("@fptysmj", SqlDbType.Decimal, 9), new SqlParameter("@glbm", SqlDbType.VarChar, 500), new SqlParameter("@hy", SqlDbType.VarChar, 500), new SqlParameter("@jbr", SqlDbType.VarChar, 500), new SqlParameter("@jbrlxdh", SqlDbType.VarChar, 500), new SqlParameter("@khyh", SqlDbType.VarChar, 500), new SqlParameter("@ksmj", SqlDbType.Decimal, 9), new SqlParameter("@lxfs", SqlDbType.VarChar, 500), new SqlParameter("@lxr", SqlDbType.VarChar, 500), new SqlParameter("@nsrdz", SqlDbType.VarChar, 500), new SqlParameter("@nsrlb", SqlDbType.VarChar, 500), new SqlParameter("@nsrmc", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@ptysmj", SqlDbType.Decimal, 9), new SqlParameter("@qccjlx", SqlDbType.Decimal, 9), new SqlParameter("@qtysmj", SqlDbType.Decimal, 9), new SqlParameter("@sbcbsl", SqlDbType.Int, 4), new SqlParameter("@sbclsl", SqlDbType.Int, 4), new SqlParameter("@sfqswp", SqlDbType.VarChar, 500), new SqlParameter("@sfzjhm", SqlDbType.VarChar, 500), new SqlParameter("@sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@sfzjmc", SqlDbType.VarChar, 500), new SqlParameter("@sgjk", SqlDbType.Decimal, 9), new SqlParameter("@sgsl", SqlDbType.Decimal, 9), new SqlParameter("@sljg", SqlDbType.VarChar, 500), new SqlParameter("@slr", SqlDbType.VarChar, 500), new SqlParameter("@slrq", SqlDbType.VarChar, 500), new SqlParameter("@smr", SqlDbType.VarChar, 500), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqr", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500), new SqlParameter("@xmdm", SqlDbType.VarChar, 500), new SqlParameter("@xmdz", SqlDbType.VarChar, 500), new SqlParameter("@xmmc", SqlDbType.VarChar, 500), new SqlParameter("@yhzh", SqlDbType.VarChar, 500), new SqlParameter("@yslxzj", SqlDbType.Decimal, 9), new SqlParameter("@ysmj", SqlDbType.Decimal, 9), new SqlParameter("@yzbm", SqlDbType.VarChar, 500), new SqlParameter("@zclx", SqlDbType.VarChar, 500), new SqlParameter("@zgbm", SqlDbType.VarChar, 500), new SqlParameter("@zyczmj", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            // Indices here are offset from GetAddSql because bxh and lc were removed from the
            // middle. For example, bz is [5] in the insert but [4] here, and lxfs moves from [21]
            // to [19].
            parameters[0].Value = model.bdh;
            parameters[1].Value = model.bsqr;
            parameters[2].Value = model.bsqrdz;
            parameters[3].Value = model.bsry;
            parameters[4].Value = model.bz;
            parameters[5].Value = model.cwfzr;
            parameters[6].Value = model.dlr;
            parameters[7].Value = model.dlrdz;
            parameters[8].Value = model.dlrgz;
            parameters[9].Value = model.dlrsfzh;
            parameters[10].Value = model.fddbr;
            parameters[11].Value = model.fddbrlxdh;
            parameters[12].Value = model.fptysmj;
            parameters[13].Value = model.glbm;
            parameters[14].Value = model.hy;
            parameters[15].Value = model.jbr;
            parameters[16].Value = model.jbrlxdh;
            parameters[17].Value = model.khyh;
            parameters[18].Value = model.ksmj;
            parameters[19].Value = model.lxfs;
            parameters[20].Value = model.lxr;
            parameters[21].Value = model.nsrdz;
            parameters[22].Value = model.nsrlb;
            parameters[23].Value = model.nsrmc;
            parameters[24].Value = model.nsrsbh;
            parameters[25].Value = model.ptysmj;
            parameters[26].Value = model.qccjlx;
            parameters[27].Value = model.qtysmj;
            parameters[28].Value = model.sbcbsl;
            parameters[29].Value = model.sbclsl;
            parameters[30].Value = model.sfqswp;
            parameters[31].Value = model.sfzjhm;
            parameters[32].Value = model.sfzjlx;
            parameters[33].Value = model.sfzjmc;
            parameters[34].Value = model.sgjk;
            parameters[35].Value = model.sgsl;
            parameters[36].Value = model.sljg;
            parameters[37].Value = model.slr;
            parameters[38].Value = model.slrq;
            parameters[39].Value = model.smr;
            parameters[40].Value = model.sqq;
            parameters[41].Value = model.sqr;
            parameters[42].Value = model.sqz;
            parameters[43].Value = model.tbrq;
            parameters[44].Value = model.xmdm;
            parameters[45].Value = model.xmdz;
            parameters[46].Value = model.xmmc;
            parameters[47].Value = model.yhzh;
            parameters[48].Value = model.yslxzj;
            parameters[49].Value = model.ysmj;
            parameters[50].Value = model.yzbm;
            parameters[51].Value = model.zclx;
            parameters[52].Value = model.zgbm;
            parameters[53].Value = model.zyczmj;
            // The key values come from the model itself, so an Update cannot move a row to a
            // different bxh or lc.
            parameters[54].Value = model.bxh;
            parameters[55].Value = model.lc;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the row for the key pair and converts only the first row. It returns null when
        /// nothing matches; the query has no ORDER BY, so if several rows share the pair, which one
        /// comes first is not fixed.
        /// </summary>
        public Model.TS_DSSBB_MAIN GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bdh,bsqr,bsqrdz,bsry,bxh,bz,cwfzr,dlr,dlrdz,dlrgz,dlrsfzh,fddbr,fddbrlxdh,fptysmj,glbm,hy,jbr,jbrlxdh,khyh,ksmj,lc,lxfs,lxr,nsrdz,nsrlb,nsrmc,nsrsbh,ptysmj,qccjlx,qtysmj,sbcbsl,sbclsl,sfqswp,sfzjhm,sfzjlx,sfzjmc,sgjk,sgsl,sljg,slr,slrq,smr,sqq,sqr,sqz,tbrq,xmdm,xmdz,xmmc,yhzh,yslxzj,ysmj,yzbm,zclx,zgbm,zyczmj from TS_DSSBB_MAIN ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // DbHelperSQL.Query is expected to return at least one table. Only Tables[0] is read.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces every row under inBXH, across all lc values, with the given models. The inserts
        /// use each model's own bxh and lc, so a model whose bxh is not inBXH lands under its own
        /// key while the rows under inBXH are still removed. For example, if inBXH is 8 and there
        /// are two models with bxh 8 and lc 1 and 2, the old rows under 8 go and exactly those two
        /// are queued.
        /// </summary>
        public void DeleteAddTran(int inBXH, IList<Model.TS_DSSBB_MAIN> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_DSSBB_MAIN ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty list leaves only the delete in the queue. A null list throws in the foreach
            // before DbHelperSQL is called.
            foreach (Model.TS_DSSBB_MAIN item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // All the queued commands are passed together, in list order, in a single call.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
