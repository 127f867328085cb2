/*
 * Stores and fetches rows of the OD_SD_A_N_ZCSGBGB6 table. Delete and DeleteAddTran act on every
 * row that shares a BXH, while GetModel picks one row by BXH and LC together. Reads run through
 * DbHelperSQL.Query and are turned into models by DataRowToModel. Writes either run at once, or
 * are built as SQL-and-parameter pairs by GetDeleteSql and GetAddSql and passed together to
 * DbHelperSQL.ExecuteSqlTran. No state is kept between calls, so the methods need no set order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_ZCSGBGB6
    {
        /// <summary>
        /// Removes every row with this BXH and returns true only when ExecuteSql reports more than
        /// zero, so a BXH with no rows gives false, not an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZCSGBGB6 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Only the first matching row is mapped. No match gives null, which callers must check
        /// before reading properties.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB6 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GYJZ,JSJC,SFCZZCSGSJXMSDDSSYHCJ,XMMCADL,YHSYNX,YHYZXNX from OD_SD_A_N_ZCSGBGB6 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete goes into cmdList ahead of one insert per model, in list order, and all are
        /// handed to ExecuteSqlTran in one call. If the delete came after the inserts, it would
        /// also remove the new rows whose BXH equals inBXH. An empty lst leaves just the delete,
        /// and each insert takes BXH from its own model, which nothing here compares with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB6> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB6 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as written after a where keyword only when it holds non-blank text,
        /// so an empty or whitespace-only value returns the whole table; a null strWhere throws at
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GYJZ,JSJC,SFCZZCSGSJXMSDDSSYHCJ,XMMCADL,YHSYNX,YHYZXNX ");
            strSql.Append(" FROM OD_SD_A_N_ZCSGBGB6 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row must carry every column named below, since the DataRow indexer throws for a name
        /// it lacks; a null row returns a model left at its defaults. A database NULL arrives as
        /// DBNull, whose text is empty, so the empty-text tests skip it and the property keeps its
        /// default instead of Parse failing.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB6 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB6 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB6();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["GYJZ"] != null) && (row["GYJZ"].ToString() != ""))
                {
                    // Printing and parsing both use the current culture, so a GYJZ of 1500.25
                    // becomes the text 1500.25 and parses back to the same number.
                    model.GYJZ = decimal.Parse(row["GYJZ"].ToString());
                }
                if ((row["JSJC"] != null) && (row["JSJC"].ToString() != ""))
                {
                    model.JSJC = decimal.Parse(row["JSJC"].ToString());
                }
                if ((row["SFCZZCSGSJXMSDDSSYHCJ"] != null) && (row["SFCZZCSGSJXMSDDSSYHCJ"].ToString() != ""))
                {
                    model.SFCZZCSGSJXMSDDSSYHCJ = int.Parse(row["SFCZZCSGSJXMSDDSSYHCJ"].ToString());
                }
                // Only the null test applies here, so a database NULL in XMMCADL becomes an empty
                // string rather than being skipped.
                if (row["XMMCADL"] != null)
                {
                    model.XMMCADL = row["XMMCADL"].ToString();
                }
                if ((row["YHSYNX"] != null) && (row["YHSYNX"].ToString() != ""))
                {
                    model.YHSYNX = decimal.Parse(row["YHSYNX"].ToString());
                }
                if ((row["YHYZXNX"] != null) && (row["YHYZXNX"].ToString() != ""))
                {
                    model.YHYZXNX = decimal.Parse(row["YHYZXNX"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete without running it. The key holds the SQL text and the
        /// value holds the SqlParameter array boxed as object, which is the form DeleteAddTran
        /// collects.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZCSGBGB6 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Every one of the eight columns is sent, so model properties that were never set go in as
        /// their default values.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB6 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_ZCSGBGB6(");
            strSql.Append("BXH,LC,GYJZ,JSJC,SFCZZCSGSJXMSDDSSYHCJ,XMMCADL,YHSYNX,YHYZXNX)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GYJZ,@JSJC,@SFCZZCSGSJXMSDDSSYHCJ,@XMMCADL,@YHSYNX,@YHYZXNX)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GYJZ", SqlDbType.Decimal, 9), new SqlParameter("@JSJC", SqlDbType.Decimal, 9), new SqlParameter("@SFCZZCSGSJXMSDDSSYHCJ", SqlDbType.Int, 4), new SqlParameter("@XMMCADL", SqlDbType.VarChar, 200), new SqlParameter("@YHSYNX", SqlDbType.Decimal, 9), new SqlParameter("@YHYZXNX", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GYJZ;
            parameters[3].Value = model.JSJC;
            parameters[4].Value = model.SFCZZCSGSJXMSDDSSYHCJ;
            parameters[5].Value = model.XMMCADL;
            parameters[6].Value = model.YHSYNX;
            parameters[7].Value = model.YHYZXNX;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
