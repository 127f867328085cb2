/*
 * Reads and writes rows of the TS_WTDZSK_BGB table through the shared DbHelperSQL helper, and
 * DataRowToModel turns each DataRow into a Model.TS_WTDZSK_BGB. GetModel fetches one row by the
 * pair BXH and LC. GetList returns a raw DataSet for a condition the caller writes, and Delete
 * drops every row for a BXH. DeleteAddTran replaces all rows of one BXH: it queues a delete for
 * that BXH first, then one insert per model built by the private GetAddSql, and hands the whole
 * ordered list to DbHelperSQL.ExecuteSqlTran in one call. The class holds no fields, so each call
 * stands alone.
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
    /// 数据访问类:TS_WTDZSK_BGB
    /// </summary>
    public class TS_WTDZSK_BGB
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns the
        /// integer it gives back unchanged. The value is only read here; this method does not
        /// reserve it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_WTDZSK_BGB");
        }
        /// <summary>
        /// Copies each of the 20 selected columns into a new model by name, so the row must come
        /// from a query that selects all of them; indexing a column the row lacks throws
        /// ArgumentException. A column is copied only when its text is non-empty; otherwise the
        /// property keeps whatever default the model gives it.
        /// </summary>
        public Model.TS_WTDZSK_BGB DataRowToModel(DataRow row)
        {
            Model.TS_WTDZSK_BGB model = new Model.TS_WTDZSK_BGB();
            // A null row gives back a fresh model with no column copied, not null.
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, whose ToString() is empty, so the
                // empty-text test is what skips NULL columns. Example: BXH holding 12 gives the
                // text "12", and int.Parse sets BXH to 12; a NULL BXH leaves the property
                // untouched.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BDZRSKSSQQ"] != null) && (row["BDZRSKSSQQ"].ToString() != ""))
                {
                    // DateTime.Parse reads the value's text with the current culture, so it must
                    // accept the text the DataRow produced under that same culture; non-empty text
                    // that does not parse throws FormatException.
                    model.BDZRSKSSQQ = DateTime.Parse(row["BDZRSKSSQQ"].ToString());
                }
                if ((row["BDZRSKSSQZ"] != null) && (row["BDZRSKSSQZ"].ToString() != ""))
                {
                    model.BDZRSKSSQZ = DateTime.Parse(row["BDZRSKSSQZ"].ToString());
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    // BZ stays at the model's default when the column is NULL or empty, so an
                    // empty stored string and a NULL read back the same way.
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    // decimal.Parse also uses the current culture: a stored 0.13 becomes the text
                    // "0.13" and parses back to 0.13 where the decimal separator is a point.
                    model.DWSE = decimal.Parse(row["DWSE"].ToString());
                }
                if ((row["DZHS"] != null) && (row["DZHS"].ToString() != ""))
                {
                    model.DZHS = decimal.Parse(row["DZHS"].ToString());
                }
                if ((row["DZRSKSSQQ"] != null) && (row["DZRSKSSQQ"].ToString() != ""))
                {
                    model.DZRSKSSQQ = DateTime.Parse(row["DZRSKSSQQ"].ToString());
                }
                if ((row["DZRSKSSQZ"] != null) && (row["DZRSKSSQZ"].ToString() != ""))
                {
                    model.DZRSKSSQZ = DateTime.Parse(row["DZRSKSSQZ"].ToString());
                }
                if ((row["Flag1"] != null) && (row["Flag1"].ToString() != ""))
                {
                    model.Flag1 = row["Flag1"].ToString();
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.JMSE = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["JSYJ"] != null) && (row["JSYJ"].ToString() != ""))
                {
                    model.JSYJ = decimal.Parse(row["JSYJ"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["SSHY"] != null) && (row["SSHY"].ToString() != ""))
                {
                    model.SSHY = row["SSHY"].ToString();
                }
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
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.ZSPM = row["ZSPM"].ToString();
                }
                if ((row["ZSXM"] != null) && (row["ZSXM"].ToString() != ""))
                {
                    model.ZSXM = row["ZSXM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the raw DataSet from DbHelperSQL.Query rather than models; callers can pass its
        /// rows to DataRowToModel one by one.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDZRSKSSQQ,BDZRSKSSQZ,BZ,DWSE,DZHS,DZRSKSSQQ,DZRSKSSQZ,Flag1,JMSE,JSYJ,SL,SSHY,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM ");
            builder.Append(" FROM TS_WTDZSK_BGB ");
            // strWhere is appended verbatim after " where ", so it must be a complete SQL
            // condition with no parameters. An empty or all-blank string returns every row, and a
            // null string throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert as a pair whose key is the SQL text and whose value is the
        /// SqlParameter array boxed as object, the shape DeleteAddTran collects for
        /// DbHelperSQL.ExecuteSqlTran. Nothing is executed here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_WTDZSK_BGB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_WTDZSK_BGB(");
            builder.Append("BXH,LC,BDZRSKSSQQ,BDZRSKSSQZ,BZ,DWSE,DZHS,DZRSKSSQQ,DZRSKSSQZ,Flag1,JMSE,JSYJ,SL,SSHY,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BDZRSKSSQQ,@BDZRSKSSQZ,@BZ,@DWSE,@DZHS,@DZRSKSSQQ,@DZRSKSSQZ,@Flag1,@JMSE,@JSYJ,@SL,@SSHY,@YDZSE,@YJDZSE,@YJSK,@YNSE,@ZSPM,@ZSXM)");
            // Values are set below by array index, not by name, so this order must match the
            // assignments: index 4 is @BZ, index 9 is @Flag1, and so on. Adding a column means
            // changing the column list, the placeholder list, this array and the assignments
            // together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDZRSKSSQQ", SqlDbType.DateTime, 8), new SqlParameter("@BDZRSKSSQZ", SqlDbType.DateTime, 8), new SqlParameter("@BZ", SqlDbType.VarChar, 500), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@DZHS", SqlDbType.Decimal, 9), new SqlParameter("@DZRSKSSQQ", SqlDbType.DateTime, 8), new SqlParameter("@DZRSKSSQZ", SqlDbType.DateTime, 8), new SqlParameter("@Flag1", SqlDbType.VarChar, 500), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JSYJ", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SSHY", SqlDbType.VarChar, 500), new SqlParameter("@YDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YJDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSK", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM", SqlDbType.VarChar, 500) };
            // A Value that is C# null rather than DBNull.Value makes SqlClient leave the parameter
            // out, and SQL Server then rejects the insert. Any null property, such as a BZ left
            // unset by DataRowToModel, needs a value before this pair runs.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BDZRSKSSQQ;
            parameters[3].Value = model.BDZRSKSSQZ;
            parameters[4].Value = model.BZ;
            parameters[5].Value = model.DWSE;
            parameters[6].Value = model.DZHS;
            parameters[7].Value = model.DZRSKSSQQ;
            parameters[8].Value = model.DZRSKSSQZ;
            parameters[9].Value = model.Flag1;
            parameters[10].Value = model.JMSE;
            parameters[11].Value = model.JSYJ;
            parameters[12].Value = model.SL;
            parameters[13].Value = model.SSHY;
            parameters[14].Value = model.YDZSE;
            parameters[15].Value = model.YJDZSE;
            parameters[16].Value = model.YJSK;
            parameters[17].Value = model.YNSE;
            parameters[18].Value = model.ZSPM;
            parameters[19].Value = model.ZSXM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH, whatever its LC, whereas GetModel needs both keys.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_WTDZSK_BGB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // True when DbHelperSQL.ExecuteSql reports more than zero rows, so a BXH with no rows
            // gives false rather than an error.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up one row by BXH and LC using typed parameters and converts it through
        /// DataRowToModel; returns null when no row matches.
        /// </summary>
        public Model.TS_WTDZSK_BGB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDZRSKSSQQ,BDZRSKSSQZ,BZ,DWSE,DZHS,DZRSKSSQQ,DZRSKSSQZ,Flag1,JMSE,JSYJ,SL,SSHY,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM from TS_WTDZSK_BGB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is converted. If several rows share the pair, the rest are
            // ignored, and which one comes first is not fixed because the query has no ORDER BY.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the stored rows of inBXH with lst. The delete is added to cmdLst before any
        /// insert, so when the list runs in order it cannot remove the new rows. Example: inBXH 7
        /// and two models give three commands: the delete for 7, then two inserts. An empty lst
        /// yields only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_WTDZSK_BGB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The bare block keeps builder and parameters local to the delete command.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_WTDZSK_BGB ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each model is inserted with its own BXH and LC. Nothing checks that BXH equals
            // inBXH, so a model carrying another BXH is inserted under that number and is not
            // covered by the delete.
            foreach (Model.TS_WTDZSK_BGB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // All commands, delete first, go to DbHelperSQL.ExecuteSqlTran in a single call; this
            // method returns no count or status.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
