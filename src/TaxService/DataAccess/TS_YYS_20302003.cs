/*
 * Reads and writes rows of table TS_YYS_20302003, mapping them to and from Model.TS_YYS_20302003
 * objects with eighteen fields. Column and parameter names are written in lower case and listed in
 * alphabetical order, so bxh and lc fall in the middle of every list. Single rows are addressed by
 * the bxh/lc pair in GetModel and Delete, while GetList accepts a free filter. DeleteAddTran
 * rewrites a whole bxh group by queuing one delete and then one insert per model from GetAddSql,
 * and passes the queue to DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_YYS_20302003
    /// </summary>
    public class TS_YYS_20302003
    {
        /// <summary>
        /// Hands the column name BXH, written in upper case here unlike the rest of this class, and
        /// this table's name to DbHelperSQL.GetMaxID, and returns its result.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302003");
        }
        /// <summary>
        /// Columns are read by their lower-case names, which match the aliases produced by the
        /// selects in this class. Empty values, including DBNull, which prints as an empty string,
        /// leave fields at their defaults. A null row returns a default model, and a column absent
        /// from the row's table throws from the DataRow indexer.
        /// </summary>
        public Model.TS_YYS_20302003 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302003 model = new Model.TS_YYS_20302003();
            if (row != null)
            {
                if ((row["bjlxrmb"] != null) && (row["bjlxrmb"].ToString() != ""))
                {
                    model.bjlxrmb = decimal.Parse(row["bjlxrmb"].ToString());
                }
                if ((row["bjlxyb"] != null) && (row["bjlxyb"].ToString() != ""))
                {
                    model.bjlxyb = decimal.Parse(row["bjlxyb"].ToString());
                }
                if ((row["bwlxrmb"] != null) && (row["bwlxrmb"].ToString() != ""))
                {
                    model.bwlxrmb = decimal.Parse(row["bwlxrmb"].ToString());
                }
                if ((row["bwlxyb"] != null) && (row["bwlxyb"].ToString() != ""))
                {
                    model.bwlxyb = decimal.Parse(row["bwlxyb"].ToString());
                }
                // bxh and lc go through int.Parse, which throws FormatException on non-integer
                // text, while the other numeric columns use decimal.Parse.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                // bz, hbmc, lxjzrq, lxqsrq and sbh are the text columns and are copied as strings
                // with no conversion.
                if ((row["bz"] != null) && (row["bz"].ToString() != ""))
                {
                    model.bz = row["bz"].ToString();
                }
                if ((row["cjlxrmb"] != null) && (row["cjlxrmb"].ToString() != ""))
                {
                    model.cjlxrmb = decimal.Parse(row["cjlxrmb"].ToString());
                }
                if ((row["cjlxyb"] != null) && (row["cjlxyb"].ToString() != ""))
                {
                    model.cjlxyb = decimal.Parse(row["cjlxyb"].ToString());
                }
                if ((row["dkrmb"] != null) && (row["dkrmb"].ToString() != ""))
                {
                    model.dkrmb = decimal.Parse(row["dkrmb"].ToString());
                }
                if ((row["dkyb"] != null) && (row["dkyb"].ToString() != ""))
                {
                    model.dkyb = decimal.Parse(row["dkyb"].ToString());
                }
                if ((row["hbmc"] != null) && (row["hbmc"].ToString() != ""))
                {
                    model.hbmc = row["hbmc"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["lxjzrq"] != null) && (row["lxjzrq"].ToString() != ""))
                {
                    model.lxjzrq = row["lxjzrq"].ToString();
                }
                if ((row["lxqsrq"] != null) && (row["lxqsrq"].ToString() != ""))
                {
                    model.lxqsrq = row["lxqsrq"].ToString();
                }
                if ((row["sbh"] != null) && (row["sbh"].ToString() != ""))
                {
                    model.sbh = row["sbh"].ToString();
                }
                if ((row["yl"] != null) && (row["yl"].ToString() != ""))
                {
                    model.yl = decimal.Parse(row["yl"].ToString());
                }
                if ((row["yslx"] != null) && (row["yslx"].ToString() != ""))
                {
                    model.yslx = decimal.Parse(row["yslx"].ToString());
                }
                if ((row["zhl"] != null) && (row["zhl"].ToString() != ""))
                {
                    model.zhl = decimal.Parse(row["zhl"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The column list is alphabetical to match DataRowToModel and GetAddSql. strWhere is
        /// appended after "where" unchanged, so "bxh=3" gives "... where bxh=3". A blank filter
        /// returns all rows, and a null filter throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bjlxrmb,bjlxyb,bwlxrmb,bwlxyb,bxh,bz,cjlxrmb,cjlxyb,dkrmb,dkyb,hbmc,lc,lxjzrq,lxqsrq,sbh,yl,yslx,zhl ");
            builder.Append(" FROM TS_YYS_20302003 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert with parameters in the same alphabetical order as its column list. The
        /// text and the SqlParameter array, boxed as object, are returned as one pair for
        /// DeleteAddTran to queue.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302003(");
            builder.Append("bjlxrmb,bjlxyb,bwlxrmb,bwlxyb,bxh,bz,cjlxrmb,cjlxyb,dkrmb,dkyb,hbmc,lc,lxjzrq,lxqsrq,sbh,yl,yslx,zhl)");
            builder.Append(" values (");
            builder.Append("@bjlxrmb,@bjlxyb,@bwlxrmb,@bwlxyb,@bxh,@bz,@cjlxrmb,@cjlxyb,@dkrmb,@dkyb,@hbmc,@lc,@lxjzrq,@lxqsrq,@sbh,@yl,@yslx,@zhl)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bjlxrmb", SqlDbType.Decimal, 9), new SqlParameter("@bjlxyb", SqlDbType.Decimal, 9), new SqlParameter("@bwlxrmb", SqlDbType.Decimal, 9), new SqlParameter("@bwlxyb", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@bz", SqlDbType.VarChar, 500), new SqlParameter("@cjlxrmb", SqlDbType.Decimal, 9), new SqlParameter("@cjlxyb", SqlDbType.Decimal, 9), new SqlParameter("@dkrmb", SqlDbType.Decimal, 9), new SqlParameter("@dkyb", SqlDbType.Decimal, 9), new SqlParameter("@hbmc", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@lxjzrq", SqlDbType.VarChar, 500), new SqlParameter("@lxqsrq", SqlDbType.VarChar, 500), new SqlParameter("@sbh", SqlDbType.VarChar, 500), new SqlParameter("@yl", SqlDbType.Decimal, 9), new SqlParameter("@yslx", SqlDbType.Decimal, 9), new SqlParameter("@zhl", SqlDbType.Decimal, 9) };
            // Array indexes follow the alphabetical construction order, so index 4 is @bxh and
            // index 11 is @lc. Any insertion into that list shifts every later index here.
            parameters[0].Value = model.bjlxrmb;
            parameters[1].Value = model.bjlxyb;
            parameters[2].Value = model.bwlxrmb;
            parameters[3].Value = model.bwlxyb;
            parameters[4].Value = model.bxh;
            parameters[5].Value = model.bz;
            parameters[6].Value = model.cjlxrmb;
            parameters[7].Value = model.cjlxyb;
            parameters[8].Value = model.dkrmb;
            parameters[9].Value = model.dkyb;
            parameters[10].Value = model.hbmc;
            parameters[11].Value = model.lc;
            parameters[12].Value = model.lxjzrq;
            parameters[13].Value = model.lxqsrq;
            parameters[14].Value = model.sbh;
            parameters[15].Value = model.yl;
            parameters[16].Value = model.yslx;
            parameters[17].Value = model.zhl;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302003 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first row of the first table mapped to a model, or null when the bxh/lc pair
        /// matches nothing, so callers must check for null.
        /// </summary>
        public Model.TS_YYS_20302003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bjlxrmb,bjlxyb,bwlxrmb,bwlxyb,bxh,bz,cjlxrmb,cjlxyb,dkrmb,dkyb,hbmc,lc,lxjzrq,lxqsrq,sbh,yl,yslx,zhl from TS_YYS_20302003 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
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
        /// The delete of group inBXH is queued ahead of the inserts so it does not wipe them out.
        /// The inserted rows take bxh from each item, not from inBXH. An empty list queues only the
        /// delete, and a null list throws in the loop before ExecuteSqlTran is called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302003 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
