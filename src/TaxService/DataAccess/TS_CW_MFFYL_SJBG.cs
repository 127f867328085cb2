/*
 * Reads and rewrites rows of the TS_CW_MFFYL_SJBG table, whose rows are grouped by the integer BXH
 * column. GetList builds a SELECT of the eight columns with an optional caller-supplied filter and
 * returns the DataSet from DbHelperSQL.Query, and DataRowToModel turns one row of that result into
 * a Model.TS_CW_MFFYL_SJBG. DeleteAddTran replaces a whole BXH group: it queues one delete for the
 * group, then one insert per model built by GetAddSql, and passes the whole list to
 * DbHelperSQL.ExecuteSqlTran in a single call. The class keeps no fields, so nothing carries over
 * between calls.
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
    /// 数据访问类:TS_CW_MFFYL_SJBG
    /// </summary>
    public class TS_CW_MFFYL_SJBG
    {
        /// <summary>
        /// Passes BXH and the table name to DbHelperSQL.GetMaxID; the number returned is whatever
        /// that helper computes.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_MFFYL_SJBG");
        }
        /// <summary>
        /// Copies each column into the model only when its text is non-empty; a database NULL
        /// arrives as DBNull, whose ToString is empty, so that property keeps the model's default.
        /// A null row yields an all-default model rather than null, and a column missing from the
        /// row's table makes the indexer throw.
        /// </summary>
        public Model.TS_CW_MFFYL_SJBG DataRowToModel(DataRow row)
        {
            Model.TS_CW_MFFYL_SJBG model = new Model.TS_CW_MFFYL_SJBG();
            if (row != null)
            {
                if ((row["BGBH"] != null) && (row["BGBH"].ToString() != ""))
                {
                    model.BGBH = row["BGBH"].ToString();
                }
                if ((row["BSND"] != null) && (row["BSND"].ToString() != ""))
                {
                    model.BSND = row["BSND"].ToString();
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["KJSSWS"] != null) && (row["KJSSWS"].ToString() != ""))
                {
                    model.KJSSWS = row["KJSSWS"].ToString();
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["SJQKJYJ_MC"] != null) && (row["SJQKJYJ_MC"].ToString() != ""))
                {
                    model.SJQKJYJ_MC = row["SJQKJYJ_MC"].ToString();
                }
                if ((row["ZCKJSQZ"] != null) && (row["ZCKJSQZ"].ToString() != ""))
                {
                    model.ZCKJSQZ = row["ZCKJSQZ"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BGBH,BSND,BXH,BZ,KJSSWS,LC,SJQKJYJ_MC,ZCKJSQZ ");
            builder.Append(" FROM TS_CW_MFFYL_SJBG ");
            // strWhere is appended verbatim after " where ", so it must be a complete SQL
            // condition; empty or blank text selects every row, and a null strWhere throws on
            // Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_MFFYL_SJBG model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_MFFYL_SJBG(");
            builder.Append("BGBH,BSND,BXH,BZ,KJSSWS,LC,SJQKJYJ_MC,ZCKJSQZ)");
            builder.Append(" values (");
            builder.Append("@BGBH,@BSND,@BXH,@BZ,@KJSSWS,@LC,@SJQKJYJ_MC,@ZCKJSQZ)");
            // Parameter positions follow the column list above, so the index assignments below
            // must keep the same order; text columns are declared VarChar of 500 and BXH and LC as
            // Int.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BGBH", SqlDbType.VarChar, 500), new SqlParameter("@BSND", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 500), new SqlParameter("@KJSSWS", SqlDbType.VarChar, 500), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SJQKJYJ_MC", SqlDbType.VarChar, 500), new SqlParameter("@ZCKJSQZ", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BGBH;
            parameters[1].Value = model.BSND;
            parameters[2].Value = model.BXH;
            parameters[3].Value = model.BZ;
            parameters[4].Value = model.KJSSWS;
            parameters[5].Value = model.LC;
            parameters[6].Value = model.SJQKJYJ_MC;
            parameters[7].Value = model.ZCKJSQZ;
            // The SQL text is the key and the SqlParameter array, boxed as object, is the value,
            // the pair shape that DeleteAddTran collects for ExecuteSqlTran.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The delete is the first entry and the inserts follow in list order. Each model's own BXH
        /// is inserted as it is, not replaced by inBXH, so callers set it to inBXH to rebuild the
        /// group in place. An empty list leaves only the delete; a null list throws in the foreach.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_MFFYL_SJBG> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_MFFYL_SJBG ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_MFFYL_SJBG item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
