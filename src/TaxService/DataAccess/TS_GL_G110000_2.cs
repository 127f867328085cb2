/*
 * Maps rows of the TS_GL_G110000_2 table to and from Model.TS_GL_G110000_2 objects through the
 * shared DbHelperSQL helper. Reads go through GetList, which returns a raw DataSet filtered by
 * caller-written SQL, or through GetModel, which fetches one row by BXH and LC and converts it
 * with DataRowToModel. Writes replace a whole BXH group at once: DeleteAddTran queues a delete of
 * every row with that BXH, then one insert per model built by GetAddSql, and passes the ordered
 * batch to ExecuteSqlTran. The class holds no state, so each call builds its own SQL text and
 * parameters.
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
    /// 数据访问类:TS_GL_G110000_2
    /// </summary>
    public class TS_GL_G110000_2
    {
        /// <summary>
        /// Passes BXH as the column and this table as the source to the shared helper. The value
        /// returned is whatever DbHelperSQL.GetMaxID computes for them, and this class does not use
        /// it itself.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G110000_2");
        }
        /// <summary>
        /// Copies each column of a row into a new model by way of the column's text. A column whose
        /// text is empty, which includes a DBNull value, is skipped, and that property keeps the
        /// model's default. A null row yields a model with only defaults, never null. The row must
        /// carry every column named below, because DataRow's string indexer throws for an unknown
        /// name; rows from GetList or GetModel qualify.
        /// </summary>
        public Model.TS_GL_G110000_2 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G110000_2 model = new Model.TS_GL_G110000_2();
            if (row != null)
            {
                // Integer columns are read back through their text, so a stored 12 becomes "12"
                // and int.Parse returns 12.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["CBFTXYMC"] != null) && (row["CBFTXYMC"].ToString() != ""))
                {
                    model.CBFTXYMC = row["CBFTXYMC"].ToString();
                }
                if ((row["XYGFCYMC"] != null) && (row["XYGFCYMC"].ToString() != ""))
                {
                    model.XYGFCYMC = row["XYGFCYMC"].ToString();
                }
                if ((row["GJ"] != null) && (row["GJ"].ToString() != ""))
                {
                    model.GJ = row["GJ"].ToString();
                }
                if ((row["GLGXLX"] != null) && (row["GLGXLX"].ToString() != ""))
                {
                    model.GLGXLX = row["GLGXLX"].ToString();
                }
                // Dates are turned into text with ToString and read back with DateTime.Parse, both
                // under the current culture.
                if ((row["CYXYQSRQ"] != null) && (row["CYXYQSRQ"].ToString() != ""))
                {
                    model.CYXYQSRQ = DateTime.Parse(row["CYXYQSRQ"].ToString());
                }
                if ((row["CYXYJZRQ"] != null) && (row["CYXYJZRQ"].ToString() != ""))
                {
                    model.CYXYJZRQ = DateTime.Parse(row["CYXYJZRQ"].ToString());
                }
                if ((row["BNDSJFTCBJEBZ"] != null) && (row["BNDSJFTCBJEBZ"].ToString() != ""))
                {
                    model.BNDSJFTCBJEBZ = row["BNDSJFTCBJEBZ"].ToString();
                }
                if ((row["BNDSJFTCBJEJE"] != null) && (row["BNDSJFTCBJEJE"].ToString() != ""))
                {
                    // Parsing the text keeps the stored scale, e.g. 1234.50 becomes "1234.50" and
                    // then 1234.50m rather than 1234.5m.
                    model.BNDSJFTCBJEJE = decimal.Parse(row["BNDSJFTCBJEJE"].ToString());
                }
                if ((row["BNDSJFTCBJERMBJE"] != null) && (row["BNDSJFTCBJERMBJE"].ToString() != ""))
                {
                    model.BNDSJFTCBJERMBJE = decimal.Parse(row["BNDSJFTCBJERMBJE"].ToString());
                }
                if ((row["BNDJRZFJEBZ"] != null) && (row["BNDJRZFJEBZ"].ToString() != ""))
                {
                    model.BNDJRZFJEBZ = row["BNDJRZFJEBZ"].ToString();
                }
                if ((row["BNDJRZFJEJE"] != null) && (row["BNDJRZFJEJE"].ToString() != ""))
                {
                    model.BNDJRZFJEJE = decimal.Parse(row["BNDJRZFJEJE"].ToString());
                }
                if ((row["BNDJRZFJEEMBJE"] != null) && (row["BNDJRZFJEEMBJE"].ToString() != ""))
                {
                    model.BNDJRZFJEEMBJE = decimal.Parse(row["BNDJRZFJEEMBJE"].ToString());
                }
                if ((row["BNDTCBCJEBZ"] != null) && (row["BNDTCBCJEBZ"].ToString() != ""))
                {
                    model.BNDTCBCJEBZ = row["BNDTCBCJEBZ"].ToString();
                }
                if ((row["BNDTCBCJEJE"] != null) && (row["BNDTCBCJEJE"].ToString() != ""))
                {
                    model.BNDTCBCJEJE = decimal.Parse(row["BNDTCBCJEJE"].ToString());
                }
                if ((row["BNDTCBCJERMBJE"] != null) && (row["BNDTCBCJERMBJE"].ToString() != ""))
                {
                    model.BNDTCBCJERMBJE = decimal.Parse(row["BNDTCBCJERMBJE"].ToString());
                }
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.BY3 = row["BY3"].ToString();
                }
            }
            // The model is returned even when every column was skipped, so the result does not
            // show whether the row was null or all-empty.
            return model;
        }

        /// <summary>
        /// Returns every column for rows matching strWhere, which is appended after WHERE as
        /// written, e.g. "BXH=5" gives ... where BXH=5. A blank or whitespace-only argument selects
        /// all rows, and a null argument throws on Trim before any query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,CBFTXYMC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE,BY1,BY2,BY3 ");
            builder.Append(" FROM TS_GL_G110000_2 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // No parameters are passed, so any values in strWhere must already be written into the
            // text.
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert for a model without running it. The key is the SQL text and the value
        /// is the SqlParameter array boxed as object, which is the shape DeleteAddTran collects for
        /// ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G110000_2 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G110000_2(");
            builder.Append("BXH,LC,CBFTXYMC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE,BY1,BY2,BY3)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@CBFTXYMC,@XYGFCYMC,@GJ,@GLGXLX,@CYXYQSRQ,@CYXYJZRQ,@BNDSJFTCBJEBZ,@BNDSJFTCBJEJE,@BNDSJFTCBJERMBJE,@BNDJRZFJEBZ,@BNDJRZFJEJE,@BNDJRZFJEEMBJE,@BNDTCBCJEBZ,@BNDTCBCJEJE,@BNDTCBCJERMBJE,@BY1,@BY2,@BY3)");
            // Parameters bind to the placeholders by name, but the index assignments below depend
            // on this array's order. Adding a column means adding it to the column list, the
            // placeholder list, this array and the assignments, each at the matching position.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CBFTXYMC", SqlDbType.VarChar, 500), new SqlParameter("@XYGFCYMC", SqlDbType.VarChar, 500), new SqlParameter("@GJ", SqlDbType.VarChar, 500), new SqlParameter("@GLGXLX", SqlDbType.VarChar, 500), new SqlParameter("@CYXYQSRQ", SqlDbType.DateTime, 8), new SqlParameter("@CYXYJZRQ", SqlDbType.DateTime, 8), new SqlParameter("@BNDSJFTCBJEBZ", SqlDbType.VarChar, 500), new SqlParameter("@BNDSJFTCBJEJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDSJFTCBJERMBJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDJRZFJEBZ", SqlDbType.VarChar, 500), new SqlParameter("@BNDJRZFJEJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDJRZFJEEMBJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDTCBCJEBZ", SqlDbType.VarChar, 500), new SqlParameter("@BNDTCBCJEJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDTCBCJERMBJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CBFTXYMC;
            parameters[3].Value = model.XYGFCYMC;
            parameters[4].Value = model.GJ;
            parameters[5].Value = model.GLGXLX;
            parameters[6].Value = model.CYXYQSRQ;
            parameters[7].Value = model.CYXYJZRQ;
            parameters[8].Value = model.BNDSJFTCBJEBZ;
            parameters[9].Value = model.BNDSJFTCBJEJE;
            parameters[10].Value = model.BNDSJFTCBJERMBJE;
            parameters[11].Value = model.BNDJRZFJEBZ;
            parameters[12].Value = model.BNDJRZFJEJE;
            parameters[13].Value = model.BNDJRZFJEEMBJE;
            parameters[14].Value = model.BNDTCBCJEBZ;
            parameters[15].Value = model.BNDTCBCJEJE;
            parameters[16].Value = model.BNDTCBCJERMBJE;
            parameters[17].Value = model.BY1;
            parameters[18].Value = model.BY2;
            parameters[19].Value = model.BY3;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. Returns true when at least one row
        /// went; false means nothing matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G110000_2 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fetches the row for one BXH and LC pair and converts it through DataRowToModel. Returns
        /// null when no row matches; if several match, only the first one returned is used.
        /// </summary>
        public Model.TS_GL_G110000_2 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,CBFTXYMC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE,BY1,BY2,BY3 from TS_GL_G110000_2 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the rows stored under inBXH with the models in lst as one ordered batch. Each
        /// model is inserted with its own BXH, which this method does not set to inBXH. An empty
        /// list only deletes; a null list throws in the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G110000_2> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The braces only limit builder and parameters to this delete command.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G110000_2 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // The inserts are queued after the delete, so the delete does not remove new rows that
            // share inBXH. They are added in the order of lst.
            foreach (Model.TS_GL_G110000_2 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // All commands are handed over together in list order; how the batch is committed is
            // decided inside ExecuteSqlTran.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
