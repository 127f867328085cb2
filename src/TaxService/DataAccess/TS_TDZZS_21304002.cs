/*
 * Maps rows of the table TS_TDZZS_21304002 to and from Model.TS_TDZZS_21304002 through the static
 * DbHelperSQL helper, following the same pattern as TS_TDZZS_21303001 but with 40 columns. Rows
 * are keyed by BXH plus LC, and BXH alone groups them. Reads go through GetList or GetModel and
 * then DataRowToModel. Writes either delete one BXH/LC pair, or rebuild a whole BXH group with
 * DeleteAddTran using inserts built by GetAddSql. The class holds no state, so each call builds
 * its own SQL and parameters.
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
    /// 数据访问类:TS_TDZZS_21304002
    /// </summary>
    public class TS_TDZZS_21304002
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID reports for the BXH column of this table; the
        /// helper decides the value, including the value for an empty table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDZZS_21304002");
        }
        /// <summary>
        /// Always returns a new model, and one with default fields when row is null. The row's
        /// table must contain all 40 named columns, because the DataRow indexer throws
        /// ArgumentException for a missing name.
        /// </summary>
        public Model.TS_TDZZS_21304002 DataRowToModel(DataRow row)
        {
            Model.TS_TDZZS_21304002 model = new Model.TS_TDZZS_21304002();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, whose ToString() is an empty string, so
                // the empty-text test skips it and the model keeps its default instead of calling
                // int.Parse on "".
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws FormatException on non-numeric text and OverflowException
                    // outside the Int32 range, which ends the conversion partway through.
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
                    // Text columns are copied exactly as returned, with no trimming or other
                    // change.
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
                if ((row["KSMJ"] != null) && (row["KSMJ"].ToString() != ""))
                {
                    // From KSMJ to JYFFJ every column is parsed as decimal. ToString and
                    // decimal.Parse both follow the current culture, so a stored 250.75 makes the
                    // round trip "250.75" to 250.75m, and under a comma-separator culture both
                    // sides use the comma.
                    model.ksmj = decimal.Parse(row["KSMJ"].ToString());
                }
                if ((row["YSMJ"] != null) && (row["YSMJ"].ToString() != ""))
                {
                    model.ysmj = decimal.Parse(row["YSMJ"].ToString());
                }
                if ((row["SYKSMJ"] != null) && (row["SYKSMJ"].ToString() != ""))
                {
                    model.syksmj = decimal.Parse(row["SYKSMJ"].ToString());
                }
                if ((row["PT_XSMJ"] != null) && (row["PT_XSMJ"].ToString() != ""))
                {
                    model.pt_xsmj = decimal.Parse(row["PT_XSMJ"].ToString());
                }
                if ((row["FPT_XSMJ"] != null) && (row["FPT_XSMJ"].ToString() != ""))
                {
                    model.fpt_xsmj = decimal.Parse(row["FPT_XSMJ"].ToString());
                }
                if ((row["QT_XSMJ"] != null) && (row["QT_XSMJ"].ToString() != ""))
                {
                    model.qt_xsmj = decimal.Parse(row["QT_XSMJ"].ToString());
                }
                if ((row["HJ_XSMJ"] != null) && (row["HJ_XSMJ"].ToString() != ""))
                {
                    model.hj_xsmj = decimal.Parse(row["HJ_XSMJ"].ToString());
                }
                if ((row["PT_DWCB"] != null) && (row["PT_DWCB"].ToString() != ""))
                {
                    model.pt_dwcb = decimal.Parse(row["PT_DWCB"].ToString());
                }
                if ((row["FPT_DWCB"] != null) && (row["FPT_DWCB"].ToString() != ""))
                {
                    model.fpt_dwcb = decimal.Parse(row["FPT_DWCB"].ToString());
                }
                if ((row["QT_DWCB"] != null) && (row["QT_DWCB"].ToString() != ""))
                {
                    model.qt_dwcb = decimal.Parse(row["QT_DWCB"].ToString());
                }
                if ((row["HJ_DWCB"] != null) && (row["HJ_DWCB"].ToString() != ""))
                {
                    model.hj_dwcb = decimal.Parse(row["HJ_DWCB"].ToString());
                }
                if ((row["PT_KCJE"] != null) && (row["PT_KCJE"].ToString() != ""))
                {
                    model.pt_kcje = decimal.Parse(row["PT_KCJE"].ToString());
                }
                if ((row["FPT_KCJE"] != null) && (row["FPT_KCJE"].ToString() != ""))
                {
                    model.fpt_kcje = decimal.Parse(row["FPT_KCJE"].ToString());
                }
                if ((row["QT_KCJE"] != null) && (row["QT_KCJE"].ToString() != ""))
                {
                    model.qt_kcje = decimal.Parse(row["QT_KCJE"].ToString());
                }
                if ((row["HJ_KCJE"] != null) && (row["HJ_KCJE"].ToString() != ""))
                {
                    model.hj_kcje = decimal.Parse(row["HJ_KCJE"].ToString());
                }
                if ((row["YYS"] != null) && (row["YYS"].ToString() != ""))
                {
                    model.yys = decimal.Parse(row["YYS"].ToString());
                }
                if ((row["CJS"] != null) && (row["CJS"].ToString() != ""))
                {
                    model.cjs = decimal.Parse(row["CJS"].ToString());
                }
                if ((row["JYFFJ"] != null) && (row["JYFFJ"].ToString() != ""))
                {
                    model.jyffj = decimal.Parse(row["JYFFJ"].ToString());
                }
                // The last two columns are text again; lookups are by name, so the order of the
                // blocks does not matter.
                if ((row["DLR"] != null) && (row["DLR"].ToString() != ""))
                {
                    model.dlr = row["DLR"].ToString();
                }
                if ((row["DLRSFZH"] != null) && (row["DLRSFZH"].ToString() != ""))
                {
                    model.dlrsfzh = row["DLRSFZH"].ToString();
                }
            }
            // When every column is NULL or empty, the returned model looks the same as a newly
            // constructed one.
            return model;
        }

        /// <summary>
        /// An empty or whitespace strWhere returns the whole table; otherwise the text follows "
        /// where " verbatim, so "BXH=5" gives "... FROM TS_TDZZS_21304002  where BXH=5". A null
        /// strWhere throws NullReferenceException at Trim, and no parameters are passed.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // Every column that DataRowToModel reads has to stay in this list, or converting a row
            // from this query throws.
            builder.Append("select BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,ZCLX,HY,LXFS,NSRDZ,XMDZ,YZBM,KHYH,YHZH,ZGBM,KSMJ,YSMJ,SYKSMJ,PT_XSMJ,FPT_XSMJ,QT_XSMJ,HJ_XSMJ,PT_DWCB,FPT_DWCB,QT_DWCB,HJ_DWCB,PT_KCJE,FPT_KCJE,QT_KCJE,HJ_KCJE,YYS,CJS,JYFFJ,DLR,DLRSFZH ");
            builder.Append(" FROM TS_TDZZS_21304002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns an unexecuted insert as a pair, with the SQL text as the key and the
        /// SqlParameter array as an object value, ready to be queued for DbHelperSQL.ExecuteSqlTran
        /// by DeleteAddTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21304002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21304002(");
            builder.Append("BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,ZCLX,HY,LXFS,NSRDZ,XMDZ,YZBM,KHYH,YHZH,ZGBM,KSMJ,YSMJ,SYKSMJ,PT_XSMJ,FPT_XSMJ,QT_XSMJ,HJ_XSMJ,PT_DWCB,FPT_DWCB,QT_DWCB,HJ_DWCB,PT_KCJE,FPT_KCJE,QT_KCJE,HJ_KCJE,YYS,CJS,JYFFJ,DLR,DLRSFZH)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BDH,@GLBM,@NSRSBH,@NSRMC,@XMDM,@XMMC,@SQQ,@SQZ,@TBRQ,@ZCLX,@HY,@LXFS,@NSRDZ,@XMDZ,@YZBM,@KHYH,@YHZH,@ZGBM,@KSMJ,@YSMJ,@SYKSMJ,@PT_XSMJ,@FPT_XSMJ,@QT_XSMJ,@HJ_XSMJ,@PT_DWCB,@FPT_DWCB,@QT_DWCB,@HJ_DWCB,@PT_KCJE,@FPT_KCJE,@QT_KCJE,@HJ_KCJE,@YYS,@CJS,@JYFFJ,@DLR,@DLRSFZH)");
            // There are 40 parameters at fixed positions: 0–2 Int, 3–19 VarChar, 20–37 Decimal and
            // 38–39 VarChar. The assignments below index into this array, so a new column needs
            // matching entries in the column list, the values list, this array and the
            // assignments.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@GLBM", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@NSRMC", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@SQQ", SqlDbType.VarChar, 500), new SqlParameter("@SQZ", SqlDbType.VarChar, 500), new SqlParameter("@TBRQ", SqlDbType.VarChar, 500), new SqlParameter("@ZCLX", SqlDbType.VarChar, 500), new SqlParameter("@HY", SqlDbType.VarChar, 500), new SqlParameter("@LXFS", SqlDbType.VarChar, 500), new SqlParameter("@NSRDZ", SqlDbType.VarChar, 500), new SqlParameter("@XMDZ", SqlDbType.VarChar, 500), new SqlParameter("@YZBM", SqlDbType.VarChar, 500), new SqlParameter("@KHYH", SqlDbType.VarChar, 500), new SqlParameter("@YHZH", SqlDbType.VarChar, 500), new SqlParameter("@ZGBM", SqlDbType.VarChar, 500), new SqlParameter("@KSMJ", SqlDbType.Decimal, 9), new SqlParameter("@YSMJ", SqlDbType.Decimal, 9), new SqlParameter("@SYKSMJ", SqlDbType.Decimal, 9), new SqlParameter("@PT_XSMJ", SqlDbType.Decimal, 9), new SqlParameter("@FPT_XSMJ", SqlDbType.Decimal, 9), new SqlParameter("@QT_XSMJ", SqlDbType.Decimal, 9), new SqlParameter("@HJ_XSMJ", SqlDbType.Decimal, 9), new SqlParameter("@PT_DWCB", SqlDbType.Decimal, 9), new SqlParameter("@FPT_DWCB", SqlDbType.Decimal, 9), new SqlParameter("@QT_DWCB", SqlDbType.Decimal, 9), new SqlParameter("@HJ_DWCB", SqlDbType.Decimal, 9), new SqlParameter("@PT_KCJE", SqlDbType.Decimal, 9), new SqlParameter("@FPT_KCJE", SqlDbType.Decimal, 9), new SqlParameter("@QT_KCJE", SqlDbType.Decimal, 9), new SqlParameter("@HJ_KCJE", SqlDbType.Decimal, 9), new SqlParameter("@YYS", SqlDbType.Decimal, 9), new SqlParameter("@CJS", SqlDbType.Decimal, 9), new SqlParameter("@JYFFJ", SqlDbType.Decimal, 9), new SqlParameter("@DLR", SqlDbType.VarChar, 500), new SqlParameter("@DLRSFZH", SqlDbType.VarChar, 500) };
            // Values are placed by index while SQL binds them by name, so an entry moved within
            // the array puts a field's value into another column.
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
        /// <summary>
        /// Removes rows that match both BXH and LC. Returns true only when DbHelperSQL.ExecuteSql
        /// reports more than zero, so a missing pair gives false rather than an exception.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21304002 ");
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
        /// Queries by BXH and LC and converts only the first returned row; any other rows with the
        /// same pair are dropped.
        /// </summary>
        public Model.TS_TDZZS_21304002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDH,GLBM,NSRSBH,NSRMC,XMDM,XMMC,SQQ,SQZ,TBRQ,ZCLX,HY,LXFS,NSRDZ,XMDZ,YZBM,KHYH,YHZH,ZGBM,KSMJ,YSMJ,SYKSMJ,PT_XSMJ,FPT_XSMJ,QT_XSMJ,HJ_XSMJ,PT_DWCB,FPT_DWCB,QT_DWCB,HJ_DWCB,PT_KCJE,FPT_KCJE,QT_KCJE,HJ_KCJE,YYS,CJS,JYFFJ,DLR,DLRSFZH from TS_TDZZS_21304002 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            // When nothing matches the result is null, so callers must test for it before using
            // the model.
            return null;
        }
        /// <summary>
        /// Rebuilds all rows for inBXH in one list of commands: first a delete of every LC under
        /// that BXH, then one insert per model, sent together to DbHelperSQL.ExecuteSqlTran. For
        /// example, two models give three commands.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21304002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The delete filters on BXH only, so LC values that are not in lst disappear, and
                // an empty lst leaves the group with no rows.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDZZS_21304002 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert uses the model's own bxh; it is not replaced with inBXH, so callers must
            // set it to match. A null lst throws here, before any command reaches the database.
            foreach (Model.TS_TDZZS_21304002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete must stay first in cmdLst. If the helper runs commands in list order, a
            // later delete would wipe out the rows just inserted.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
