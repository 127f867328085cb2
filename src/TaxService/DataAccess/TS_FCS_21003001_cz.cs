/*
 * Maps table TS_FCS_21003001_cz to Model.TS_FCS_21003001_cz. It offers an existence check, single
 * insert, update, delete and lookup by the key pair bxh and lc, plus filtered, top-N, counted and
 * paged reads. Reads return DataSets from DbHelperSQL, and DataRowToModel converts one row into a
 * model. DeleteAddTran replaces a whole bxh group: GetDeleteSql and GetAddSql only build
 * SQL-and-parameter pairs, which are queued with the delete first and passed to
 * DbHelperSQL.ExecuteSqlTran together. Parameters here are declared as Char and Float, while the
 * model holds strings and nullable decimals.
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
    using System.Windows.Forms;

    public class TS_FCS_21003001_cz
    {
        /// <summary>
        /// Unlike the other classes, this one passes the column name in lower case, bxh, to
        /// DbHelperSQL.GetMaxID along with the table name.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("bxh", "TS_FCS_21003001_cz");
        }

        /// <summary>
        /// Counts rows matching both bxh and lc and lets DbHelperSQL.Exists decide the boolean from
        /// that count.
        /// </summary>
        public bool Exists(int bxh, int lc)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TS_FCS_21003001_cz");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Inserts one row at once and reports true when DbHelperSQL.ExecuteSql returns a count
        /// above zero. GetAddSql builds the same statement for queued use, so any column change
        /// must be made in both.
        /// </summary>
        public bool Add(Model.TS_FCS_21003001_cz model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TS_FCS_21003001_cz(");
            strSql.Append("bxh,lc,fcbh,jmszjsr,sl,jmxzdm,jmxzmc,jmse)");
            strSql.Append(" values (");
            strSql.Append("@bxh,@lc,@fcbh,@jmszjsr,@sl,@jmxzdm,@jmxzmc,@jmse)");
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@fcbh", SqlDbType.Char, 30), new SqlParameter("@jmszjsr", SqlDbType.Float, 8), new SqlParameter("@sl", SqlDbType.Float, 8), new SqlParameter("@jmxzdm", SqlDbType.Char, 8), new SqlParameter("@jmxzmc", SqlDbType.Char, 200), new SqlParameter("@jmse", SqlDbType.Float, 8)
             };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.fcbh;
            parameters[3].Value = model.jmszjsr;
            parameters[4].Value = model.sl;
            parameters[5].Value = model.jmxzdm;
            parameters[6].Value = model.jmxzmc;
            parameters[7].Value = model.jmse;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Rewrites every non-key column of the row found by model.bxh and model.lc; the key
        /// columns themselves are never changed. Returns false when no row has that pair, and no
        /// row is inserted in that case.
        /// </summary>
        public bool Update(Model.TS_FCS_21003001_cz model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TS_FCS_21003001_cz set ");
            strSql.Append("fcbh=@fcbh,");
            strSql.Append("jmszjsr=@jmszjsr,");
            strSql.Append("sl=@sl,");
            strSql.Append("jmxzdm=@jmxzdm,");
            strSql.Append("jmxzmc=@jmxzmc,");
            strSql.Append("jmse=@jmse");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            // The parameter order differs from the SQL text: the six set values come first and the
            // two keys last. The assignments below follow this array's indices.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@fcbh", SqlDbType.Char, 30), new SqlParameter("@jmszjsr", SqlDbType.Float, 8), new SqlParameter("@sl", SqlDbType.Float, 8), new SqlParameter("@jmxzdm", SqlDbType.Char, 8), new SqlParameter("@jmxzmc", SqlDbType.Char, 200), new SqlParameter("@jmse", SqlDbType.Float, 8), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4)
             };
            parameters[0].Value = model.fcbh;
            parameters[1].Value = model.jmszjsr;
            parameters[2].Value = model.sl;
            parameters[3].Value = model.jmxzdm;
            parameters[4].Value = model.jmxzmc;
            parameters[5].Value = model.jmse;
            parameters[6].Value = model.bxh;
            parameters[7].Value = model.lc;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Deletes the single bxh/lc row. Returns true when the helper reports more than zero rows
        /// affected.
        /// </summary>
        public bool Delete(int bxh, int lc)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_FCS_21003001_cz ");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Uses top 1, so at most one row comes back; returns null when the pair isn't found.
        /// </summary>
        public Model.TS_FCS_21003001_cz GetModel(int bxh, int lc)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 bxh,lc,fcbh,jmszjsr,sl,jmxzdm,jmxzmc,jmse from TS_FCS_21003001_cz ");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Fills a model from one row. Unlike the parsers in the other classes, the string columns
        /// fcbh, jmxzdm and jmxzmc are checked only for null, so a DBNull becomes an empty string
        /// instead of being skipped. Numeric columns use Convert.ToDecimal on the raw value into
        /// nullable decimals, so DBNull leaves them null.
        /// </summary>
        public Model.TS_FCS_21003001_cz DataRowToModel(DataRow row)
        {
            Model.TS_FCS_21003001_cz model = new Model.TS_FCS_21003001_cz();
            if (row != null)
            {
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if (row["fcbh"] != null)
                {
                    model.fcbh = row["fcbh"].ToString();
                }
                if ((row["jmszjsr"] != null) && (row["jmszjsr"].ToString() != ""))
                {
                    model.jmszjsr = new decimal?(Convert.ToDecimal(row["jmszjsr"]));
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = new decimal?(Convert.ToDecimal(row["sl"]));
                }
                if (row["jmxzdm"] != null)
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if (row["jmxzmc"] != null)
                {
                    model.jmxzmc = row["jmxzmc"].ToString();
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = new decimal?(Convert.ToDecimal(row["jmse"]));
                }
            }
            return model;
        }

        /// <summary>
        /// Selects the eight model columns. strWhere is appended as written after where: blank
        /// means every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select bxh,lc,fcbh,jmszjsr,sl,jmxzdm,jmxzmc,jmse ");
            strSql.Append(" FROM TS_FCS_21003001_cz ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A Top above zero adds a top clause, so 0 or a negative value returns all matches.
        /// filedOrder is appended after order by unconditionally, so it must name a valid sort even
        /// when no ordering is wanted.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" bxh,lc,fcbh,jmszjsr,sl,jmxzdm,jmxzmc,jmse ");
            strSql.Append(" FROM TS_FCS_21003001_cz ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns the count from DbHelperSQL.GetSingle, or 0 when the helper returns null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TS_FCS_21003001_cz ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Numbers rows with ROW_NUMBER over the given order, counting from 1, and keeps those
        /// numbered between startIndex and endIndex inclusive. For example, startIndex 11 and
        /// endIndex 20 return the second page of ten. Each result row carries an extra Row column
        /// besides the table's own columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with T., so it must start with a column of this table; a blank
            // value falls back to lc descending. A null orderby throws at Trim before
            // IsNullOrEmpty is reached.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.lc desc");
            }
            strSql.Append(")AS Row, T.*  from TS_FCS_21003001_cz T ");
            // The filter sits inside the subquery, so numbering counts only rows that pass it.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Queues the bxh-wide delete first, then one insert per item, and runs them all through
        /// DbHelperSQL.ExecuteSqlTran. Each insert keeps the item's own bxh, and an empty list
        /// leaves only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_FCS_21003001_cz> inLst)
        {
            List<KeyValuePair<string, object>> sQLStringList = new List<KeyValuePair<string, object>> {
                this.GetDeleteSql(inBXH)
            };
            foreach (Model.TS_FCS_21003001_cz tscz in inLst)
            {
                sQLStringList.Add(this.GetAddSql(tscz));
            }
            DbHelperSQL.ExecuteSqlTran(sQLStringList);
        }

        /// <summary>
        /// Builds, without running, a delete of every row with the given bxh, whatever its lc.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_FCS_21003001_cz ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Uses the same insert SQL and parameters as Add, but returns them as a SQL-and-parameter
        /// pair for DeleteAddTran instead of executing. Values are bound by index, so this must
        /// change together with Add.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_FCS_21003001_cz model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TS_FCS_21003001_cz(");
            strSql.Append("bxh,lc,fcbh,jmszjsr,sl,jmxzdm,jmxzmc,jmse)");
            strSql.Append(" values (");
            strSql.Append("@bxh,@lc,@fcbh,@jmszjsr,@sl,@jmxzdm,@jmxzmc,@jmse)");
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@fcbh", SqlDbType.Char, 30), new SqlParameter("@jmszjsr", SqlDbType.Float, 8), new SqlParameter("@sl", SqlDbType.Float, 8), new SqlParameter("@jmxzdm", SqlDbType.Char, 8), new SqlParameter("@jmxzmc", SqlDbType.Char, 200), new SqlParameter("@jmse", SqlDbType.Float, 8)
             };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.fcbh;
            parameters[3].Value = model.jmszjsr;
            parameters[4].Value = model.sl;
            parameters[5].Value = model.jmxzdm;
            parameters[6].Value = model.jmxzmc;
            parameters[7].Value = model.jmse;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
