/*
 * Reads and writes rows of TS_WTDZSK_MXBGB through DbHelperSQL, and DataRowToModel turns each
 * DataRow into a Model.TS_WTDZSK_MXBGB across the 29 columns the queries select. GetModel loads
 * one row by BXH and LC. GetList returns a raw DataSet for a condition the caller writes, and
 * Delete removes every row of a BXH. DeleteAddTran swaps out all rows of one BXH: it queues a
 * delete followed by one GetAddSql insert per model and passes the ordered list to
 * DbHelperSQL.ExecuteSqlTran at once. Numeric and date columns are parsed only when non-empty,
 * while text columns are copied without that check.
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
    /// 数据访问类:TS_WTDZSK_MXBGB
    /// </summary>
    public class TS_WTDZSK_MXBGB
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// integer as is; nothing is reserved by this call.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_WTDZSK_MXBGB");
        }
        /// <summary>
        /// Reads all 29 selected columns by name, so a row missing any of them throws
        /// ArgumentException. Two styles apply: parsed columns keep the model default when their
        /// text is empty, and text columns are always assigned.
        /// </summary>
        public Model.TS_WTDZSK_MXBGB DataRowToModel(DataRow row)
        {
            Model.TS_WTDZSK_MXBGB model = new Model.TS_WTDZSK_MXBGB();
            // A null row yields an empty new model, not null.
            if (row != null)
            {
                // Text columns are assigned straight from ToString(). A NULL is DBNull.Value,
                // whose text is "", so the property receives "" instead of keeping its default. A
                // later insert through GetAddSql then writes "" back, not NULL.
                model.BDZCBMC = row["BDZCBMC"].ToString();
                model.BDZCBSBH = row["BDZCBSBH"].ToString();
                model.BDZNSRMC = row["BDZNSRMC"].ToString();
                model.BDZNSRSBH = row["BDZNSRSBH"].ToString();
                // Example: a BXH of 3 gives "3" and int.Parse sets 3; a NULL BXH gives "", so the
                // assignment is skipped.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    model.DWSE = decimal.Parse(row["DWSE"].ToString());
                }
                if ((row["DZHS"] != null) && (row["DZHS"].ToString() != ""))
                {
                    model.DZHS = decimal.Parse(row["DZHS"].ToString());
                }
                model.Flag1 = row["Flag1"].ToString();
                model.Flag2 = row["Flag2"].ToString();
                model.Flag3 = row["Flag3"].ToString();
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.JMSE = decimal.Parse(row["JMSE"].ToString());
                }
                model.JMSXMC = row["JMSXMC"].ToString();
                model.JMXZDM = row["JMXZDM"].ToString();
                // JSYJ is kept as text in this model, so whatever is stored passes through
                // unparsed.
                model.JSYJ = row["JSYJ"].ToString();
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // DateTime.Parse uses the current culture, and non-empty text it cannot read
                // throws FormatException, which ends the whole conversion.
                if ((row["SKSSQQ"] != null) && (row["SKSSQQ"].ToString() != ""))
                {
                    model.SKSSQQ = DateTime.Parse(row["SKSSQQ"].ToString());
                }
                if ((row["SKSSQZ"] != null) && (row["SKSSQZ"].ToString() != ""))
                {
                    model.SKSSQZ = DateTime.Parse(row["SKSSQZ"].ToString());
                }
                // decimal.Parse also follows the current culture: a stored 0.06 reads as "0.06"
                // and parses to 0.06 where the decimal separator is a point.
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                model.SSHY = row["SSHY"].ToString();
                model.SYBH = row["SYBH"].ToString();
                model.SYBZ = row["SYBZ"].ToString();
                model.SYZL = row["SYZL"].ToString();
                if ((row["YDZSE"] != null) && (row["YDZSE"].ToString() != ""))
                {
                    model.YDZSE = decimal.Parse(row["YDZSE"].ToString());
                }
                if ((row["YJDZSE"] != null) && (row["YJDZSE"].ToString() != ""))
                {
                    model.YJDZSE = decimal.Parse(row["YJDZSE"].ToString());
                }
                if ((row["YJSK"] != null) && (row["YJSK"].ToString() != ""))
                {
                    model.YJSK = decimal.Parse(row["YJSK"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
                model.ZSPM = row["ZSPM"].ToString();
                model.ZSXM = row["ZSXM"].ToString();
                model.ZSZM = row["ZSZM"].ToString();
            }
            return model;
        }

        /// <summary>
        /// Returns the untyped DataSet from DbHelperSQL.Query; the caller converts rows with
        /// DataRowToModel if it wants models.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDZCBMC,BDZCBSBH,BDZNSRMC,BDZNSRSBH,BXH,DWSE,DZHS,Flag1,Flag2,Flag3,JMSE,JMSXMC,JMXZDM,JSYJ,LC,SKSSQQ,SKSSQZ,SL,SSHY,SYBH,SYBZ,SYZL,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM,ZSZM ");
            builder.Append(" FROM TS_WTDZSK_MXBGB ");
            // strWhere is pasted after " where " as raw SQL, so it must be a full condition. A
            // blank string selects every row, and null throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text paired with its SqlParameter array boxed as object, ready for
        /// DbHelperSQL.ExecuteSqlTran; it runs nothing itself.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_WTDZSK_MXBGB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_WTDZSK_MXBGB(");
            builder.Append("BDZCBMC,BDZCBSBH,BDZNSRMC,BDZNSRSBH,BXH,DWSE,DZHS,Flag1,Flag2,Flag3,JMSE,JMSXMC,JMXZDM,JSYJ,LC,SKSSQQ,SKSSQZ,SL,SSHY,SYBH,SYBZ,SYZL,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM,ZSZM)");
            builder.Append(" values (");
            builder.Append("@BDZCBMC,@BDZCBSBH,@BDZNSRMC,@BDZNSRSBH,@BXH,@DWSE,@DZHS,@Flag1,@Flag2,@Flag3,@JMSE,@JMSXMC,@JMXZDM,@JSYJ,@LC,@SKSSQQ,@SKSSQZ,@SL,@SSHY,@SYBH,@SYBZ,@SYZL,@YDZSE,@YJDZSE,@YJSK,@YNSE,@ZSPM,@ZSXM,@ZSZM)");
            // Parameters are filled by index, so this order must line up with the assignments
            // below: index 4 is @BXH, 13 is @JSYJ, sent as VarChar because JSYJ is text here, and
            // 14 is @LC. A new column has to be added to the column list, the placeholders, this
            // array and the assignments in the same place.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDZCBMC", SqlDbType.VarChar, 500), new SqlParameter("@BDZCBSBH", SqlDbType.VarChar, 500), new SqlParameter("@BDZNSRMC", SqlDbType.VarChar, 500), new SqlParameter("@BDZNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@DZHS", SqlDbType.Decimal, 9), new SqlParameter("@Flag1", SqlDbType.VarChar, 500), new SqlParameter("@Flag2", SqlDbType.VarChar, 500), new SqlParameter("@Flag3", SqlDbType.VarChar, 500), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSXMC", SqlDbType.VarChar, 500), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 500), new SqlParameter("@JSYJ", SqlDbType.VarChar, 500), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SKSSQQ", SqlDbType.DateTime, 8), new SqlParameter("@SKSSQZ", SqlDbType.DateTime, 8), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SSHY", SqlDbType.VarChar, 500), new SqlParameter("@SYBH", SqlDbType.VarChar, 500), new SqlParameter("@SYBZ", SqlDbType.VarChar, 500), new SqlParameter("@SYZL", SqlDbType.VarChar, 500), new SqlParameter("@YDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YJDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSK", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500) };
            // A property that is C# null is not sent by SqlClient, and the insert then fails with
            // a missing-parameter error. A model from DataRowToModel has every text property set;
            // one built elsewhere needs them set before it is inserted.
            parameters[0].Value = model.BDZCBMC;
            parameters[1].Value = model.BDZCBSBH;
            parameters[2].Value = model.BDZNSRMC;
            parameters[3].Value = model.BDZNSRSBH;
            parameters[4].Value = model.BXH;
            parameters[5].Value = model.DWSE;
            parameters[6].Value = model.DZHS;
            parameters[7].Value = model.Flag1;
            parameters[8].Value = model.Flag2;
            parameters[9].Value = model.Flag3;
            parameters[10].Value = model.JMSE;
            parameters[11].Value = model.JMSXMC;
            parameters[12].Value = model.JMXZDM;
            parameters[13].Value = model.JSYJ;
            parameters[14].Value = model.LC;
            parameters[15].Value = model.SKSSQQ;
            parameters[16].Value = model.SKSSQZ;
            parameters[17].Value = model.SL;
            parameters[18].Value = model.SSHY;
            parameters[19].Value = model.SYBH;
            parameters[20].Value = model.SYBZ;
            parameters[21].Value = model.SYZL;
            parameters[22].Value = model.YDZSE;
            parameters[23].Value = model.YJDZSE;
            parameters[24].Value = model.YJSK;
            parameters[25].Value = model.YNSE;
            parameters[26].Value = model.ZSPM;
            parameters[27].Value = model.ZSXM;
            parameters[28].Value = model.ZSZM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes all rows of this BXH regardless of LC, although GetModel addresses rows by both
        /// keys.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_WTDZSK_MXBGB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Gives true only when DbHelperSQL.ExecuteSql reports a count above zero; no matching
            // rows gives false.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fetches one row by BXH and LC through typed parameters and converts it; returns null
        /// when nothing matches.
        /// </summary>
        public Model.TS_WTDZSK_MXBGB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDZCBMC,BDZCBSBH,BDZNSRMC,BDZNSRSBH,BXH,DWSE,DZHS,Flag1,Flag2,Flag3,JMSE,JMSXMC,JMXZDM,JSYJ,LC,SKSSQQ,SKSSQZ,SL,SSHY,SYBH,SYBZ,SYZL,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM,ZSZM from TS_WTDZSK_MXBGB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first returned row is used. With duplicate key pairs, which row that is
            // depends on the server, since there is no ORDER BY.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the rows of inBXH with those in lst. The delete is queued first, so when the
        /// list runs in order it removes old rows before the inserts add new ones. Example: inBXH 4
        /// with three models builds four commands: the delete for 4, then three inserts. An empty
        /// lst leaves just the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_WTDZSK_MXBGB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_WTDZSK_MXBGB ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Models keep their own BXH. None is compared with inBXH, so a mismatched model is
            // inserted under its own number and is outside the delete.
            foreach (Model.TS_WTDZSK_MXBGB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The whole list, delete first, is passed to DbHelperSQL.ExecuteSqlTran in one call,
            // and this method reports no result.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
