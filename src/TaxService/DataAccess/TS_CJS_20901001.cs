/*
 * Reads and writes rows of table TS_CJS_20901001, whose 17 lower-case columns are mostly decimal
 * amounts plus the integers bxh and lc and four text columns, through DbHelperSQL. GetList and
 * GetModel query the table, and DataRowToModel turns a returned row into a Model.TS_CJS_20901001.
 * Deletes work by bxh alone or by the bxh and lc pair. DeleteAddTran replaces all rows of one bxh:
 * it queues a delete and then one GetAddSql insert per model, and passes the ordered list to
 * DbHelperSQL.ExecuteSqlTran. No state is held between calls.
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
    /// 数据访问类:TS_CJS_20901001
    /// </summary>
    public class TS_CJS_20901001
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CJS_20901001");
        }
        /// <summary>
        /// Maps a row holding the 17 columns of the select lists below; a missing column throws
        /// ArgumentException from the DataRow indexer, and a null row gives a model with all
        /// defaults.
        /// </summary>
        public Model.TS_CJS_20901001 DataRowToModel(DataRow row)
        {
            Model.TS_CJS_20901001 model = new Model.TS_CJS_20901001();
            if (row != null)
            {
                // Every column, text ones included, is copied only when its text is non-empty, so
                // a NULL (DBNull, whose ToString is empty) or an empty string leaves the model's
                // default in place; numeric text is parsed under the current culture and
                // non-numeric text throws FormatException.
                if ((row["bqybse"] != null) && (row["bqybse"].ToString() != ""))
                {
                    model.bqybse = decimal.Parse(row["bqybse"].ToString());
                }
                if ((row["bqjmse"] != null) && (row["bqjmse"].ToString() != ""))
                {
                    model.bqjmse = decimal.Parse(row["bqjmse"].ToString());
                }
                if ((row["bqyjse"] != null) && (row["bqyjse"].ToString() != ""))
                {
                    model.bqyjse = decimal.Parse(row["bqyjse"].ToString());
                }
                if ((row["bqynse"] != null) && (row["bqynse"].ToString() != ""))
                {
                    model.bqynse = decimal.Parse(row["bqynse"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["hj"] != null) && (row["hj"].ToString() != ""))
                {
                    model.hj = decimal.Parse(row["hj"].ToString());
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jze"] != null) && (row["jze"].ToString() != ""))
                {
                    model.jze = decimal.Parse(row["jze"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["mdse"] != null) && (row["mdse"].ToString() != ""))
                {
                    model.mdse = decimal.Parse(row["mdse"].ToString());
                }
                // rdpzuuid, jmxzdm, szdm and szmc are the only text columns; bxh and lc are parsed
                // as int and all the others as decimal.
                if ((row["rdpzuuid"] != null) && (row["rdpzuuid"].ToString() != ""))
                {
                    model.rdpzuuid = row["rdpzuuid"].ToString();
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["szdm"] != null) && (row["szdm"].ToString() != ""))
                {
                    model.szdm = row["szdm"].ToString();
                }
                if ((row["szmc"] != null) && (row["szmc"].ToString() != ""))
                {
                    model.szmc = row["szmc"].ToString();
                }
                if ((row["xfse"] != null) && (row["xfse"].ToString() != ""))
                {
                    model.xfse = decimal.Parse(row["xfse"].ToString());
                }
                if ((row["yyse"] != null) && (row["yyse"].ToString() != ""))
                {
                    model.yyse = decimal.Parse(row["yyse"].ToString());
                }
                if ((row["zzse"] != null) && (row["zzse"].ToString() != ""))
                {
                    model.zzse = decimal.Parse(row["zzse"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Adds a WHERE clause only when strWhere has non-whitespace text, appended verbatim, so it
        /// must be a full condition using these lower-case column names; a null strWhere throws
        /// NullReferenceException from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqybse,bqjmse,bqyjse,bqynse,bxh,hj,jmxzdm,jze,lc,mdse,rdpzuuid,sl,szdm,szmc,xfse,yyse,zzse ");
            builder.Append(" FROM TS_CJS_20901001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Prepares, but does not run, an insert of all 17 columns: SQL text paired with a fresh
        /// SqlParameter array boxed as object. The indexes follow the column list, so bxh is 4 and
        /// lc is 8, and all four lists must change together.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CJS_20901001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CJS_20901001(");
            builder.Append("bqybse,bqjmse,bqyjse,bqynse,bxh,hj,jmxzdm,jze,lc,mdse,rdpzuuid,sl,szdm,szmc,xfse,yyse,zzse)");
            builder.Append(" values (");
            builder.Append("@bqybse,@bqjmse,@bqyjse,@bqynse,@bxh,@hj,@jmxzdm,@jze,@lc,@mdse,@rdpzuuid,@sl,@szdm,@szmc,@xfse,@yyse,@zzse)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bqybse", SqlDbType.Decimal, 9), new SqlParameter("@bqjmse", SqlDbType.Decimal, 9), new SqlParameter("@bqyjse", SqlDbType.Decimal, 9), new SqlParameter("@bqynse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@hj", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jze", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@mdse", SqlDbType.Decimal, 9), new SqlParameter("@rdpzuuid", SqlDbType.VarChar, 500), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@szdm", SqlDbType.VarChar, 500), new SqlParameter("@szmc", SqlDbType.VarChar, 500), new SqlParameter("@xfse", SqlDbType.Decimal, 9), new SqlParameter("@yyse", SqlDbType.Decimal, 9), new SqlParameter("@zzse", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bqybse;
            parameters[1].Value = model.bqjmse;
            parameters[2].Value = model.bqyjse;
            parameters[3].Value = model.bqynse;
            parameters[4].Value = model.bxh;
            parameters[5].Value = model.hj;
            parameters[6].Value = model.jmxzdm;
            parameters[7].Value = model.jze;
            parameters[8].Value = model.lc;
            parameters[9].Value = model.mdse;
            parameters[10].Value = model.rdpzuuid;
            parameters[11].Value = model.sl;
            parameters[12].Value = model.szdm;
            parameters[13].Value = model.szmc;
            parameters[14].Value = model.xfse;
            parameters[15].Value = model.yyse;
            parameters[16].Value = model.zzse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this bxh whatever its lc; returns true only when
        /// DbHelperSQL.ExecuteSql reports more than zero rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CJS_20901001 ");
            builder.Append(" where bxh=@bxh ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes only rows matching both bxh and lc; true when the reported count is above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CJS_20901001 ");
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
        /// Returns the first row matching the bxh and lc pair, or null when there is none; any
        /// further matches are ignored.
        /// </summary>
        public Model.TS_CJS_20901001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqybse,bqjmse,bqyjse,bqynse,bxh,hj,jmxzdm,jze,lc,mdse,rdpzuuid,sl,szdm,szmc,xfse,yyse,zzse from TS_CJS_20901001 ");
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
        /// Replaces all rows for inBXH with lst in one ExecuteSqlTran call. The delete comes first
        /// so it cannot remove the new rows, and item bxh values are inserted as set rather than
        /// forced to inBXH. An empty lst leaves only the delete, and a null lst throws
        /// NullReferenceException before anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CJS_20901001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CJS_20901001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CJS_20901001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
