/*
 * Reads and writes rows of table TS_YYS_20301001 through the static DbHelperSQL helper, mapping
 * each row to and from a Model.TS_YYS_20301001 object. GetList returns a raw DataSet, while
 * GetModel passes the first matching row through DataRowToModel. Single lookups and deletes
 * address a row by the pair bxh and lc. DeleteAddTran works on every row sharing one bxh: it
 * queues a delete for that bxh, then one insert per model built by GetAddSql, and hands the whole
 * list to DbHelperSQL.ExecuteSqlTran. The class holds no fields, so calls do not depend on one
 * another.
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
    /// 数据访问类:TS_YYS_20301001
    /// </summary>
    public class TS_YYS_20301001
    {
        /// <summary>
        /// Passes the column name "BXH" and this table's name to DbHelperSQL.GetMaxID and returns
        /// whatever integer that helper computes.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20301001");
        }
        /// <summary>
        /// Copies each of the twenty selected columns into the matching model property. Numeric
        /// columns go through int.Parse or decimal.Parse on their string form. The DataRow indexer
        /// throws if a column is absent, so the row must come from a query selecting all of these
        /// names, as GetModel's does.
        /// </summary>
        public Model.TS_YYS_20301001 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20301001 model = new Model.TS_YYS_20301001();
            // A null row is not an error here: the caller gets a new model with every property at
            // its default.
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is "", so the guard skips
                // it. For example, a NULL bqsk_mse leaves model.bqsk_mse at its default instead of
                // reaching decimal.Parse, which would throw on an empty string.
                if ((row["bqsk_mse"] != null) && (row["bqsk_mse"].ToString() != ""))
                {
                    model.bqsk_mse = decimal.Parse(row["bqsk_mse"].ToString());
                }
                if ((row["bqsk_xj"] != null) && (row["bqsk_xj"].ToString() != ""))
                {
                    model.bqsk_xj = decimal.Parse(row["bqsk_xj"].ToString());
                }
                if ((row["bqsk_ynse"] != null) && (row["bqsk_ynse"].ToString() != ""))
                {
                    model.bqsk_ynse = decimal.Parse(row["bqsk_ynse"].ToString());
                }
                if ((row["bqyj_kjse"] != null) && (row["bqyj_kjse"].ToString() != ""))
                {
                    model.bqyj_kjse = decimal.Parse(row["bqyj_kjse"].ToString());
                }
                if ((row["bqyj_qjse"] != null) && (row["bqyj_qjse"].ToString() != ""))
                {
                    model.bqyj_qjse = decimal.Parse(row["bqyj_qjse"].ToString());
                }
                if ((row["bqyj_xj"] != null) && (row["bqyj_xj"].ToString() != ""))
                {
                    model.bqyj_xj = decimal.Parse(row["bqyj_xj"].ToString());
                }
                if ((row["bqyj_ynse"] != null) && (row["bqyj_ynse"].ToString() != ""))
                {
                    model.bqyj_ynse = decimal.Parse(row["bqyj_ynse"].ToString());
                }
                if ((row["bqyn_qjse"] != null) && (row["bqyn_qjse"].ToString() != ""))
                {
                    model.bqyn_qjse = decimal.Parse(row["bqyn_qjse"].ToString());
                }
                if ((row["bqyn_xj"] != null) && (row["bqyn_xj"].ToString() != ""))
                {
                    model.bqyn_xj = decimal.Parse(row["bqyn_xj"].ToString());
                }
                if ((row["bqyn_ynse"] != null) && (row["bqyn_ynse"].ToString() != ""))
                {
                    model.bqyn_ynse = decimal.Parse(row["bqyn_ynse"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["cqqjse"] != null) && (row["cqqjse"].ToString() != ""))
                {
                    model.cqqjse = decimal.Parse(row["cqqjse"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["mssr"] != null) && (row["mssr"].ToString() != ""))
                {
                    model.mssr = decimal.Parse(row["mssr"].ToString());
                }
                if ((row["qqdjse"] != null) && (row["qqdjse"].ToString() != ""))
                {
                    model.qqdjse = decimal.Parse(row["qqdjse"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                // xm is the one text column, so it is copied as a string without parsing.
                if ((row["xm"] != null) && (row["xm"].ToString() != ""))
                {
                    model.xm = row["xm"].ToString();
                }
                if ((row["ysjcxmje"] != null) && (row["ysjcxmje"].ToString() != ""))
                {
                    model.ysjcxmje = decimal.Parse(row["ysjcxmje"].ToString());
                }
                if ((row["yssr"] != null) && (row["yssr"].ToString() != ""))
                {
                    model.yssr = decimal.Parse(row["yssr"].ToString());
                }
                if ((row["ysyye"] != null) && (row["ysyye"].ToString() != ""))
                {
                    model.ysyye = decimal.Parse(row["ysyye"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds a select of all twenty columns and appends the caller's text verbatim after "
        /// where ". A blank or all-space strWhere returns the whole table. A null strWhere throws
        /// at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqsk_mse,bqsk_xj,bqsk_ynse,bqyj_kjse,bqyj_qjse,bqyj_xj,bqyj_ynse,bqyn_qjse,bqyn_xj,bqyn_ynse,bxh,cqqjse,lc,mssr,qqdjse,sl,xm,ysjcxmje,yssr,ysyye ");
            builder.Append(" FROM TS_YYS_20301001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs an insert statement for one model with its SqlParameter array, boxed as object.
        /// The pair is not executed here: DeleteAddTran collects these pairs for a single
        /// ExecuteSqlTran call.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20301001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20301001(");
            builder.Append("bqsk_mse,bqsk_xj,bqsk_ynse,bqyj_kjse,bqyj_qjse,bqyj_xj,bqyj_ynse,bqyn_qjse,bqyn_xj,bqyn_ynse,bxh,cqqjse,lc,mssr,qqdjse,sl,xm,ysjcxmje,yssr,ysyye)");
            builder.Append(" values (");
            builder.Append("@bqsk_mse,@bqsk_xj,@bqsk_ynse,@bqyj_kjse,@bqyj_qjse,@bqyj_xj,@bqyj_ynse,@bqyn_qjse,@bqyn_xj,@bqyn_ynse,@bxh,@cqqjse,@lc,@mssr,@qqdjse,@sl,@xm,@ysjcxmje,@yssr,@ysyye)");
            // Values are assigned by array index below, so the order of this array must match the
            // assignments. Each parameter name must also match a placeholder in the values list;
            // inserting or moving a column means changing all three places together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bqsk_mse", SqlDbType.Decimal, 9), new SqlParameter("@bqsk_xj", SqlDbType.Decimal, 9), new SqlParameter("@bqsk_ynse", SqlDbType.Decimal, 9), new SqlParameter("@bqyj_kjse", SqlDbType.Decimal, 9), new SqlParameter("@bqyj_qjse", SqlDbType.Decimal, 9), new SqlParameter("@bqyj_xj", SqlDbType.Decimal, 9), new SqlParameter("@bqyj_ynse", SqlDbType.Decimal, 9), new SqlParameter("@bqyn_qjse", SqlDbType.Decimal, 9), new SqlParameter("@bqyn_xj", SqlDbType.Decimal, 9), new SqlParameter("@bqyn_ynse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@cqqjse", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@mssr", SqlDbType.Decimal, 9), new SqlParameter("@qqdjse", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@xm", SqlDbType.VarChar, 500), new SqlParameter("@ysjcxmje", SqlDbType.Decimal, 9), new SqlParameter("@yssr", SqlDbType.Decimal, 9), new SqlParameter("@ysyye", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bqsk_mse;
            parameters[1].Value = model.bqsk_xj;
            parameters[2].Value = model.bqsk_ynse;
            parameters[3].Value = model.bqyj_kjse;
            parameters[4].Value = model.bqyj_qjse;
            parameters[5].Value = model.bqyj_xj;
            parameters[6].Value = model.bqyj_ynse;
            parameters[7].Value = model.bqyn_qjse;
            parameters[8].Value = model.bqyn_xj;
            parameters[9].Value = model.bqyn_ynse;
            parameters[10].Value = model.bxh;
            parameters[11].Value = model.cqqjse;
            parameters[12].Value = model.lc;
            parameters[13].Value = model.mssr;
            parameters[14].Value = model.qqdjse;
            parameters[15].Value = model.sl;
            parameters[16].Value = model.xm;
            parameters[17].Value = model.ysjcxmje;
            parameters[18].Value = model.yssr;
            parameters[19].Value = model.ysyye;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes the rows matching both bxh and lc. It returns true only when the count that
        /// DbHelperSQL.ExecuteSql returns is positive, so a key with no row gives false rather than
        /// an exception.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20301001 ");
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
        /// Looks up by bxh and lc and returns null when nothing matches.
        /// </summary>
        public Model.TS_YYS_20301001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqsk_mse,bqsk_xj,bqsk_ynse,bqyj_kjse,bqyj_qjse,bqyj_xj,bqyj_ynse,bqyn_qjse,bqyn_xj,bqyn_ynse,bxh,cqqjse,lc,mssr,qqdjse,sl,xm,ysjcxmje,yssr,ysyye from TS_YYS_20301001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row of the first table is mapped; any further matches are ignored.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the rows for inBXH. The delete is queued first, so rows inserted from lst are
        /// not removed by it. An insert whose bxh differs from inBXH is still added, under its own
        /// bxh.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20301001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20301001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty lst leaves only the delete in the batch, which clears every row for inBXH.
            foreach (Model.TS_YYS_20301001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
