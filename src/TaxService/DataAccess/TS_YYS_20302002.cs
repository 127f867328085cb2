/*
 * Reads and writes rows of table TS_YYS_20302002 and converts them to and from
 * Model.TS_YYS_20302002 objects with eighteen fields, four of them text and the rest numbers.
 * Single rows are fetched or deleted by the BXH and LC pair. GetList returns a raw DataSet for any
 * filter. Saving works per BXH group: DeleteAddTran queues a delete of the group followed by one
 * insert per model from GetAddSql, and passes the whole list to DbHelperSQL.ExecuteSqlTran in that
 * order. The column list is written out separately in GetList, GetModel and GetAddSql, so a column
 * change must be made in all three as well as in DataRowToModel.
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
    /// 数据访问类:TS_YYS_20302002
    /// </summary>
    public class TS_YYS_20302002
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with column BXH on this table and returns its result
        /// as is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302002");
        }
        /// <summary>
        /// Each column is read only when its string form is non-empty, which skips DBNull because
        /// DBNull prints as an empty string. Skipped fields keep the model's defaults. If the row
        /// is null, the method returns an unfilled model instead of throwing.
        /// </summary>
        public Model.TS_YYS_20302002 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302002 model = new Model.TS_YYS_20302002();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["SBH"] != null) && (row["SBH"].ToString() != ""))
                {
                    model.sbh = row["SBH"].ToString();
                }
                // LXQSRQ and LXJZRQ are kept as strings, with no date parsing, so they come back
                // exactly as the database formats them.
                if ((row["LXQSRQ"] != null) && (row["LXQSRQ"].ToString() != ""))
                {
                    model.lxqsrq = row["LXQSRQ"].ToString();
                }
                if ((row["LXJZRQ"] != null) && (row["LXJZRQ"].ToString() != ""))
                {
                    model.lxjzrq = row["LXJZRQ"].ToString();
                }
                if ((row["HBMC"] != null) && (row["HBMC"].ToString() != ""))
                {
                    model.hbmc = row["HBMC"].ToString();
                }
                // Decimal columns are converted through their string form with decimal.Parse,
                // which throws FormatException if the text is not a number.
                if ((row["ZHL"] != null) && (row["ZHL"].ToString() != ""))
                {
                    model.zhl = decimal.Parse(row["ZHL"].ToString());
                }
                if ((row["DKYB"] != null) && (row["DKYB"].ToString() != ""))
                {
                    model.dkyb = decimal.Parse(row["DKYB"].ToString());
                }
                if ((row["DKRMB"] != null) && (row["DKRMB"].ToString() != ""))
                {
                    model.dkrmb = decimal.Parse(row["DKRMB"].ToString());
                }
                if ((row["YL"] != null) && (row["YL"].ToString() != ""))
                {
                    model.yl = decimal.Parse(row["YL"].ToString());
                }
                if ((row["BJLXYB"] != null) && (row["BJLXYB"].ToString() != ""))
                {
                    model.bjlxyb = decimal.Parse(row["BJLXYB"].ToString());
                }
                if ((row["BJLXRMB"] != null) && (row["BJLXRMB"].ToString() != ""))
                {
                    model.bjlxrmb = decimal.Parse(row["BJLXRMB"].ToString());
                }
                if ((row["BWLXYB"] != null) && (row["BWLXYB"].ToString() != ""))
                {
                    model.bwlxyb = decimal.Parse(row["BWLXYB"].ToString());
                }
                if ((row["BWLXRMB"] != null) && (row["BWLXRMB"].ToString() != ""))
                {
                    model.bwlxrmb = decimal.Parse(row["BWLXRMB"].ToString());
                }
                if ((row["CJLXYB"] != null) && (row["CJLXYB"].ToString() != ""))
                {
                    model.cjlxyb = decimal.Parse(row["CJLXYB"].ToString());
                }
                if ((row["CJLXRMB"] != null) && (row["CJLXRMB"].ToString() != ""))
                {
                    model.cjlxrmb = decimal.Parse(row["CJLXRMB"].ToString());
                }
                if ((row["YSLX"] != null) && (row["YSLX"].ToString() != ""))
                {
                    model.yslx = decimal.Parse(row["YSLX"].ToString());
                }
                // BZ is the last column mapped. An empty BZ leaves the model field at its default,
                // so a saved empty string is not read back as an empty string.
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.bz = row["BZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after "where" exactly as given. For example, "LC&gt;1 order by LC"
        /// yields "... where LC&gt;1 order by LC", so trailing clauses are passed through as well.
        /// An empty or whitespace-only value selects every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,SBH,LXQSRQ,LXJZRQ,HBMC,ZHL,DKYB,DKRMB,YL,BJLXYB,BJLXRMB,BWLXYB,BWLXRMB,CJLXYB,CJLXRMB,YSLX,BZ ");
            builder.Append(" FROM TS_YYS_20302002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds a parameterized insert covering all eighteen columns, in the same column order as
        /// the selects. The result pairs the SQL text with the SqlParameter array boxed as object,
        /// which is the element type ExecuteSqlTran receives from DeleteAddTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302002(");
            builder.Append("BXH,LC,SBH,LXQSRQ,LXJZRQ,HBMC,ZHL,DKYB,DKRMB,YL,BJLXYB,BJLXRMB,BWLXYB,BWLXRMB,CJLXYB,CJLXRMB,YSLX,BZ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@SBH,@LXQSRQ,@LXJZRQ,@HBMC,@ZHL,@DKYB,@DKRMB,@YL,@BJLXYB,@BJLXRMB,@BWLXYB,@BWLXRMB,@CJLXYB,@CJLXRMB,@YSLX,@BZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SBH", SqlDbType.VarChar, 500), new SqlParameter("@LXQSRQ", SqlDbType.VarChar, 500), new SqlParameter("@LXJZRQ", SqlDbType.VarChar, 500), new SqlParameter("@HBMC", SqlDbType.VarChar, 500), new SqlParameter("@ZHL", SqlDbType.Decimal, 9), new SqlParameter("@DKYB", SqlDbType.Decimal, 9), new SqlParameter("@DKRMB", SqlDbType.Decimal, 9), new SqlParameter("@YL", SqlDbType.Decimal, 9), new SqlParameter("@BJLXYB", SqlDbType.Decimal, 9), new SqlParameter("@BJLXRMB", SqlDbType.Decimal, 9), new SqlParameter("@BWLXYB", SqlDbType.Decimal, 9), new SqlParameter("@BWLXRMB", SqlDbType.Decimal, 9), new SqlParameter("@CJLXYB", SqlDbType.Decimal, 9), new SqlParameter("@CJLXRMB", SqlDbType.Decimal, 9), new SqlParameter("@YSLX", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 500) };
            // The index assignments mirror the array's construction order; for example, index 6 is
            // @ZHL and index 17 is @BZ. Adding a column means extending the insert text, the array
            // and these assignments together.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.sbh;
            parameters[3].Value = model.lxqsrq;
            parameters[4].Value = model.lxjzrq;
            parameters[5].Value = model.hbmc;
            parameters[6].Value = model.zhl;
            parameters[7].Value = model.dkyb;
            parameters[8].Value = model.dkrmb;
            parameters[9].Value = model.yl;
            parameters[10].Value = model.bjlxyb;
            parameters[11].Value = model.bjlxrmb;
            parameters[12].Value = model.bwlxyb;
            parameters[13].Value = model.bwlxrmb;
            parameters[14].Value = model.cjlxyb;
            parameters[15].Value = model.cjlxrmb;
            parameters[16].Value = model.yslx;
            parameters[17].Value = model.bz;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes at most the rows matching both keys and returns true when ExecuteSql reports a
        /// count above zero, otherwise false.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302002 ");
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
        /// Runs the keyed select and maps the first row of the first table through DataRowToModel.
        /// It returns null on no match; for example, GetModel(5, 2) with no such row returns null.
        /// </summary>
        public Model.TS_YYS_20302002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,SBH,LXQSRQ,LXJZRQ,HBMC,ZHL,DKYB,DKRMB,YL,BJLXYB,BJLXRMB,BWLXYB,BWLXRMB,CJLXYB,CJLXRMB,YSLX,BZ from TS_YYS_20302002 ");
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
        /// The group's delete is added first, then one insert per list item, preserving list order.
        /// The inserts use each item's own bxh, not inBXH. An empty list yields a delete-only
        /// queue, and a null list throws in the foreach before anything is executed.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302002 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
