/*
 * Maps rows of table TS_WTDZMX_29902003, which has 34 columns, to and from
 * Model.TS_WTDZMX_29902003 through the shared DbHelperSQL helper. GetModel fetches a row by the
 * BXH and LC pair and converts the first match with DataRowToModel, and GetList returns a raw
 * DataSet for a caller-written filter. Delete removes one BXH/LC row. DeleteAddTran builds a
 * command list with a delete of every row of one BXH first and an insert per model from GetAddSql
 * after it, and passes the list to DbHelperSQL.ExecuteSqlTran. The class keeps no state, so calls
 * need no set order.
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
    /// 数据访问类:TS_WTDZMX_29902003
    /// </summary>
    public class TS_WTDZMX_29902003
    {
        /// <summary>
        /// Forwards the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns
        /// its result as is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_WTDZMX_29902003");
        }
        /// <summary>
        /// Of the 34 columns, BXH and LC are parsed as int, KSSL, JSJE, XSSR, SL, YJSE, KJSE and
        /// SJSE are parsed as decimal, and the other 25 are copied as text; the row must carry
        /// every one of these names, or the DataRow indexer throws.
        /// </summary>
        public Model.TS_WTDZMX_29902003 DataRowToModel(DataRow row)
        {
            Model.TS_WTDZMX_29902003 model = new Model.TS_WTDZMX_29902003();
            // A null row is not an error: the method returns a new model that holds only default
            // values.
            if (row != null)
            {
                // A DBNull cell turns into an empty string through ToString, so null and empty
                // cells are both skipped and the field keeps its default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws FormatException for text such as "1.5", so one bad cell
                    // aborts the whole mapping.
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["BDZNSRSBH"] != null) && (row["BDZNSRSBH"].ToString() != ""))
                {
                    model.bdznsrsbh = row["BDZNSRSBH"].ToString();
                }
                if ((row["BDZNSRMC"] != null) && (row["BDZNSRMC"].ToString() != ""))
                {
                    model.bdznsrmc = row["BDZNSRMC"].ToString();
                }
                if ((row["BDZDJZCLX"] != null) && (row["BDZDJZCLX"].ToString() != ""))
                {
                    model.bdzdjzclx = row["BDZDJZCLX"].ToString();
                }
                if ((row["BDZDZ"] != null) && (row["BDZDZ"].ToString() != ""))
                {
                    model.bdzdz = row["BDZDZ"].ToString();
                }
                if ((row["PZZL"] != null) && (row["PZZL"].ToString() != ""))
                {
                    model.pzzl = row["PZZL"].ToString();
                }
                if ((row["PZZG"] != null) && (row["PZZG"].ToString() != ""))
                {
                    model.pzzg = row["PZZG"].ToString();
                }
                if ((row["PZHM"] != null) && (row["PZHM"].ToString() != ""))
                {
                    model.pzhm = row["PZHM"].ToString();
                }
                // KJRQ and TFRQ stay as raw text with no date parsing, so they keep whatever
                // format the cell's ToString produces.
                if ((row["KJRQ"] != null) && (row["KJRQ"].ToString() != ""))
                {
                    model.kjrq = row["KJRQ"].ToString();
                }
                if ((row["TFRQ"] != null) && (row["TFRQ"].ToString() != ""))
                {
                    model.tfrq = row["TFRQ"].ToString();
                }
                if ((row["SSHY"] != null) && (row["SSHY"].ToString() != ""))
                {
                    model.sshy = row["SSHY"].ToString();
                }
                if ((row["ZSXM"] != null) && (row["ZSXM"].ToString() != ""))
                {
                    model.zsxm = row["ZSXM"].ToString();
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                if ((row["ZSZM"] != null) && (row["ZSZM"].ToString() != ""))
                {
                    model.zszm = row["ZSZM"].ToString();
                }
                if ((row["SQQ"] != null) && (row["SQQ"].ToString() != ""))
                {
                    model.sqq = row["SQQ"].ToString();
                }
                if ((row["SQZ"] != null) && (row["SQZ"].ToString() != ""))
                {
                    model.sqz = row["SQZ"].ToString();
                }
                if ((row["YSKM"] != null) && (row["YSKM"].ToString() != ""))
                {
                    model.yskm = row["YSKM"].ToString();
                }
                // YSFPBL is read as text, unlike the decimal columns, so it is never parsed as a
                // number here.
                if ((row["YSFPBL"] != null) && (row["YSFPBL"].ToString() != ""))
                {
                    model.ysfpbl = row["YSFPBL"].ToString();
                }
                if ((row["SKGK"] != null) && (row["SKGK"].ToString() != ""))
                {
                    model.skgk = row["SKGK"].ToString();
                }
                if ((row["KSSL"] != null) && (row["KSSL"].ToString() != ""))
                {
                    // The decimal is turned into text and parsed back with the current culture, so
                    // a cell holding 3.5 becomes "3.5" and then 3.5m.
                    model.kssl = decimal.Parse(row["KSSL"].ToString());
                }
                if ((row["JSJE"] != null) && (row["JSJE"].ToString() != ""))
                {
                    model.jsje = decimal.Parse(row["JSJE"].ToString());
                }
                if ((row["XSSR"] != null) && (row["XSSR"].ToString() != ""))
                {
                    model.xssr = decimal.Parse(row["XSSR"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["SL"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["KJSE"] != null) && (row["KJSE"].ToString() != ""))
                {
                    model.kjse = decimal.Parse(row["KJSE"].ToString());
                }
                if ((row["SJSE"] != null) && (row["SJSE"].ToString() != ""))
                {
                    model.sjse = decimal.Parse(row["SJSE"].ToString());
                }
                if ((row["HZJKSPZZL"] != null) && (row["HZJKSPZZL"].ToString() != ""))
                {
                    model.hzjkspzzl = row["HZJKSPZZL"].ToString();
                }
                if ((row["HZJKSPZZG"] != null) && (row["HZJKSPZZG"].ToString() != ""))
                {
                    model.hzjkspzzg = row["HZJKSPZZG"].ToString();
                }
                if ((row["HZJKSHM"] != null) && (row["HZJKSHM"].ToString() != ""))
                {
                    model.hzjkshm = row["HZJKSHM"].ToString();
                }
                if ((row["ZGSWJGDM"] != null) && (row["ZGSWJGDM"].ToString() != ""))
                {
                    model.zgswjgdm = row["ZGSWJGDM"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.djxh = row["DJXH"].ToString();
                }
                // PZHQ and PZHZ are the last two columns read, and like the other text fields they
                // keep their model defaults when empty.
                if ((row["PZHQ"] != null) && (row["PZHQ"].ToString() != ""))
                {
                    model.pzhq = row["PZHQ"].ToString();
                }
                if ((row["PZHZ"] != null) && (row["PZHZ"].ToString() != ""))
                {
                    model.pzhz = row["PZHZ"].ToString();
                }
            }
            // The model is returned even when cells were skipped, so a missing value shows up as a
            // default, not as an exception.
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // This select list must keep naming every column that DataRowToModel reads; dropping
            // one makes the mapping throw at that name.
            builder.Append("select BXH,LC,BDZNSRSBH,BDZNSRMC,BDZDJZCLX,BDZDZ,PZZL,PZZG,PZHM,KJRQ,TFRQ,SSHY,ZSXM,ZSPM,ZSZM,SQQ,SQZ,YSKM,YSFPBL,SKGK,KSSL,JSJE,XSSR,SL,YJSE,KJSE,SJSE,HZJKSPZZL,HZJKSPZZG,HZJKSHM,ZGSWJGDM,DJXH,PZHQ,PZHZ ");
            builder.Append(" FROM TS_WTDZMX_29902003 ");
            if (strWhere.Trim() != "")
            {
                // strWhere is added verbatim after " where ", so it must be a whole SQL condition;
                // whitespace-only input returns every row, and null throws at Trim.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert without running it, returning the SQL text as the key and the
        /// SqlParameter array typed as object as the value.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_WTDZMX_29902003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_WTDZMX_29902003(");
            builder.Append("BXH,LC,BDZNSRSBH,BDZNSRMC,BDZDJZCLX,BDZDZ,PZZL,PZZG,PZHM,KJRQ,TFRQ,SSHY,ZSXM,ZSPM,ZSZM,SQQ,SQZ,YSKM,YSFPBL,SKGK,KSSL,JSJE,XSSR,SL,YJSE,KJSE,SJSE,HZJKSPZZL,HZJKSPZZG,HZJKSHM,ZGSWJGDM,DJXH,PZHQ,PZHZ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BDZNSRSBH,@BDZNSRMC,@BDZDJZCLX,@BDZDZ,@PZZL,@PZZG,@PZHM,@KJRQ,@TFRQ,@SSHY,@ZSXM,@ZSPM,@ZSZM,@SQQ,@SQZ,@YSKM,@YSFPBL,@SKGK,@KSSL,@JSJE,@XSSR,@SL,@YJSE,@KJSE,@SJSE,@HZJKSPZZL,@HZJKSPZZG,@HZJKSHM,@ZGSWJGDM,@DJXH,@PZHQ,@PZHZ)");
            // Array order must match both the column list and the placeholder list, because the
            // assignments below set values by index from 0 to 33.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDZNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@BDZNSRMC", SqlDbType.VarChar, 500), new SqlParameter("@BDZDJZCLX", SqlDbType.VarChar, 500), new SqlParameter("@BDZDZ", SqlDbType.VarChar, 500), new SqlParameter("@PZZL", SqlDbType.VarChar, 500), new SqlParameter("@PZZG", SqlDbType.VarChar, 500), new SqlParameter("@PZHM", SqlDbType.VarChar, 500), new SqlParameter("@KJRQ", SqlDbType.VarChar, 500), new SqlParameter("@TFRQ", SqlDbType.VarChar, 500), new SqlParameter("@SSHY", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@SQQ", SqlDbType.VarChar, 500), new SqlParameter("@SQZ", SqlDbType.VarChar, 500), new SqlParameter("@YSKM", SqlDbType.VarChar, 500), new SqlParameter("@YSFPBL", SqlDbType.VarChar, 500), new SqlParameter("@SKGK", SqlDbType.VarChar, 500), new SqlParameter("@KSSL", SqlDbType.Decimal, 9), new SqlParameter("@JSJE", SqlDbType.Decimal, 9), new SqlParameter("@XSSR", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@KJSE", SqlDbType.Decimal, 9), new SqlParameter("@SJSE", SqlDbType.Decimal, 9), new SqlParameter("@HZJKSPZZL", SqlDbType.VarChar, 500), new SqlParameter("@HZJKSPZZG", SqlDbType.VarChar, 500), new SqlParameter("@HZJKSHM", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWJGDM", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@PZHQ", SqlDbType.VarChar, 500), new SqlParameter("@PZHZ", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.bdznsrsbh;
            parameters[3].Value = model.bdznsrmc;
            parameters[4].Value = model.bdzdjzclx;
            parameters[5].Value = model.bdzdz;
            parameters[6].Value = model.pzzl;
            parameters[7].Value = model.pzzg;
            parameters[8].Value = model.pzhm;
            parameters[9].Value = model.kjrq;
            parameters[10].Value = model.tfrq;
            parameters[11].Value = model.sshy;
            parameters[12].Value = model.zsxm;
            parameters[13].Value = model.zspm;
            parameters[14].Value = model.zszm;
            parameters[15].Value = model.sqq;
            parameters[16].Value = model.sqz;
            parameters[17].Value = model.yskm;
            parameters[18].Value = model.ysfpbl;
            parameters[19].Value = model.skgk;
            // Index 20 starts the run of seven decimal parameters, which ends at index 26 with
            // sjse, and the text parameters pick up again at index 27.
            parameters[20].Value = model.kssl;
            parameters[21].Value = model.jsje;
            parameters[22].Value = model.xssr;
            parameters[23].Value = model.sl;
            parameters[24].Value = model.yjse;
            parameters[25].Value = model.kjse;
            parameters[26].Value = model.sjse;
            parameters[27].Value = model.hzjkspzzl;
            parameters[28].Value = model.hzjkspzzg;
            parameters[29].Value = model.hzjkshm;
            parameters[30].Value = model.zgswjgdm;
            parameters[31].Value = model.djxh;
            parameters[32].Value = model.pzhq;
            // The last index is 33, so adding a column means extending the column list, the
            // placeholders, this array and these assignments together.
            parameters[33].Value = model.pzhz;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes only the row that matches both BXH and LC, and reports true only when ExecuteSql
        /// returns a count above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_WTDZMX_29902003 ");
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
        /// Returns null when no row matches, so callers must check for null before they use the
        /// model.
        /// </summary>
        public Model.TS_WTDZMX_29902003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDZNSRSBH,BDZNSRMC,BDZDJZCLX,BDZDZ,PZZL,PZZG,PZHM,KJRQ,TFRQ,SSHY,ZSXM,ZSPM,ZSZM,SQQ,SQZ,YSKM,YSFPBL,SKGK,KSSL,JSJE,XSSR,SL,YJSE,KJSE,SJSE,HZJKSPZZL,HZJKSPZZG,HZJKSHM,ZGSWJGDM,DJXH,PZHQ,PZHZ from TS_WTDZMX_29902003 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // Only the first table of the DataSet is read, since the query selects from one table.
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                // If more than one row shared the same BXH and LC, only the first one returned
                // would be mapped.
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces every row of inBXH with the models in lst; each insert uses the model's own
        /// BXH, which this method never overwrites with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_WTDZMX_29902003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_WTDZMX_29902003 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty lst queues only the delete, which clears the BXH, and a null lst throws
            // here before any SQL is sent.
            foreach (Model.TS_WTDZMX_29902003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // ExecuteSqlTran gets the delete and inserts in list order and returns nothing, so a
            // failure reaches the caller only as an exception from that helper.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
