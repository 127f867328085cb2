/*
 * Maps rows of the SQL Server table TS_TDZZS_21303001 to and from Model.TS_TDZZS_21303001, and
 * sends all SQL through the static DbHelperSQL helper. A row is addressed by the pair BXH and LC,
 * and BXH alone groups a set of rows. GetList and GetModel run selects over the same 55 columns
 * and turn rows into models with DataRowToModel. Delete removes one BXH/LC pair, while
 * DeleteAddTran rebuilds a whole BXH group from a list of models, using inserts built by
 * GetAddSql. The class has no fields, so each call builds its own SQL text and parameters.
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
    /// 数据访问类:TS_TDZZS_21303001
    /// </summary>
    public class TS_TDZZS_21303001
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged; the value it gives, including for an empty table, is decided by the
        /// helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDZZS_21303001");
        }
        /// <summary>
        /// Always returns a new model, even for a null row, so callers get an object with default
        /// field values rather than null. Each named column must exist in the row's table, since
        /// the DataRow indexer throws ArgumentException for an unknown name; GetList and GetModel
        /// select all 55 of them.
        /// </summary>
        public Model.TS_TDZZS_21303001 DataRowToModel(DataRow row)
        {
            Model.TS_TDZZS_21303001 model = new Model.TS_TDZZS_21303001();
            if (row != null)
            {
                // A column is copied only when its text is non-empty. A database NULL arrives as
                // DBNull.Value, whose ToString() is an empty string, so a NULL column leaves the
                // model's default in place and never reaches a Parse call.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse reads the text back using the current culture. Text that is not a
                    // whole number throws FormatException, text outside the Int32 range throws
                    // OverflowException, and either one ends the whole conversion.
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.bdh = int.Parse(row["BDH"].ToString());
                }
                if ((row["GLBM"] != null) && (row["GLBM"].ToString() != ""))
                {
                    // Text columns are stored exactly as ToString returns them, with no trimming,
                    // so any padding from the database stays on the model.
                    model.glbm = row["GLBM"].ToString();
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.nsrsbh = row["NSRSBH"].ToString();
                }
                if ((row["NSRMC"] != null) && (row["NSRMC"].ToString() != ""))
                {
                    model.nsrmc = row["NSRMC"].ToString();
                }
                if ((row["XMDM"] != null) && (row["XMDM"].ToString() != ""))
                {
                    model.xmdm = row["XMDM"].ToString();
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.xmmc = row["XMMC"].ToString();
                }
                if ((row["SQQ"] != null) && (row["SQQ"].ToString() != ""))
                {
                    model.sqq = row["SQQ"].ToString();
                }
                if ((row["SQZ"] != null) && (row["SQZ"].ToString() != ""))
                {
                    model.sqz = row["SQZ"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.tbrq = row["TBRQ"].ToString();
                }
                if ((row["ZCLX"] != null) && (row["ZCLX"].ToString() != ""))
                {
                    model.zclx = row["ZCLX"].ToString();
                }
                if ((row["HY"] != null) && (row["HY"].ToString() != ""))
                {
                    model.hy = row["HY"].ToString();
                }
                if ((row["LXFS"] != null) && (row["LXFS"].ToString() != ""))
                {
                    model.lxfs = row["LXFS"].ToString();
                }
                if ((row["NSRDZ"] != null) && (row["NSRDZ"].ToString() != ""))
                {
                    model.nsrdz = row["NSRDZ"].ToString();
                }
                if ((row["XMDZ"] != null) && (row["XMDZ"].ToString() != ""))
                {
                    model.xmdz = row["XMDZ"].ToString();
                }
                if ((row["YZBM"] != null) && (row["YZBM"].ToString() != ""))
                {
                    model.yzbm = row["YZBM"].ToString();
                }
                if ((row["KHYH"] != null) && (row["KHYH"].ToString() != ""))
                {
                    model.khyh = row["KHYH"].ToString();
                }
                if ((row["YHZH"] != null) && (row["YHZH"].ToString() != ""))
                {
                    model.yhzh = row["YHZH"].ToString();
                }
                if ((row["ZGBM"] != null) && (row["ZGBM"].ToString() != ""))
                {
                    model.zgbm = row["ZGBM"].ToString();
                }
                if ((row["JMXZDM"] != null) && (row["JMXZDM"].ToString() != ""))
                {
                    model.jmxzdm = row["JMXZDM"].ToString();
                }
                if ((row["SRZE"] != null) && (row["SRZE"].ToString() != ""))
                {
                    // Decimal columns make a round trip through text: for example, a stored
                    // 1234.50 becomes "1234.50" and then 1234.50m. ToString and decimal.Parse both
                    // use the current culture, so under a culture that uses a comma separator both
                    // sides use the comma and the value is kept.
                    model.srze = decimal.Parse(row["SRZE"].ToString());
                }
                if ((row["HBSR"] != null) && (row["HBSR"].ToString() != ""))
                {
                    model.hbsr = decimal.Parse(row["HBSR"].ToString());
                }
                if ((row["SWSR"] != null) && (row["SWSR"].ToString() != ""))
                {
                    model.swsr = decimal.Parse(row["SWSR"].ToString());
                }
                if ((row["QTSR"] != null) && (row["QTSR"].ToString() != ""))
                {
                    model.qtsr = decimal.Parse(row["QTSR"].ToString());
                }
                if ((row["KCHJ"] != null) && (row["KCHJ"].ToString() != ""))
                {
                    model.kchj = decimal.Parse(row["KCHJ"].ToString());
                }
                if ((row["QDTDJE"] != null) && (row["QDTDJE"].ToString() != ""))
                {
                    model.qdtdje = decimal.Parse(row["QDTDJE"].ToString());
                }
                if ((row["JFPGJG"] != null) && (row["JFPGJG"].ToString() != ""))
                {
                    model.jfpgjg = decimal.Parse(row["JFPGJG"].ToString());
                }
                if ((row["JFCZCBJ"] != null) && (row["JFCZCBJ"].ToString() != ""))
                {
                    model.jfczcbj = decimal.Parse(row["JFCZCBJ"].ToString());
                }
                if ((row["CXDZKL"] != null) && (row["CXDZKL"].ToString() != ""))
                {
                    model.cxdzkl = decimal.Parse(row["CXDZKL"].ToString());
                }
                if ((row["PGFY"] != null) && (row["PGFY"].ToString() != ""))
                {
                    model.pgfy = decimal.Parse(row["PGFY"].ToString());
                }
                if ((row["GFFPJE"] != null) && (row["GFFPJE"].ToString() != ""))
                {
                    model.gffpje = decimal.Parse(row["GFFPJE"].ToString());
                }
                if ((row["FPKCJE"] != null) && (row["FPKCJE"].ToString() != ""))
                {
                    model.fpkcje = decimal.Parse(row["FPKCJE"].ToString());
                }
                if ((row["FCNS"] != null) && (row["FCNS"].ToString() != ""))
                {
                    model.fcns = decimal.Parse(row["FCNS"].ToString());
                }
                if ((row["GFQS"] != null) && (row["GFQS"].ToString() != ""))
                {
                    model.gfqs = decimal.Parse(row["GFQS"].ToString());
                }
                if ((row["SJSR"] != null) && (row["SJSR"].ToString() != ""))
                {
                    model.sjsr = decimal.Parse(row["SJSR"].ToString());
                }
                if ((row["YYS"] != null) && (row["YYS"].ToString() != ""))
                {
                    model.yys = decimal.Parse(row["YYS"].ToString());
                }
                if ((row["CJS"] != null) && (row["CJS"].ToString() != ""))
                {
                    model.cjs = decimal.Parse(row["CJS"].ToString());
                }
                if ((row["YHS"] != null) && (row["YHS"].ToString() != ""))
                {
                    model.yhs = decimal.Parse(row["YHS"].ToString());
                }
                if ((row["JYFFJ"] != null) && (row["JYFFJ"].ToString() != ""))
                {
                    model.jyffj = decimal.Parse(row["JYFFJ"].ToString());
                }
                if ((row["ZZE"] != null) && (row["ZZE"].ToString() != ""))
                {
                    model.zze = decimal.Parse(row["ZZE"].ToString());
                }
                if ((row["JEBL"] != null) && (row["JEBL"].ToString() != ""))
                {
                    model.jebl = decimal.Parse(row["JEBL"].ToString());
                }
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.sysl = decimal.Parse(row["SYSL"].ToString());
                }
                if ((row["SSKCXS"] != null) && (row["SSKCXS"].ToString() != ""))
                {
                    model.sskcxs = decimal.Parse(row["SSKCXS"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["YBSE"] != null) && (row["YBSE"].ToString() != ""))
                {
                    model.ybse = decimal.Parse(row["YBSE"].ToString());
                }
                // Columns are looked up by name, so the order of these blocks does not have to
                // follow the select list.
                if ((row["BSQR"] != null) && (row["BSQR"].ToString() != ""))
                {
                    model.bsqr = row["BSQR"].ToString();
                }
                if ((row["SQR"] != null) && (row["SQR"].ToString() != ""))
                {
                    model.sqr = row["SQR"].ToString();
                }
                if ((row["BSQRDZ"] != null) && (row["BSQRDZ"].ToString() != ""))
                {
                    model.bsqrdz = row["BSQRDZ"].ToString();
                }
                if ((row["SMR"] != null) && (row["SMR"].ToString() != ""))
                {
                    model.smr = row["SMR"].ToString();
                }
                if ((row["JBR"] != null) && (row["JBR"].ToString() != ""))
                {
                    model.jbr = row["JBR"].ToString();
                }
                if ((row["FDDBR"] != null) && (row["FDDBR"].ToString() != ""))
                {
                    model.fddbr = row["FDDBR"].ToString();
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.bz = row["BZ"].ToString();
                }
            }
            // When the row is null, or every column is NULL or empty, the result cannot be told
            // apart from a freshly constructed model.
            return model;
        }

        /// <summary>
        /// Returns every row when strWhere is empty or only whitespace. Otherwise the text is
        /// appended verbatim after " where ", so it must be a complete SQL condition; for example,
        /// "LC=1" gives "... FROM TS_TDZZS_21303001  where LC=1". A null strWhere throws
        /// NullReferenceException at Trim. No parameters are passed, so any values must already be
        /// written into the text.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // This column list must keep every name that DataRowToModel reads, or converting a
            // returned row throws.
            builder.Append("select BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,ZCLX,HY,LXFS,NSRDZ,XMDZ,YZBM,KHYH,YHZH,ZGBM,JMXZDM,SRZE,HBSR,SWSR,QTSR,KCHJ,QDTDJE,JFPGJG,JFCZCBJ,CXDZKL,PGFY,GFFPJE,FPKCJE,FCNS,GFQS,SJSR,YYS,CJS,YHS,JYFFJ,ZZE,JEBL,SYSL,SSKCXS,YNSE,JMSE,YJSE,YBSE,BSQR,SQR,BSQRDZ,SMR,JBR,FDDBR,BZ ");
            builder.Append(" FROM TS_TDZZS_21303001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds an insert command for one model but does not run it. The SQL text becomes the
        /// pair's key and the SqlParameter array its value, typed as object; this is the form
        /// DeleteAddTran collects and hands to DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21303001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21303001(");
            builder.Append("BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,ZCLX,HY,LXFS,NSRDZ,XMDZ,YZBM,KHYH,YHZH,ZGBM,JMXZDM,SRZE,HBSR,SWSR,QTSR,KCHJ,QDTDJE,JFPGJG,JFCZCBJ,CXDZKL,PGFY,GFFPJE,FPKCJE,FCNS,GFQS,SJSR,YYS,CJS,YHS,JYFFJ,ZZE,JEBL,SYSL,SSKCXS,YNSE,JMSE,YJSE,YBSE,BSQR,SQR,BSQRDZ,SMR,JBR,FDDBR,BZ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BDH,@GLBM,@NSRSBH,@NSRMC,@XMDM,@XMMC,@SQQ,@SQZ,@TBRQ,@ZCLX,@HY,@LXFS,@NSRDZ,@XMDZ,@YZBM,@KHYH,@YHZH,@ZGBM,@JMXZDM,@SRZE,@HBSR,@SWSR,@QTSR,@KCHJ,@QDTDJE,@JFPGJG,@JFCZCBJ,@CXDZKL,@PGFY,@GFFPJE,@FPKCJE,@FCNS,@GFQS,@SJSR,@YYS,@CJS,@YHS,@JYFFJ,@ZZE,@JEBL,@SYSL,@SSKCXS,@YNSE,@JMSE,@YJSE,@YBSE,@BSQR,@SQR,@BSQRDZ,@SMR,@JBR,@FDDBR,@BZ)");
            // The 55 parameters sit at fixed positions: 0–2 Int, 3–20 VarChar, 21–47 Decimal and
            // 48–54 VarChar. The value assignments below depend on this order, so a new column has
            // to be added to the column list, the values list, this array and the assignments, at
            // the same position in each.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@GLBM", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@NSRMC", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@SQQ", SqlDbType.VarChar, 500), new SqlParameter("@SQZ", SqlDbType.VarChar, 500), new SqlParameter("@TBRQ", SqlDbType.VarChar, 500), new SqlParameter("@ZCLX", SqlDbType.VarChar, 500), new SqlParameter("@HY", SqlDbType.VarChar, 500), new SqlParameter("@LXFS", SqlDbType.VarChar, 500), new SqlParameter("@NSRDZ", SqlDbType.VarChar, 500), new SqlParameter("@XMDZ", SqlDbType.VarChar, 500), new SqlParameter("@YZBM", SqlDbType.VarChar, 500), new SqlParameter("@KHYH", SqlDbType.VarChar, 500), new SqlParameter("@YHZH", SqlDbType.VarChar, 500), new SqlParameter("@ZGBM", SqlDbType.VarChar, 500), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 500), new SqlParameter("@SRZE", SqlDbType.Decimal, 9), new SqlParameter("@HBSR", SqlDbType.Decimal, 9), new SqlParameter("@SWSR", SqlDbType.Decimal, 9), new SqlParameter("@QTSR", SqlDbType.Decimal, 9), new SqlParameter("@KCHJ", SqlDbType.Decimal, 9), new SqlParameter("@QDTDJE", SqlDbType.Decimal, 9), new SqlParameter("@JFPGJG", SqlDbType.Decimal, 9), new SqlParameter("@JFCZCBJ", SqlDbType.Decimal, 9), new SqlParameter("@CXDZKL", SqlDbType.Decimal, 9), new SqlParameter("@PGFY", SqlDbType.Decimal, 9), new SqlParameter("@GFFPJE", SqlDbType.Decimal, 9), new SqlParameter("@FPKCJE", SqlDbType.Decimal, 9), new SqlParameter("@FCNS", SqlDbType.Decimal, 9), new SqlParameter("@GFQS", SqlDbType.Decimal, 9), new SqlParameter("@SJSR", SqlDbType.Decimal, 9), new SqlParameter("@YYS", SqlDbType.Decimal, 9), new SqlParameter("@CJS", SqlDbType.Decimal, 9), new SqlParameter("@YHS", SqlDbType.Decimal, 9), new SqlParameter("@JYFFJ", SqlDbType.Decimal, 9), new SqlParameter("@ZZE", SqlDbType.Decimal, 9), new SqlParameter("@JEBL", SqlDbType.Decimal, 9), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@SSKCXS", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YBSE", SqlDbType.Decimal, 9), new SqlParameter("@BSQR", SqlDbType.VarChar, 500), new SqlParameter("@SQR", SqlDbType.VarChar, 500), new SqlParameter("@BSQRDZ", SqlDbType.VarChar, 500), new SqlParameter("@SMR", SqlDbType.VarChar, 500), new SqlParameter("@JBR", SqlDbType.VarChar, 500), new SqlParameter("@FDDBR", SqlDbType.VarChar, 500), new SqlParameter("@BZ", SqlDbType.VarChar, 500) };
            // Placeholders are bound by parameter name, but values are set here by array index. If
            // an entry in the array is misplaced, a model field ends up in another column's
            // parameter.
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
            // Each call returns a new parameter array, so commands queued in the same list never
            // share SqlParameter objects.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes the rows that match both BXH and LC. Returns true when DbHelperSQL.ExecuteSql
        /// returns more than zero, and false when nothing matched. Rows with the same BXH but
        /// another LC are left alone, unlike in DeleteAddTran.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21303001 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up a row by BXH and LC and converts only the first row of the first table. Any
        /// further rows with the same pair are ignored.
        /// </summary>
        public Model.TS_TDZZS_21303001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,ZCLX,HY,LXFS,NSRDZ,XMDZ,YZBM,KHYH,YHZH,ZGBM,JMXZDM,SRZE,HBSR,SWSR,QTSR,KCHJ,QDTDJE,JFPGJG,JFCZCBJ,CXDZKL,PGFY,GFFPJE,FPKCJE,FCNS,GFQS,SJSR,YYS,CJS,YHS,JYFFJ,ZZE,JEBL,SYSL,SSKCXS,YNSE,JMSE,YJSE,YBSE,BSQR,SQR,BSQRDZ,SMR,JBR,FDDBR,BZ from TS_TDZZS_21303001 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            // No match gives null, unlike DataRowToModel, which never returns null, so callers of
            // GetModel must check for null.
            return null;
        }
        /// <summary>
        /// Replaces the stored rows for one BXH. It queues one delete that covers every LC under
        /// inBXH, then one insert per list item, and hands the whole list to
        /// DbHelperSQL.ExecuteSqlTran in that order. For example, inBXH 7 with three models gives
        /// four commands, with the delete first.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21303001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The delete keys on BXH alone, so it also removes stored LC values that are
                // absent from lst. An empty lst queues only this delete, which clears the whole
                // group.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDZZS_21303001 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each item is inserted with the bxh already set on the model; nothing here sets it to
            // inBXH, so items must carry that value to land under the key that was just cleared. A
            // null lst throws here, before anything is sent to the database.
            foreach (Model.TS_TDZZS_21303001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete has to stay ahead of the inserts in cmdLst. If the helper runs the
            // commands in list order, moving the delete after them would remove the rows just
            // inserted.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
