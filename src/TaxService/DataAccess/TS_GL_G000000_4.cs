/*
 * Reads and writes TS_GL_G000000_4 rows as Model.TS_GL_G000000_4 objects, with DbHelperSQL
 * executing each statement. A row has one decimal, one date and six text columns, followed by the
 * BXH and LC keys. GetList hands back a raw DataSet for any filter. GetModel loads the single row
 * for a BXH and LC pair through DataRowToModel. DeleteAddTran swaps the whole set of rows under
 * one BXH by queueing a delete, then the inserts that the private GetAddSql builds, and passing
 * the queue to ExecuteSqlTran in one call. Nothing is stored between calls.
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
    /// 数据访问类:TS_GL_G000000_4
    /// </summary>
    public class TS_GL_G000000_4
    {
        /// <summary>
        /// Sends the helper BXH as the column and this table's name, passing its answer straight
        /// back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G000000_4");
        }
        /// <summary>
        /// A property is filled only when its cell is non-null and its text is not empty. DBNull
        /// cells print as an empty string and are passed over, so those properties stay at the
        /// model's defaults. A null row returns a bare model. Asking for a column the row lacks
        /// throws.
        /// </summary>
        public Model.TS_GL_G000000_4 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G000000_4 model = new Model.TS_GL_G000000_4();
            if (row != null)
            {
                // decimal.Parse and the later DateTime.Parse use the current culture on the cell
                // text. Text they cannot read throws FormatException and ends the mapping.
                if ((row["CGBL408"] != null) && (row["CGBL408"].ToString() != ""))
                {
                    model.CGBL408 = decimal.Parse(row["CGBL408"].ToString());
                }
                if ((row["CGQSRQ407"] != null) && (row["CGQSRQ407"].ToString() != ""))
                {
                    model.CGQSRQ407 = DateTime.Parse(row["CGQSRQ407"].ToString());
                }
                if ((row["DJZCLX404"] != null) && (row["DJZCLX404"].ToString() != ""))
                {
                    model.DJZCLX404 = row["DJZCLX404"].ToString();
                }
                if ((row["GDLX402"] != null) && (row["GDLX402"].ToString() != ""))
                {
                    model.GDLX402 = row["GDLX402"].ToString();
                }
                if ((row["GDMC401"] != null) && (row["GDMC401"].ToString() != ""))
                {
                    model.GDMC401 = row["GDMC401"].ToString();
                }
                if ((row["GJ403"] != null) && (row["GJ403"].ToString() != ""))
                {
                    model.GJ403 = row["GJ403"].ToString();
                }
                if ((row["NSRSBHHSFZH406"] != null) && (row["NSRSBHHSFZH406"].ToString() != ""))
                {
                    model.NSRSBHHSFZH406 = row["NSRSBHHSFZH406"].ToString();
                }
                if ((row["ZJZL405"] != null) && (row["ZJZL405"].ToString() != ""))
                {
                    model.ZJZL405 = row["ZJZL405"].ToString();
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Whatever strWhere holds is placed after where unchanged; "BXH=3 and LC=1", for instance,
        /// becomes where BXH=3 and LC=1. Empty or blank text leaves off the clause so all rows
        /// return, and a null argument throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CGBL408,CGQSRQ407,DJZCLX404,GDLX402,GDMC401,GJ403,NSRSBHHSFZH406,ZJZL405,BXH,LC ");
            builder.Append(" FROM TS_GL_G000000_4 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text paired with its SqlParameter array as object, the entry form
        /// ExecuteSqlTran's list holds. Values are placed by index 0 to 9, which must keep matching
        /// the column order of the insert.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G000000_4 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G000000_4(");
            builder.Append("CGBL408,CGQSRQ407,DJZCLX404,GDLX402,GDMC401,GJ403,NSRSBHHSFZH406,ZJZL405,BXH,LC)");
            builder.Append(" values (");
            builder.Append("@CGBL408,@CGQSRQ407,@DJZCLX404,@GDLX402,@GDMC401,@GJ403,@NSRSBHHSFZH406,@ZJZL405,@BXH,@LC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CGBL408", SqlDbType.Decimal, 9), new SqlParameter("@CGQSRQ407", SqlDbType.DateTime, 8), new SqlParameter("@DJZCLX404", SqlDbType.VarChar, 500), new SqlParameter("@GDLX402", SqlDbType.VarChar, 500), new SqlParameter("@GDMC401", SqlDbType.VarChar, 500), new SqlParameter("@GJ403", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBHHSFZH406", SqlDbType.VarChar, 500), new SqlParameter("@ZJZL405", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.CGBL408;
            parameters[1].Value = model.CGQSRQ407;
            parameters[2].Value = model.DJZCLX404;
            parameters[3].Value = model.GDLX402;
            parameters[4].Value = model.GDMC401;
            parameters[5].Value = model.GJ403;
            parameters[6].Value = model.NSRSBHHSFZH406;
            parameters[7].Value = model.ZJZL405;
            parameters[8].Value = model.BXH;
            parameters[9].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// One call clears every LC row under the given BXH. The result is true when the helper's
        /// returned count exceeds zero, false otherwise.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G000000_4 ");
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
        /// Filters by BXH and LC together. No match gives null; with more than one match, the first
        /// row is the one mapped.
        /// </summary>
        public Model.TS_GL_G000000_4 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CGBL408,CGQSRQ407,DJZCLX404,GDLX402,GDMC401,GJ403,NSRSBHHSFZH406,ZJZL405,BXH,LC from TS_GL_G000000_4 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G000000_4> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G000000_4 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Inserts follow the delete in list order, so the delete cannot remove them even for
            // the same BXH. An empty list just clears the group. Every item is written with the
            // BXH it carries, which is not compared with inBXH.
            foreach (Model.TS_GL_G000000_4 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
