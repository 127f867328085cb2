/*
 * Loads and stores rows of table OD_GL_G000000_4 as Model.OD_GL_G000000_4, with one date column,
 * one decimal column and text columns after BXH and LC. Reads go through DbHelperSQL.Query and
 * DataRowToModel. Writes either run at once through ExecuteSql or are built as SQL-and-parameter
 * pairs by GetDeleteSql and GetAddSql. DeleteAddTran orders those pairs, a delete followed by
 * inserts, for one ExecuteSqlTran call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G000000_4
    {
        /// <summary>
        /// Deletes all rows under BXH, whatever their LC, in one statement. Returns false when
        /// ExecuteSql reports zero, as it does for a BXH with no rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G000000_4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns a model for the first row found for BXH, or null if none. With no ORDER BY,
        /// which row comes first is not fixed when several share the BXH.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GDMC401,GDLX402,GJ403,DJZCLX404,ZJZL405,NSRSBHHSFZH406,CGQSRQ407,CGBL408 from OD_GL_G000000_4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The rows end up exactly as lst describes: whatever was stored for inBXH is deleted and
        /// each model in lst is inserted in list order. An empty lst only clears inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete has to precede the inserts in cmdList; if the list runs in order, the new
            // rows would otherwise be removed along with the old ones.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Uses both key columns, so at most the row for this BXH and LC pair is wanted; null means
        /// the pair is absent.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GDMC401,GDLX402,GJ403,DJZCLX404,ZJZL405,NSRSBHHSFZH406,CGQSRQ407,CGBL408 from OD_GL_G000000_4 ");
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
        /// strWhere becomes the literal text after WHERE, so column names in it must match the
        /// table's. An empty or whitespace value returns every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GDMC401,GDLX402,GJ403,DJZCLX404,ZJZL405,NSRSBHHSFZH406,CGQSRQ407,CGBL408 ");
            strSql.Append(" FROM OD_GL_G000000_4 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives back a model with only default values, not null. Columns missing from
        /// row make the indexer throw before the model is returned.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4();
            if (row != null)
            {
                // DBNull.Value is not null, but its ToString is empty, so a NULL key column skips
                // int.Parse here and BXH stays at its default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if (row["GDMC401"] != null)
                {
                    model.GDMC401 = row["GDMC401"].ToString();
                }
                if (row["GDLX402"] != null)
                {
                    model.GDLX402 = row["GDLX402"].ToString();
                }
                if (row["GJ403"] != null)
                {
                    model.GJ403 = row["GJ403"].ToString();
                }
                if (row["DJZCLX404"] != null)
                {
                    model.DJZCLX404 = row["DJZCLX404"].ToString();
                }
                if (row["ZJZL405"] != null)
                {
                    model.ZJZL405 = row["ZJZL405"].ToString();
                }
                // Text fields copy ToString directly, so a NULL in the database becomes an empty
                // string on the model.
                if (row["NSRSBHHSFZH406"] != null)
                {
                    model.NSRSBHHSFZH406 = row["NSRSBHHSFZH406"].ToString();
                }
                // CGQSRQ407 is read back from its text form by DateTime.Parse under the current
                // culture; a NULL column fails the "" test and leaves the default date.
                if ((row["CGQSRQ407"] != null) && (row["CGQSRQ407"].ToString() != ""))
                {
                    model.CGQSRQ407 = DateTime.Parse(row["CGQSRQ407"].ToString());
                }
                // CGBL408 goes the same way through decimal.Parse: a stored 0.25 turns into the
                // text "0.25" under the current culture and parses back to 0.25. A NULL leaves the
                // default.
                if ((row["CGBL408"] != null) && (row["CGBL408"].ToString() != ""))
                {
                    model.CGBL408 = decimal.Parse(row["CGBL408"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Prepares the delete without executing it and returns the SQL text with its parameter
        /// array boxed as object, ready for DeleteAddTran's command list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G000000_4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G000000_4(");
            strSql.Append("BXH,LC,GDMC401,GDLX402,GJ403,DJZCLX404,ZJZL405,NSRSBHHSFZH406,CGQSRQ407,CGBL408)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GDMC401,@GDLX402,@GJ403,@DJZCLX404,@ZJZL405,@NSRSBHHSFZH406,@CGQSRQ407,@CGBL408)");
            // Ten parameters in the same order as the ten columns: two Int keys, six VarChar of
            // size 200, one DateTime and one Decimal, each bound by its @name in the VALUES text.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GDMC401", SqlDbType.VarChar, 200), new SqlParameter("@GDLX402", SqlDbType.VarChar, 200), new SqlParameter("@GJ403", SqlDbType.VarChar, 200), new SqlParameter("@DJZCLX404", SqlDbType.VarChar, 200), new SqlParameter("@ZJZL405", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBHHSFZH406", SqlDbType.VarChar, 200), new SqlParameter("@CGQSRQ407", SqlDbType.DateTime), new SqlParameter("@CGBL408", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GDMC401;
            parameters[3].Value = model.GDLX402;
            parameters[4].Value = model.GJ403;
            parameters[5].Value = model.DJZCLX404;
            parameters[6].Value = model.ZJZL405;
            parameters[7].Value = model.NSRSBHHSFZH406;
            parameters[8].Value = model.CGQSRQ407;
            parameters[9].Value = model.CGBL408;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
