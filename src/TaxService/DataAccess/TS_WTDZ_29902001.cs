/*
 * Maps the TS_WTDZ_29902001 table to Model.TS_WTDZ_29902001 through DbHelperSQL, using lower-case
 * column and property names throughout. DataRowToModel converts a DataRow, GetModel and GetList
 * read through DbHelperSQL.Query, and Delete removes the rows matching both bxh and lc.
 * DeleteAddTran works more broadly: it clears every row of one bxh, whatever its lc, then inserts
 * each model built by the private GetAddSql. It passes that ordered list of delete and inserts to
 * DbHelperSQL.ExecuteSqlTran in one call.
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
    /// 数据访问类:TS_WTDZ_29902001
    /// </summary>
    public class TS_WTDZ_29902001
    {
        /// <summary>
        /// Hands the name BXH and this table's name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_WTDZ_29902001");
        }
        /// <summary>
        /// Reads the 16 selected columns by their lower-case names; a row lacking one throws
        /// ArgumentException. A null row returns a blank model rather than null.
        /// </summary>
        public Model.TS_WTDZ_29902001 DataRowToModel(DataRow row)
        {
            Model.TS_WTDZ_29902001 model = new Model.TS_WTDZ_29902001();
            if (row != null)
            {
                // A NULL column shows as DBNull.Value, whose text is "", so the empty test skips
                // it and the property keeps its default. Non-empty text that does not parse throws
                // FormatException.
                if ((row["ydzse"] != null) && (row["ydzse"].ToString() != ""))
                {
                    model.ydzse = decimal.Parse(row["ydzse"].ToString());
                }
                // Example: a bxh of 25 reads as "25", and int.Parse stores 25.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["dzhs"] != null) && (row["dzhs"].ToString() != ""))
                {
                    model.dzhs = decimal.Parse(row["dzhs"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["jsyj"] != null) && (row["jsyj"].ToString() != ""))
                {
                    // jsyj is parsed as a decimal here, with the current culture's decimal
                    // separator.
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                // sqq and sqz are copied as text with no parsing, so any stored format passes
                // through unchanged.
                if ((row["sqq"] != null) && (row["sqq"].ToString() != ""))
                {
                    model.sqq = row["sqq"].ToString();
                }
                if ((row["sqz"] != null) && (row["sqz"].ToString() != ""))
                {
                    model.sqz = row["sqz"].ToString();
                }
                if ((row["sshy"] != null) && (row["sshy"].ToString() != ""))
                {
                    model.sshy = row["sshy"].ToString();
                }
                if ((row["yidzse"] != null) && (row["yidzse"].ToString() != ""))
                {
                    model.yidzse = decimal.Parse(row["yidzse"].ToString());
                }
                if ((row["yjse"] != null) && (row["yjse"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zsxm"] != null) && (row["zsxm"].ToString() != ""))
                {
                    model.zsxm = row["zsxm"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the raw DataSet from DbHelperSQL.Query for callers to read or convert row by
        /// row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ydzse,bxh,dwse,dzhs,jmse,jsyj,lc,sl,sqq,sqz,sshy,yidzse,yjse,ynse,zspm,zsxm ");
            builder.Append(" FROM TS_WTDZ_29902001 ");
            // strWhere is added verbatim after " where " and must be a full SQL condition. A blank
            // string returns all rows, and null throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert text with its SqlParameter array, boxed as object, for
        /// DbHelperSQL.ExecuteSqlTran; nothing runs here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_WTDZ_29902001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_WTDZ_29902001(");
            builder.Append("ydzse,bxh,dwse,dzhs,jmse,jsyj,lc,sl,sqq,sqz,sshy,yidzse,yjse,ynse,zspm,zsxm)");
            builder.Append(" values (");
            builder.Append("@ydzse,@bxh,@dwse,@dzhs,@jmse,@jsyj,@lc,@sl,@sqq,@sqz,@sshy,@yidzse,@yjse,@ynse,@zspm,@zsxm)");
            // Values are assigned by index below, so this order must stay in step: index 1 is
            // @bxh, 6 is @lc, and 8 and 9 are @sqq and @sqz, sent as VarChar.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ydzse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@dzhs", SqlDbType.Decimal, 9), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@jsyj", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@sshy", SqlDbType.VarChar, 500), new SqlParameter("@yidzse", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zsxm", SqlDbType.VarChar, 500) };
            // A property left as C# null is not sent by SqlClient and makes the insert fail, so
            // text fields that DataRowToModel skipped as NULL need a value first.
            parameters[0].Value = model.ydzse;
            parameters[1].Value = model.bxh;
            parameters[2].Value = model.dwse;
            parameters[3].Value = model.dzhs;
            parameters[4].Value = model.jmse;
            parameters[5].Value = model.jsyj;
            parameters[6].Value = model.lc;
            parameters[7].Value = model.sl;
            parameters[8].Value = model.sqq;
            parameters[9].Value = model.sqz;
            parameters[10].Value = model.sshy;
            parameters[11].Value = model.yidzse;
            parameters[12].Value = model.yjse;
            parameters[13].Value = model.ynse;
            parameters[14].Value = model.zspm;
            parameters[15].Value = model.zsxm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes only the rows matching both bxh and lc, unlike the delete inside DeleteAddTran,
        /// which matches bxh alone.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_WTDZ_29902001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // True when DbHelperSQL.ExecuteSql reports at least one row; a pair with no rows gives
            // false.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Selects by bxh and lc with typed parameters and converts the result; returns null when
        /// nothing matches.
        /// </summary>
        public Model.TS_WTDZ_29902001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ydzse,bxh,dwse,dzhs,jmse,jsyj,lc,sl,sqq,sqz,sshy,yidzse,yjse,ynse,zspm,zsxm from TS_WTDZ_29902001 ");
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
        /// Rebuilds the rows of inBXH from lst. The delete is queued ahead of the inserts, so it
        /// clears old rows before the new ones are added. Example: inBXH 9 and two models give the
        /// delete for 9, then two inserts; an empty lst gives the delete alone.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_WTDZ_29902001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_WTDZ_29902001 ");
                // This delete filters on bxh only, so every lc under inBXH is removed, not just
                // those present in lst.
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert uses the model's own bxh, which is not compared with inBXH.
            foreach (Model.TS_WTDZ_29902001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Delete and inserts go to DbHelperSQL.ExecuteSqlTran together in one call, and this
            // method returns nothing.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
