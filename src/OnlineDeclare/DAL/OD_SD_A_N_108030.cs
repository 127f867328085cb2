/*
 * Reads and writes rows of the OD_SD_A_N_108030 table, whose rows are keyed by BXH together with
 * LC and carry decimal amounts plus the GJDQ text column. Reads build parameterised SELECTs, pass
 * them to DbHelperSQL.Query and turn rows of the first DataTable into model objects through
 * DataRowToModel. Writes either run at once (Delete) or come back as SQL-plus-parameters pairs
 * from GetDeleteSql and GetAddSql, which DeleteAddTran chains so that the rows for a BXH are
 * replaced: the delete is queued first, then one insert per model. No state is kept between calls.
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
    /// Each method builds its own StringBuilder and SqlParameter array, so an instance carries no
    /// data from one call to the next.
    /// </summary>
    public class OD_SD_A_N_108030
    {
        /// <summary>
        /// Removes every row whose BXH matches, whatever its LC, and returns true when
        /// DbHelperSQL.ExecuteSql reports a count above zero; a BXH with no rows gives false rather
        /// than an error.
        /// </summary>
        public bool Delete(Int32 BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_108030 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up one row by the BXH and LC pair, which is narrower than the BXH-only condition
        /// the deletes use.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108030 GetModel(Int32 BXH, Int32 LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BER,BSAN,BSI,BWU,BXJ,BYI,GJDQ,JBN,JER,JSAN,JSI,JXJ,JYI,QER,QSAN,QSI,QWU,QXJ,QYI from OD_SD_A_N_108030 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // No match returns null, so callers must check the result; if several rows share the
            // pair, only the first one returned is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces all rows for inBXH with the rows in lst. With inBXH 7 and three models the list
        /// holds four commands: the delete for BXH 7, then three inserts. Each insert takes BXH
        /// from its own model, not from inBXH, so the models must already carry that BXH for the
        /// new rows to land under it. An empty lst leaves only the delete; a null lst throws in the
        /// loop before anything reaches the database.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108030> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108030 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // Nothing is sent until this call, and the commands go over in the order they were
            // added, so the delete always precedes the inserts.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns every column for rows matching strWhere, a raw SQL condition appended after
        /// WHERE; a blank or whitespace-only string returns the whole table, and a null one throws
        /// on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BER,BSAN,BSI,BWU,BXJ,BYI,GJDQ,JBN,JER,JSAN,JSI,JXJ,JYI,QER,QSAN,QSI,QWU,QXJ,QYI ");
            strSql.Append(" FROM OD_SD_A_N_108030 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies one DataRow into a new model. A null row gives a model with every property at its
        /// default rather than null. Columns are read by name, so the row must come from a query
        /// selecting all of them, as GetModel and GetList do; a missing column makes the indexer
        /// throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108030 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108030 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108030();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, which is not null but prints as an
                // empty string, so the second test is the one that skips it: a NULL BXH leaves
                // model.BXH at its default instead of reaching int.Parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BER"] != null) && (row["BER"].ToString() != ""))
                {
                    model.BER = decimal.Parse(row["BER"].ToString());
                }
                if ((row["BSAN"] != null) && (row["BSAN"].ToString() != ""))
                {
                    model.BSAN = decimal.Parse(row["BSAN"].ToString());
                }
                if ((row["BSI"] != null) && (row["BSI"].ToString() != ""))
                {
                    model.BSI = decimal.Parse(row["BSI"].ToString());
                }
                if ((row["BWU"] != null) && (row["BWU"].ToString() != ""))
                {
                    model.BWU = decimal.Parse(row["BWU"].ToString());
                }
                if ((row["BXJ"] != null) && (row["BXJ"].ToString() != ""))
                {
                    model.BXJ = decimal.Parse(row["BXJ"].ToString());
                }
                if ((row["BYI"] != null) && (row["BYI"].ToString() != ""))
                {
                    model.BYI = decimal.Parse(row["BYI"].ToString());
                }
                // GJDQ is text, so only the null test applies, and a database NULL becomes an
                // empty string instead of leaving the property unset.
                if (row["GJDQ"] != null)
                {
                    model.GJDQ = row["GJDQ"].ToString();
                }
                if ((row["JBN"] != null) && (row["JBN"].ToString() != ""))
                {
                    model.JBN = decimal.Parse(row["JBN"].ToString());
                }
                if ((row["JER"] != null) && (row["JER"].ToString() != ""))
                {
                    model.JER = decimal.Parse(row["JER"].ToString());
                }
                if ((row["JSAN"] != null) && (row["JSAN"].ToString() != ""))
                {
                    model.JSAN = decimal.Parse(row["JSAN"].ToString());
                }
                if ((row["JSI"] != null) && (row["JSI"].ToString() != ""))
                {
                    model.JSI = decimal.Parse(row["JSI"].ToString());
                }
                if ((row["JXJ"] != null) && (row["JXJ"].ToString() != ""))
                {
                    model.JXJ = decimal.Parse(row["JXJ"].ToString());
                }
                if ((row["JYI"] != null) && (row["JYI"].ToString() != ""))
                {
                    model.JYI = decimal.Parse(row["JYI"].ToString());
                }
                if ((row["QER"] != null) && (row["QER"].ToString() != ""))
                {
                    model.QER = decimal.Parse(row["QER"].ToString());
                }
                if ((row["QSAN"] != null) && (row["QSAN"].ToString() != ""))
                {
                    model.QSAN = decimal.Parse(row["QSAN"].ToString());
                }
                if ((row["QSI"] != null) && (row["QSI"].ToString() != ""))
                {
                    model.QSI = decimal.Parse(row["QSI"].ToString());
                }
                if ((row["QWU"] != null) && (row["QWU"].ToString() != ""))
                {
                    model.QWU = decimal.Parse(row["QWU"].ToString());
                }
                if ((row["QXJ"] != null) && (row["QXJ"].ToString() != ""))
                {
                    model.QXJ = decimal.Parse(row["QXJ"].ToString());
                }
                if ((row["QYI"] != null) && (row["QYI"].ToString() != ""))
                {
                    model.QYI = decimal.Parse(row["QYI"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, without running, the same delete as Delete. The key is the SQL text and the
        /// value is the SqlParameter array boxed as object, the pair shape DeleteAddTran collects
        /// for DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_108030 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, without running, an insert of all 21 columns from model. The column list, the
        /// placeholder list and the parameter array follow the same order, because the values below
        /// are set by array index.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108030 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_108030(");
            strSql.Append("BXH,LC,BER,BSAN,BSI,BWU,BXJ,BYI,GJDQ,JBN,JER,JSAN,JSI,JXJ,JYI,QER,QSAN,QSI,QWU,QXJ,QYI)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BER,@BSAN,@BSI,@BWU,@BXJ,@BYI,@GJDQ,@JBN,@JER,@JSAN,@JSI,@JXJ,@JYI,@QER,@QSAN,@QSI,@QWU,@QXJ,@QYI)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BER", SqlDbType.Decimal, 9), new SqlParameter("@BSAN", SqlDbType.Decimal, 9), new SqlParameter("@BSI", SqlDbType.Decimal, 9), new SqlParameter("@BWU", SqlDbType.Decimal, 9), new SqlParameter("@BXJ", SqlDbType.Decimal, 9), new SqlParameter("@BYI", SqlDbType.Decimal, 9), new SqlParameter("@GJDQ", SqlDbType.VarChar, 200), new SqlParameter("@JBN", SqlDbType.Decimal, 9), new SqlParameter("@JER", SqlDbType.Decimal, 9), new SqlParameter("@JSAN", SqlDbType.Decimal, 9), new SqlParameter("@JSI", SqlDbType.Decimal, 9), new SqlParameter("@JXJ", SqlDbType.Decimal, 9), new SqlParameter("@JYI", SqlDbType.Decimal, 9), new SqlParameter("@QER", SqlDbType.Decimal, 9), new SqlParameter("@QSAN", SqlDbType.Decimal, 9), new SqlParameter("@QSI", SqlDbType.Decimal, 9), new SqlParameter("@QWU", SqlDbType.Decimal, 9), new SqlParameter("@QXJ", SqlDbType.Decimal, 9), new SqlParameter("@QYI", SqlDbType.Decimal, 9) };
            // Index 0 is @BXH and index 8 is @GJDQ, the one VarChar parameter; adding a column
            // means inserting its parameter and shifting every later index.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BER;
            parameters[3].Value = model.BSAN;
            parameters[4].Value = model.BSI;
            parameters[5].Value = model.BWU;
            parameters[6].Value = model.BXJ;
            parameters[7].Value = model.BYI;
            parameters[8].Value = model.GJDQ;
            parameters[9].Value = model.JBN;
            parameters[10].Value = model.JER;
            parameters[11].Value = model.JSAN;
            parameters[12].Value = model.JSI;
            parameters[13].Value = model.JXJ;
            parameters[14].Value = model.JYI;
            parameters[15].Value = model.QER;
            parameters[16].Value = model.QSAN;
            parameters[17].Value = model.QSI;
            parameters[18].Value = model.QWU;
            parameters[19].Value = model.QXJ;
            parameters[20].Value = model.QYI;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
