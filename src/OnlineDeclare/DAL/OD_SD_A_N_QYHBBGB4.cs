/*
 * Reads and writes rows of the OD_SD_A_N_QYHBBGB4 table through DbHelperSQL and maps them to the
 * Model class of the same name, whose data columns are all decimals except one integer. GetModel
 * picks one row by BXH and LC together and maps it with DataRowToModel, while GetList returns raw
 * rows for any filter. Writes replace a whole BXH group at once: DeleteAddTran queues the command
 * from GetDeleteSql, then one GetAddSql insert per model, and passes the list to
 * DbHelperSQL.ExecuteSqlTran. Every method rebuilds its SQL text and parameter array on each call,
 * so nothing is shared between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Holds no fields, so an instance can be created per call or shared without one call affecting
    /// another.
    /// </summary>
    public class OD_SD_A_N_QYHBBGB4
    {
        /// <summary>
        /// Removes every row whose BXH matches, whatever its LC. It returns true when
        /// DbHelperSQL.ExecuteSql reports at least one affected row, so a BXH with no rows gives
        /// false rather than an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYHBBGB4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up a single row by the BXH and LC pair and maps it with DataRowToModel. If more
        /// than one row matches, only the first is used. If none matches, the method returns null,
        /// so callers must check before reading properties; for example, GetModel(12, 3) with no
        /// row at BXH 12 and LC 3 returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB4 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BHBQYFZDYJSJC,BHBQYJZCGYJZ,BHBQYSQSWMBDKSE,BHBQYYGXMSDYHDJSNX,BHBQYYGXMSDYHDKSNX,BHBQYYGXMSDYHDSYNX,BHBQYZCDYJSJC,FGQZFDYDZCZRSDHSS,FGQZFEGYJZ,FGQZFEYJSJC,FQQRDSR,GQZFEGYJZ,GQZFEYJSJC,GQZFEZJYZFZEDBL,HBJYDZFZE,HBQYJSBHBQYFZDJSJC,HBQYJSBHBQYZCDJSJC,JZHBYWFSGZLL,KYHBQYMBDBHBQYKSDXE,SFWTYKZXQBXYZFDJDHB,WQRDZCSS from OD_SD_A_N_QYHBBGB4 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the DataSet is read, since the query holds a single select.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the whole BXH group in one call to DbHelperSQL.ExecuteSqlTran: the delete for
        /// inBXH is queued first, then each model's insert in list order. The order matters,
        /// because a delete placed after the inserts would also remove the rows just added. An
        /// empty list queues only the delete and so clears the group. A null list throws in the
        /// foreach, before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB4> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            // Each insert uses the BXH stored in its model, not inBXH. A model carrying another
            // BXH is inserted under that value, and the rows already stored under it are left in
            // place.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB4 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns every column of the table as a raw DataSet instead of models. strWhere is
        /// appended as it stands after the word where, so it must be complete condition text. An
        /// empty or all-space string returns the whole table, and a null string throws in Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BHBQYFZDYJSJC,BHBQYJZCGYJZ,BHBQYSQSWMBDKSE,BHBQYYGXMSDYHDJSNX,BHBQYYGXMSDYHDKSNX,BHBQYYGXMSDYHDSYNX,BHBQYZCDYJSJC,FGQZFDYDZCZRSDHSS,FGQZFEGYJZ,FGQZFEYJSJC,FQQRDSR,GQZFEGYJZ,GQZFEYJSJC,GQZFEZJYZFZEDBL,HBJYDZFZE,HBQYJSBHBQYFZDJSJC,HBQYJSBHBQYZCDJSJC,JZHBYWFSGZLL,KYHBQYMBDBHBQYKSDXE,SFWTYKZXQBXYZFDJDHB,WQRDZCSS ");
            strSql.Append(" FROM OD_SD_A_N_QYHBBGB4 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies the row into a new model column by column; a null row yields a model left as its
        /// constructor set it. Each value is turned into text with ToString and read back with
        /// int.Parse or decimal.Parse, both of which use the current culture. Text that does not
        /// parse throws FormatException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB4 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB4 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB4();
            if (row != null)
            {
                // A database NULL arrives as DBNull, which is not null but whose ToString gives an
                // empty string. The empty-string test is therefore what skips missing values and
                // leaves the property unchanged: a BXH cell of 12 parses to 12, while a DBNull
                // cell leaves BXH as constructed.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BHBQYFZDYJSJC"] != null) && (row["BHBQYFZDYJSJC"].ToString() != ""))
                {
                    model.BHBQYFZDYJSJC = decimal.Parse(row["BHBQYFZDYJSJC"].ToString());
                }
                if ((row["BHBQYJZCGYJZ"] != null) && (row["BHBQYJZCGYJZ"].ToString() != ""))
                {
                    model.BHBQYJZCGYJZ = decimal.Parse(row["BHBQYJZCGYJZ"].ToString());
                }
                if ((row["BHBQYSQSWMBDKSE"] != null) && (row["BHBQYSQSWMBDKSE"].ToString() != ""))
                {
                    model.BHBQYSQSWMBDKSE = decimal.Parse(row["BHBQYSQSWMBDKSE"].ToString());
                }
                if ((row["BHBQYYGXMSDYHDJSNX"] != null) && (row["BHBQYYGXMSDYHDJSNX"].ToString() != ""))
                {
                    model.BHBQYYGXMSDYHDJSNX = decimal.Parse(row["BHBQYYGXMSDYHDJSNX"].ToString());
                }
                if ((row["BHBQYYGXMSDYHDKSNX"] != null) && (row["BHBQYYGXMSDYHDKSNX"].ToString() != ""))
                {
                    model.BHBQYYGXMSDYHDKSNX = decimal.Parse(row["BHBQYYGXMSDYHDKSNX"].ToString());
                }
                if ((row["BHBQYYGXMSDYHDSYNX"] != null) && (row["BHBQYYGXMSDYHDSYNX"].ToString() != ""))
                {
                    model.BHBQYYGXMSDYHDSYNX = decimal.Parse(row["BHBQYYGXMSDYHDSYNX"].ToString());
                }
                if ((row["BHBQYZCDYJSJC"] != null) && (row["BHBQYZCDYJSJC"].ToString() != ""))
                {
                    model.BHBQYZCDYJSJC = decimal.Parse(row["BHBQYZCDYJSJC"].ToString());
                }
                if ((row["FGQZFDYDZCZRSDHSS"] != null) && (row["FGQZFDYDZCZRSDHSS"].ToString() != ""))
                {
                    model.FGQZFDYDZCZRSDHSS = decimal.Parse(row["FGQZFDYDZCZRSDHSS"].ToString());
                }
                if ((row["FGQZFEGYJZ"] != null) && (row["FGQZFEGYJZ"].ToString() != ""))
                {
                    model.FGQZFEGYJZ = decimal.Parse(row["FGQZFEGYJZ"].ToString());
                }
                if ((row["FGQZFEYJSJC"] != null) && (row["FGQZFEYJSJC"].ToString() != ""))
                {
                    model.FGQZFEYJSJC = decimal.Parse(row["FGQZFEYJSJC"].ToString());
                }
                if ((row["FQQRDSR"] != null) && (row["FQQRDSR"].ToString() != ""))
                {
                    model.FQQRDSR = decimal.Parse(row["FQQRDSR"].ToString());
                }
                if ((row["GQZFEGYJZ"] != null) && (row["GQZFEGYJZ"].ToString() != ""))
                {
                    model.GQZFEGYJZ = decimal.Parse(row["GQZFEGYJZ"].ToString());
                }
                if ((row["GQZFEYJSJC"] != null) && (row["GQZFEYJSJC"].ToString() != ""))
                {
                    model.GQZFEYJSJC = decimal.Parse(row["GQZFEYJSJC"].ToString());
                }
                if ((row["GQZFEZJYZFZEDBL"] != null) && (row["GQZFEZJYZFZEDBL"].ToString() != ""))
                {
                    model.GQZFEZJYZFZEDBL = decimal.Parse(row["GQZFEZJYZFZEDBL"].ToString());
                }
                if ((row["HBJYDZFZE"] != null) && (row["HBJYDZFZE"].ToString() != ""))
                {
                    model.HBJYDZFZE = decimal.Parse(row["HBJYDZFZE"].ToString());
                }
                if ((row["HBQYJSBHBQYFZDJSJC"] != null) && (row["HBQYJSBHBQYFZDJSJC"].ToString() != ""))
                {
                    model.HBQYJSBHBQYFZDJSJC = decimal.Parse(row["HBQYJSBHBQYFZDJSJC"].ToString());
                }
                if ((row["HBQYJSBHBQYZCDJSJC"] != null) && (row["HBQYJSBHBQYZCDJSJC"].ToString() != ""))
                {
                    model.HBQYJSBHBQYZCDJSJC = decimal.Parse(row["HBQYJSBHBQYZCDJSJC"].ToString());
                }
                if ((row["JZHBYWFSGZLL"] != null) && (row["JZHBYWFSGZLL"].ToString() != ""))
                {
                    model.JZHBYWFSGZLL = decimal.Parse(row["JZHBYWFSGZLL"].ToString());
                }
                if ((row["KYHBQYMBDBHBQYKSDXE"] != null) && (row["KYHBQYMBDBHBQYKSDXE"].ToString() != ""))
                {
                    model.KYHBQYMBDBHBQYKSDXE = decimal.Parse(row["KYHBQYMBDBHBQYKSDXE"].ToString());
                }
                // This is the only data column read as an integer; every other data column here is
                // parsed as decimal. This matches the Int and Decimal parameter types that
                // GetAddSql uses.
                if ((row["SFWTYKZXQBXYZFDJDHB"] != null) && (row["SFWTYKZXQBXYZFDJDHB"].ToString() != ""))
                {
                    model.SFWTYKZXQBXYZFDJDHB = int.Parse(row["SFWTYKZXQBXYZFDJDHB"].ToString());
                }
                if ((row["WQRDZCSS"] != null) && (row["WQRDZCSS"].ToString() != ""))
                {
                    model.WQRDZCSS = decimal.Parse(row["WQRDZCSS"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but returns it unexecuted, as SQL text paired with the
        /// SqlParameter array boxed as object, so that DeleteAddTran can batch it with the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYHBBGB4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns an unexecuted insert for one model as SQL text paired with its parameter array.
        /// The column list, the placeholder list and the array must keep the same order and length,
        /// because values are set by array index. Adding a column means changing all three and the
        /// matching index assignments below.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB4 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_QYHBBGB4(");
            strSql.Append("BXH,LC,BHBQYFZDYJSJC,BHBQYJZCGYJZ,BHBQYSQSWMBDKSE,BHBQYYGXMSDYHDJSNX,BHBQYYGXMSDYHDKSNX,BHBQYYGXMSDYHDSYNX,BHBQYZCDYJSJC,FGQZFDYDZCZRSDHSS,FGQZFEGYJZ,FGQZFEYJSJC,FQQRDSR,GQZFEGYJZ,GQZFEYJSJC,GQZFEZJYZFZEDBL,HBJYDZFZE,HBQYJSBHBQYFZDJSJC,HBQYJSBHBQYZCDJSJC,JZHBYWFSGZLL,KYHBQYMBDBHBQYKSDXE,SFWTYKZXQBXYZFDJDHB,WQRDZCSS)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BHBQYFZDYJSJC,@BHBQYJZCGYJZ,@BHBQYSQSWMBDKSE,@BHBQYYGXMSDYHDJSNX,@BHBQYYGXMSDYHDKSNX,@BHBQYYGXMSDYHDSYNX,@BHBQYZCDYJSJC,@FGQZFDYDZCZRSDHSS,@FGQZFEGYJZ,@FGQZFEYJSJC,@FQQRDSR,@GQZFEGYJZ,@GQZFEYJSJC,@GQZFEZJYZFZEDBL,@HBJYDZFZE,@HBQYJSBHBQYFZDJSJC,@HBQYJSBHBQYZCDJSJC,@JZHBYWFSGZLL,@KYHBQYMBDBHBQYKSDXE,@SFWTYKZXQBXYZFDJDHB,@WQRDZCSS)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BHBQYFZDYJSJC", SqlDbType.Decimal, 9), new SqlParameter("@BHBQYJZCGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@BHBQYSQSWMBDKSE", SqlDbType.Decimal, 9), new SqlParameter("@BHBQYYGXMSDYHDJSNX", SqlDbType.Decimal, 9), new SqlParameter("@BHBQYYGXMSDYHDKSNX", SqlDbType.Decimal, 9), new SqlParameter("@BHBQYYGXMSDYHDSYNX", SqlDbType.Decimal, 9), new SqlParameter("@BHBQYZCDYJSJC", SqlDbType.Decimal, 9), new SqlParameter("@FGQZFDYDZCZRSDHSS", SqlDbType.Decimal, 9), new SqlParameter("@FGQZFEGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@FGQZFEYJSJC", SqlDbType.Decimal, 9), new SqlParameter("@FQQRDSR", SqlDbType.Decimal, 9), new SqlParameter("@GQZFEGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@GQZFEYJSJC", SqlDbType.Decimal, 9), new SqlParameter("@GQZFEZJYZFZEDBL", SqlDbType.Decimal, 9), new SqlParameter("@HBJYDZFZE", SqlDbType.Decimal, 9), new SqlParameter("@HBQYJSBHBQYFZDJSJC", SqlDbType.Decimal, 9), new SqlParameter("@HBQYJSBHBQYZCDJSJC", SqlDbType.Decimal, 9), new SqlParameter("@JZHBYWFSGZLL", SqlDbType.Decimal, 9), new SqlParameter("@KYHBQYMBDBHBQYKSDXE", SqlDbType.Decimal, 9), new SqlParameter("@SFWTYKZXQBXYZFDJDHB", SqlDbType.Int, 4), new SqlParameter("@WQRDZCSS", SqlDbType.Decimal, 9) };
            // Indexes 0 to 22 follow the order of the parameter array above. Index 21 is the only
            // int among the data values, and every index after 1 apart from it is a decimal.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BHBQYFZDYJSJC;
            parameters[3].Value = model.BHBQYJZCGYJZ;
            parameters[4].Value = model.BHBQYSQSWMBDKSE;
            parameters[5].Value = model.BHBQYYGXMSDYHDJSNX;
            parameters[6].Value = model.BHBQYYGXMSDYHDKSNX;
            parameters[7].Value = model.BHBQYYGXMSDYHDSYNX;
            parameters[8].Value = model.BHBQYZCDYJSJC;
            parameters[9].Value = model.FGQZFDYDZCZRSDHSS;
            parameters[10].Value = model.FGQZFEGYJZ;
            parameters[11].Value = model.FGQZFEYJSJC;
            parameters[12].Value = model.FQQRDSR;
            parameters[13].Value = model.GQZFEGYJZ;
            parameters[14].Value = model.GQZFEYJSJC;
            parameters[15].Value = model.GQZFEZJYZFZEDBL;
            parameters[16].Value = model.HBJYDZFZE;
            parameters[17].Value = model.HBQYJSBHBQYFZDJSJC;
            parameters[18].Value = model.HBQYJSBHBQYZCDJSJC;
            parameters[19].Value = model.JZHBYWFSGZLL;
            parameters[20].Value = model.KYHBQYMBDBHBQYKSDXE;
            parameters[21].Value = model.SFWTYKZXQBXYZFDJDHB;
            parameters[22].Value = model.WQRDZCSS;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
