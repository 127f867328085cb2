/*
 * Moves rows of the TS_ZYS_20702001 table to and from the model class of the same name, with every
 * statement run through the DbHelperSQL helper. Single-row methods identify a row by the pair bxh
 * and lc: Exists, Update, Delete and GetModel filter on both, while Add writes all thirteen
 * columns. GetModel runs a parameterised query and passes the first row to DataRowToModel, which
 * is public so callers can also convert rows from the data sets that GetList and GetListByPage
 * return. The list, count and paging methods append caller-supplied filter and order text to the
 * SQL as written, so that text must be valid SQL for this table. DeleteAddTran replaces every row
 * sharing one bxh with a new list, handing one delete followed by the inserts to ExecuteSqlTran.
 */
namespace Pelbevio.eTax.TaxService.DataAccess {
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:Model.TS_ZYS_20702001
    /// </summary>
    public class TS_ZYS_20702001 {
        /// <summary>
        /// Holds no fields; each method builds its own SQL text and parameter array per call.
        /// </summary>
        public TS_ZYS_20702001() {}

        /// <summary>
        /// 得到最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId() {
            // Delegates to DbHelperSQL.GetMaxID with the bxh column and this table name, so lc
            // plays no part in the result.
            return DbHelperSQL.GetMaxID("bxh", "TS_ZYS_20702001");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="bxh"></param>
        /// <param name="lc"></param>
        /// <returns></returns>
        public bool Exists(int bxh, int lc) {
            StringBuilder strSql = new StringBuilder();
            // Counts rows matching both key columns; the boolean comes from DbHelperSQL.Exists for
            // that count query.
            strSql.Append("select count(1) from TS_ZYS_20702001");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            // Values are assigned below by array index, so index 0 must stay bxh and index 1 must
            // stay lc.
            SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)			};
            parameters[0].Value = bxh;
            parameters[1].Value = lc;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001 model) {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TS_ZYS_20702001(");
            strSql.Append("bxh,lc,zspm,zszm,jsdw,xsl,dwse,bqynse,bqjmxl,bqjmse,jmxzdm,bqyjse,bqybse)");
            strSql.Append(" values (");
            strSql.Append("@bxh,@lc,@zspm,@zszm,@jsdw,@xsl,@dwse,@bqynse,@bqjmxl,@bqjmse,@jmxzdm,@bqyjse,@bqybse)");
            // Parameters are filled by index, so this declaration list, the column list above and
            // the assignments below must stay in the same order; adding a column means shifting
            // every later index.
            SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4),
					new SqlParameter("@zspm", SqlDbType.Char,30),
					new SqlParameter("@zszm", SqlDbType.Char,30),
					new SqlParameter("@jsdw", SqlDbType.Char,30),
					new SqlParameter("@xsl", SqlDbType.Float,8),
					new SqlParameter("@dwse", SqlDbType.Float,8),
					new SqlParameter("@bqynse", SqlDbType.Float,8),
					new SqlParameter("@bqjmxl", SqlDbType.Float,8),
					new SqlParameter("@bqjmse", SqlDbType.Float,8),
					new SqlParameter("@jmxzdm", SqlDbType.Char,8),
					new SqlParameter("@bqyjse", SqlDbType.Float,8),
					new SqlParameter("@bqybse", SqlDbType.Float,8)};
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zspm;
            parameters[3].Value = model.zszm;
            parameters[4].Value = model.jsdw;
            parameters[5].Value = model.xsl;
            parameters[6].Value = model.dwse;
            parameters[7].Value = model.bqynse;
            parameters[8].Value = model.bqjmxl;
            parameters[9].Value = model.bqjmse;
            parameters[10].Value = model.jmxzdm;
            parameters[11].Value = model.bqyjse;
            parameters[12].Value = model.bqybse;

            // True when ExecuteSql reports at least one inserted row, false when it reports zero.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if(rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001 model) {
            StringBuilder strSql = new StringBuilder();
            // Only the eleven non-key columns are set; bxh and lc appear only in the WHERE clause,
            // so a row's key cannot be changed through this method.
            strSql.Append("update TS_ZYS_20702001 set ");
            strSql.Append("zspm=@zspm,");
            strSql.Append("zszm=@zszm,");
            strSql.Append("jsdw=@jsdw,");
            strSql.Append("xsl=@xsl,");
            strSql.Append("dwse=@dwse,");
            strSql.Append("bqynse=@bqynse,");
            strSql.Append("bqjmxl=@bqjmxl,");
            strSql.Append("bqjmse=@bqjmse,");
            strSql.Append("jmxzdm=@jmxzdm,");
            strSql.Append("bqyjse=@bqyjse,");
            strSql.Append("bqybse=@bqybse");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            // Unlike Add, the key parameters sit last, at indexes 11 and 12, matching the
            // assignments below.
            SqlParameter[] parameters = {
					new SqlParameter("@zspm", SqlDbType.Char,30),
					new SqlParameter("@zszm", SqlDbType.Char,30),
					new SqlParameter("@jsdw", SqlDbType.Char,30),
					new SqlParameter("@xsl", SqlDbType.Float,8),
					new SqlParameter("@dwse", SqlDbType.Float,8),
					new SqlParameter("@bqynse", SqlDbType.Float,8),
					new SqlParameter("@bqjmxl", SqlDbType.Float,8),
					new SqlParameter("@bqjmse", SqlDbType.Float,8),
					new SqlParameter("@jmxzdm", SqlDbType.Char,8),
					new SqlParameter("@bqyjse", SqlDbType.Float,8),
					new SqlParameter("@bqybse", SqlDbType.Float,8),
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)};
            parameters[0].Value = model.zspm;
            parameters[1].Value = model.zszm;
            parameters[2].Value = model.jsdw;
            parameters[3].Value = model.xsl;
            parameters[4].Value = model.dwse;
            parameters[5].Value = model.bqynse;
            parameters[6].Value = model.bqjmxl;
            parameters[7].Value = model.bqjmse;
            parameters[8].Value = model.jmxzdm;
            parameters[9].Value = model.bqyjse;
            parameters[10].Value = model.bqybse;
            parameters[11].Value = model.bxh;
            parameters[12].Value = model.lc;

            // False means no row matched the bxh and lc pair; Update never inserts a missing row.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if(rows > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int bxh, int lc) {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_ZYS_20702001 ");
            // Removes only the row with this exact pair; GetDeleteSql is the variant that clears
            // every lc for one bxh.
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)			};
            parameters[0].Value = bxh;
            parameters[1].Value = lc;

            // True when at least one row was removed, false when nothing matched.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if(rows > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001 GetModel(int bxh, int lc) {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // top 1 limits the result to a single row even if several rows shared the pair.
            strSql.Append(" top 1 bxh,lc,zspm,zszm,jsdw,xsl,dwse,bqynse,bqjmxl,bqjmse,jmxzdm,bqyjse,bqybse from TS_ZYS_20702001 ");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)			};
            parameters[0].Value = bxh;
            parameters[1].Value = lc;

            Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001 model = new Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // No match yields null rather than an empty model, so callers must check the result
            // for null.
            if(ds.Tables[0].Rows.Count > 0) {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            } else {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001 DataRowToModel(DataRow row) {
            Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001 model = new Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001();
            // A null row returns a model whose properties all keep their defaults.
            if(row != null) {
                // Numeric columns are parsed from their text only when that text is non-empty, so
                // a DBNull, whose ToString is empty, leaves the property at its default instead of
                // throwing; the row must still contain every named column, or the indexer throws.
                if(row["bxh"] != null && row["bxh"].ToString() != "") {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if(row["lc"] != null && row["lc"].ToString() != "") {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                // String columns have no empty check, so a DBNull becomes an empty string rather
                // than null.
                if(row["zspm"] != null) {
                    model.zspm = row["zspm"].ToString();
                }
                if(row["zszm"] != null) {
                    model.zszm = row["zszm"].ToString();
                }
                if(row["jsdw"] != null) {
                    model.jsdw = row["jsdw"].ToString();
                }
                if(row["xsl"] != null && row["xsl"].ToString() != "") {
                    // Float columns pass through their text form into decimal; for example a
                    // stored 12.5 becomes the text "12.5" and then 12.5m.
                    model.xsl = decimal.Parse(row["xsl"].ToString());
                }
                if(row["dwse"] != null && row["dwse"].ToString() != "") {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if(row["bqynse"] != null && row["bqynse"].ToString() != "") {
                    model.bqynse = decimal.Parse(row["bqynse"].ToString());
                }
                if(row["bqjmxl"] != null && row["bqjmxl"].ToString() != "") {
                    model.bqjmxl = decimal.Parse(row["bqjmxl"].ToString());
                }
                if(row["bqjmse"] != null && row["bqjmse"].ToString() != "") {
                    model.bqjmse = decimal.Parse(row["bqjmse"].ToString());
                }
                if(row["jmxzdm"] != null) {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if(row["bqyjse"] != null && row["bqyjse"].ToString() != "") {
                    model.bqyjse = decimal.Parse(row["bqyjse"].ToString());
                }
                if(row["bqybse"] != null && row["bqybse"].ToString() != "") {
                    model.bqybse = decimal.Parse(row["bqybse"].ToString());
                }
            }

            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere) {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(
                "select bxh,lc,zspm,zszm,jsdw,xsl,dwse,bqynse,bqjmxl,bqjmse,jmxzdm,bqyjse,bqybse ");
            strSql.Append(" FROM TS_ZYS_20702001 ");
            // Trim is called on strWhere, so it must not be null; a blank or whitespace-only
            // filter returns every row.
            if(strWhere.Trim() != "") {
                // The filter is appended as written, so "lc>1" gives "... FROM TS_ZYS_20702001
                // where lc>1".
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder) {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less drops the TOP clause, so every matching row is returned.
            if(Top > 0) {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" bxh,lc,zspm,zszm,jsdw,xsl,dwse,bqynse,bqjmxl,bqjmse,jmxzdm,bqyjse,bqybse ");
            strSql.Append(" FROM TS_ZYS_20702001 ");
            if(strWhere.Trim() != "") {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is appended unconditionally, so filedOrder must be a non-empty column list
            // such as "lc desc" or the statement is invalid.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere) {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TS_ZYS_20702001 ");
            if(strWhere.Trim() != "") {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            // A null scalar from GetSingle is reported as 0; any other value is converted to int.
            if(obj == null) {
                return 0;
            } else {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex) {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            // ROW_NUMBER numbers the filtered rows in the chosen order, and the outer query keeps
            // only the rows whose number falls in the requested range.
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, since Trim is called on it; blank text falls back to lc
            // descending, and the T. prefix is attached only to the first name in orderby.
            if(!string.IsNullOrEmpty(orderby.Trim())) {
                strSql.Append("order by T." + orderby);
            } else {
                strSql.Append("order by T.lc desc");
            }
            // The result carries an extra Row column alongside every table column, because the
            // outer query selects everything from the numbered set.
            strSql.Append(")AS Row, T.*  from TS_ZYS_20702001 T ");
            if(!string.IsNullOrEmpty(strWhere.Trim())) {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN is inclusive and numbering starts at 1, so startIndex 11 and endIndex 20
            // return the eleventh to twentieth rows, ten in all.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 批量新增的时候先要删除
        /// </summary>
        /// <param name="inLst"></param>
        public void DeleteAddTran(int inBXH, List<Model.TS_ZYS_20702001> inLst) {
            // Each entry pairs SQL text with its SqlParameter array; the delete is added first so
            // it precedes all the inserts in the list.
            List<KeyValuePair<string, object>> sqlList = new List<KeyValuePair<string, object>>();
            // The delete uses inBXH, not the bxh on each item, and removes every row with that bxh
            // whatever its lc.
            sqlList.Add(GetDeleteSql(inBXH));
            // An empty inLst leaves only the delete in the batch, which clears every row for
            // inBXH.
            foreach(var item in inLst) {
                sqlList.Add(GetAddSql(item));
            }
            // The whole list goes to ExecuteSqlTran in one call, with the delete at the head and
            // the inserts following in list order.
            DbHelperSQL.ExecuteSqlTran(sqlList);
        }

        /// <summary>
        /// 获取删除的SQL
        /// </summary>
        /// <param name="BXH"></param>
        /// <returns></returns>
        private KeyValuePair<string, object> GetDeleteSql(int BXH) {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_ZYS_20702001 ");
            // Filters on BXH alone, so every lc under that number is removed.
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)};
            parameters[0].Value = BXH;

            // The pair's Value is typed object and holds the SqlParameter array built above.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取增加数据的参数,与Add方法一样
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_ZYS_20702001 model) {
            // Builds the same INSERT text as Add but returns it with its parameters instead of
            // running it, so DeleteAddTran can queue it after the delete.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TS_ZYS_20702001(");
            strSql.Append("bxh,lc,zspm,zszm,jsdw,xsl,dwse,bqynse,bqjmxl,bqjmse,jmxzdm,bqyjse,bqybse)");
            strSql.Append(" values (");
            strSql.Append("@bxh,@lc,@zspm,@zszm,@jsdw,@xsl,@dwse,@bqynse,@bqjmxl,@bqjmse,@jmxzdm,@bqyjse,@bqybse)");
            // These declarations use VarChar and Decimal where Add uses Char and Float for the
            // same columns; the index order still matches the column list and the assignments
            // below.
            SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,8),
					new SqlParameter("@lc", SqlDbType.Int,8),
					new SqlParameter("@zspm", SqlDbType.VarChar,30),
					new SqlParameter("@zszm", SqlDbType.VarChar,30),
					new SqlParameter("@jsdw", SqlDbType.VarChar,30),
					new SqlParameter("@xsl", SqlDbType.Decimal,8),
					new SqlParameter("@dwse", SqlDbType.Decimal,18),
					new SqlParameter("@bqynse", SqlDbType.Decimal,18),
					new SqlParameter("@bqjmxl", SqlDbType.Decimal,8),
					new SqlParameter("@bqjmse", SqlDbType.Decimal,18),
					new SqlParameter("@jmxzdm", SqlDbType.VarChar,8),
					new SqlParameter("@bqyjse", SqlDbType.Decimal,18),
					new SqlParameter("@bqybse", SqlDbType.Decimal,18)};
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zspm;
            parameters[3].Value = model.zszm;
            parameters[4].Value = model.jsdw;
            parameters[5].Value = model.xsl;
            parameters[6].Value = model.dwse;
            parameters[7].Value = model.bqynse;
            parameters[8].Value = model.bqjmxl;
            parameters[9].Value = model.bqjmse;
            parameters[10].Value = model.jmxzdm;
            parameters[11].Value = model.bqyjse;
            parameters[12].Value = model.bqybse;

            // Nothing is executed here; the statement runs only when the caller passes the pair on
            // to DbHelperSQL.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
