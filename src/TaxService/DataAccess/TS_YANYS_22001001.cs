/*
 * Maps the eight columns of TS_YANYS_22001001 to Model.TS_YANYS_22001001 through DbHelperSQL,
 * using lower-case names. Reads go through GetModel, which looks up a bxh and lc pair, or GetList,
 * which takes a caller's condition, with DataRowToModel doing the conversion. Delete removes the
 * rows matching one bxh and lc pair. DeleteAddTran clears every row of a bxh and queues one insert
 * per model from GetAddSql, delete first, for a single DbHelperSQL.ExecuteSqlTran call.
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
    /// 数据访问类:TS_YANYS_22001001
    /// </summary>
    public class TS_YANYS_22001001
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID's result for the name BXH in this table, unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YANYS_22001001");
        }
        /// <summary>
        /// Reads all eight columns by name, and a missing one throws ArgumentException. A null row
        /// returns a blank model.
        /// </summary>
        public Model.TS_YANYS_22001001 DataRowToModel(DataRow row)
        {
            Model.TS_YANYS_22001001 model = new Model.TS_YANYS_22001001();
            if (row != null)
            {
                // NULL arrives as DBNull.Value with empty text, so it is skipped and the property
                // keeps its default. Example: yrkse stored as 150.5 reads as "150.5" and parses to
                // 150.5 under a culture whose decimal separator is a point.
                if ((row["yrkse"] != null) && (row["yrkse"].ToString() != ""))
                {
                    model.yrkse = decimal.Parse(row["yrkse"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                // lb is kept as text and is not parsed.
                if ((row["lb"] != null) && (row["lb"].ToString() != ""))
                {
                    model.lb = row["lb"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sgje"] != null) && (row["sgje"].ToString() != ""))
                {
                    model.sgje = decimal.Parse(row["sgje"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["yjse"] != null) && (row["yjse"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select yrkse,bxh,lb,lc,sgje,sl,yjse,ynse ");
            builder.Append(" FROM TS_YANYS_22001001 ");
            // strWhere is appended as raw SQL after " where "; blank returns all rows, and null
            // throws at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert text and boxed parameter array that DeleteAddTran queues; nothing
        /// executes here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YANYS_22001001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YANYS_22001001(");
            builder.Append("yrkse,bxh,lb,lc,sgje,sl,yjse,ynse)");
            builder.Append(" values (");
            builder.Append("@yrkse,@bxh,@lb,@lc,@sgje,@sl,@yjse,@ynse)");
            // Index order matters: 0 is @yrkse, 1 is @bxh, 2 is @lb and 3 is @lc, matching the
            // assignments below. A null lb is not sent by SqlClient and makes the insert fail.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@yrkse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lb", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sgje", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.yrkse;
            parameters[1].Value = model.bxh;
            parameters[2].Value = model.lb;
            parameters[3].Value = model.lc;
            parameters[4].Value = model.sgje;
            parameters[5].Value = model.sl;
            parameters[6].Value = model.yjse;
            parameters[7].Value = model.ynse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes only the rows matching both bxh and lc, and returns true when
        /// DbHelperSQL.ExecuteSql reports a count above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YANYS_22001001 ");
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
        /// Looks up by bxh and lc and returns null when no row matches.
        /// </summary>
        public Model.TS_YANYS_22001001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select yrkse,bxh,lb,lc,sgje,sl,yjse,ynse from TS_YANYS_22001001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is converted, and with no ORDER BY its choice among duplicates is
            // not fixed.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces all rows of inBXH with lst. The delete precedes the inserts in cmdLst, so the
        /// new rows survive it. Example: inBXH 2 with one model yields the delete, then one insert.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YANYS_22001001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YANYS_22001001 ");
                // This delete matches bxh only, so it clears every lc under inBXH, unlike Delete.
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each model keeps its own bxh, which is not checked against inBXH.
            foreach (Model.TS_YANYS_22001001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The full list goes to DbHelperSQL.ExecuteSqlTran in one call, with no result
            // returned.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
