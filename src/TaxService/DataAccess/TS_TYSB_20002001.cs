/*
 * Reads and writes rows of table TS_TYSB_20002001 by building SQL text and passing it, with
 * SqlParameter arrays, to the shared DbHelperSQL helper. The single-row methods (Exists, Add,
 * Update, Delete and GetModel) address a row by the pair bxh and lc, and GetModel turns its result
 * into a model through DataRowToModel. The GetList overloads, GetRecordCount and GetListByPage
 * append caller-supplied filter and order text directly into the statement. DeleteAddTran collects
 * (SQL, parameters) pairs from the two private builders, one delete for a bxh and then one insert
 * per model, and hands the whole list to ExecuteSqlTran in that order. No state is kept between
 * calls.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class TS_TYSB_20002001
    {
        /// <summary>
        /// Delegates to the helper, passing bxh as the column and this table's name, and returns
        /// whatever number the helper computes.
        /// </summary>
        public int GetMaxId()
        {
            return Common.DBUtility.DbHelperSQL.GetMaxID("bxh", "TS_TYSB_20002001");
        }

        /// <summary>
        /// Checks for a row with this exact bxh and lc pair; the helper's Exists decides how the
        /// count(1) result maps to true or false.
        /// </summary>
        public bool Exists(int bxh, int lc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select count(1) from TS_TYSB_20002001");
            sb.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] {
                                                               new SqlParameter("@bxh", SqlDbType.Int, 4),
                                                               new SqlParameter("@lc", SqlDbType.Int, 4)
                                                           };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            return Common.DBUtility.DbHelperSQL.Exists(sb.ToString(), parameters);
        }

        /// <summary>
        /// Inserts all fifteen columns from the model, including both key parts. Returns true when
        /// the helper reports at least one affected row and false when it reports zero.
        /// </summary>
        public bool Add(Model.TS_TYSB_20002001 model)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into TS_TYSB_20002001(");
            sb.Append("bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse)");
            sb.Append(" values (");
            sb.Append("@bxh,@lc,@zsxm,@zspm,@sqq,@sqz,@ysx,@jcx,@jsyj,@sl,@ssccs,@ynse,@jmse,@yjse,@ybse)");
            // The array order matches the index assignments below, from index 0 for @bxh to index
            // 14 for @ybse. Adding a column means changing this array, those assignments and both
            // column lists above, and doing the same in GetAddSql.
            SqlParameter[] parameters = new SqlParameter[] {
                                                               new SqlParameter("@bxh", SqlDbType.Int, 4),
                                                               new SqlParameter("@lc", SqlDbType.Int, 4),
                                                               new SqlParameter("@zsxm", SqlDbType.Char, 30),
                                                               new SqlParameter("@zspm", SqlDbType.Char, 30),
                                                               new SqlParameter("@sqq", SqlDbType.Char, 20),
                                                               new SqlParameter("@sqz", SqlDbType.Char, 20),
                                                               new SqlParameter("@ysx", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jcx", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jsyj", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@sl", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ssccs", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ynse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jmse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@yjse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ybse", SqlDbType.Decimal, 18)
                                                           };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zsxm;
            parameters[3].Value = model.zspm;
            parameters[4].Value = model.sqq;
            parameters[5].Value = model.sqz;
            parameters[6].Value = model.ysx;
            parameters[7].Value = model.jcx;
            parameters[8].Value = model.jsyj;
            parameters[9].Value = model.sl;
            parameters[10].Value = model.ssccs;
            parameters[11].Value = model.ynse;
            parameters[12].Value = model.jmse;
            parameters[13].Value = model.yjse;
            parameters[14].Value = model.ybse;
            int rows = Common.DBUtility.DbHelperSQL.ExecuteSql(sb.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Overwrites the thirteen non-key columns of the row matching bxh and lc, so the key
        /// columns cannot be changed here. Returns false when no row matches, because the helper
        /// then reports zero affected rows.
        /// </summary>
        public bool Update(Model.TS_TYSB_20002001 model)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("update TS_TYSB_20002001 set ");
            sb.Append("zsxm=@zsxm,");
            sb.Append("zspm=@zspm,");
            sb.Append("sqq=@sqq,");
            sb.Append("sqz=@sqz,");
            sb.Append("ysx=@ysx,");
            sb.Append("jcx=@jcx,");
            sb.Append("jsyj=@jsyj,");
            sb.Append("sl=@sl,");
            sb.Append("ssccs=@ssccs,");
            sb.Append("ynse=@ynse,");
            sb.Append("jmse=@jmse,");
            sb.Append("yjse=@yjse,");
            sb.Append("ybse=@ybse");
            sb.Append(" where bxh=@bxh and lc=@lc ");
            // Unlike in Add, the key parameters sit last, at indexes 13 and 14. SqlClient binds
            // parameters by name, so their position in the SQL text does not matter, but each
            // index below must point at the parameter it is meant to fill.
            SqlParameter[] parameters = new SqlParameter[] {
                                                               new SqlParameter("@zsxm", SqlDbType.Char, 30),
                                                               new SqlParameter("@zspm", SqlDbType.Char, 30),
                                                               new SqlParameter("@sqq", SqlDbType.Char, 20),
                                                               new SqlParameter("@sqz", SqlDbType.Char, 20),
                                                               new SqlParameter("@ysx", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jcx", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jsyj", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@sl", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ssccs", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ynse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jmse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@yjse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ybse", SqlDbType.Decimal, 18),
                                                               new SqlParameter("@bxh", SqlDbType.Int, 4),
                                                               new SqlParameter("@lc", SqlDbType.Int, 4)
                                                           };

            parameters[0].Value = model.zsxm;
            parameters[1].Value = model.zspm;
            parameters[2].Value = model.sqq;
            parameters[3].Value = model.sqz;
            parameters[4].Value = model.ysx;
            parameters[5].Value = model.jcx;
            parameters[6].Value = model.jsyj;
            parameters[7].Value = model.sl;
            parameters[8].Value = model.ssccs;
            parameters[9].Value = model.ynse;
            parameters[10].Value = model.jmse;
            parameters[11].Value = model.yjse;
            parameters[12].Value = model.ybse;
            parameters[13].Value = model.bxh;
            parameters[14].Value = model.lc;
            int rows = Common.DBUtility.DbHelperSQL.ExecuteSql(sb.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes only the one row with this bxh and lc pair, unlike GetDeleteSql, which targets
        /// every row sharing a bxh. Returns false when nothing matched.
        /// </summary>
        public bool Delete(int bxh, int lc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete from TS_TYSB_20002001 ");
            sb.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] {
                                                               new SqlParameter("@bxh", SqlDbType.Int, 4),
                                                               new SqlParameter("@lc", SqlDbType.Int, 4)
                                                           };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            int rows = Common.DBUtility.DbHelperSQL.ExecuteSql(sb.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null rather than an empty model when no row matches, so callers must check for
        /// it. On a match, the first row of the first table is converted by DataRowToModel.
        /// </summary>
        public Model.TS_TYSB_20002001 GetModel(int bxh, int lc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select  top 1 bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse from TS_TYSB_20002001 ");
            sb.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] {
                                                               new SqlParameter("@bxh", SqlDbType.Int, 4),
                                                               new SqlParameter("@lc", SqlDbType.Int, 4)
                                                           };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;

            Model.TS_TYSB_20002001 model = new Model.TS_TYSB_20002001();
            DataSet ds = Common.DBUtility.DbHelperSQL.Query(sb.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Copies columns into a new model and skips numeric columns that hold DBNull: DBNull's
        /// ToString is the empty string, so those fields keep their defaults and int.Parse or
        /// decimal.Parse is never reached for them. Text columns are copied through ToString, so a
        /// DBNull text column becomes an empty string rather than null. A null row yields a model
        /// with every property at its default. A row that lacks any of the fifteen named columns
        /// makes the indexer throw.
        /// </summary>
        public Model.TS_TYSB_20002001 DataRowToModel(DataRow row)
        {
            Model.TS_TYSB_20002001 model = new Model.TS_TYSB_20002001();
            if (row != null)
            {
                if (row["bxh"] != null && row["bxh"].ToString() != "")
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if (row["lc"] != null && row["lc"].ToString() != "")
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if (row["zsxm"] != null)
                {
                    model.zsxm = row["zsxm"].ToString();
                }
                if (row["zspm"] != null)
                {
                    model.zspm = row["zspm"].ToString();
                }
                if (row["sqq"] != null)
                {
                    model.sqq = row["sqq"].ToString();
                }
                if (row["sqz"] != null)
                {
                    model.sqz = row["sqz"].ToString();
                }
                // The value is parsed back from its text form, and ToString and Parse both use the
                // current culture, so a stored 12.50 becomes "12.50" and parses back to 12.50.
                if (row["ysx"] != null && row["ysx"].ToString() != "")
                {
                    model.ysx = decimal.Parse(row["ysx"].ToString());
                }
                if (row["jcx"] != null && row["jcx"].ToString() != "")
                {
                    model.jcx = decimal.Parse(row["jcx"].ToString());
                }
                if (row["jsyj"] != null && row["jsyj"].ToString() != "")
                {
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
                }
                if (row["sl"] != null && row["sl"].ToString() != "")
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if (row["ssccs"] != null && row["ssccs"].ToString() != "")
                {
                    model.ssccs = decimal.Parse(row["ssccs"].ToString());
                }
                if (row["ynse"] != null && row["ynse"].ToString() != "")
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if (row["jmse"] != null && row["jmse"].ToString() != "")
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if (row["yjse"] != null && row["yjse"].ToString() != "")
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if (row["ybse"] != null && row["ybse"].ToString() != "")
                {
                    model.ybse = decimal.Parse(row["ybse"].ToString());
                }
            }
            return model;
        }


        /// <summary>
        /// Returns every row when strWhere is empty or whitespace. Otherwise the text is appended
        /// after where exactly as given, so it must be a valid SQL condition. A null argument
        /// throws at Trim before any query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse ");
            sb.Append(" FROM TS_TYSB_20002001 ");
            if (strWhere.Trim() != "")
            {
                sb.Append(" where " + strWhere);
            }
            return Common.DBUtility.DbHelperSQL.Query(sb.ToString());
        }

        /// <summary>
        /// A Top of zero or less omits the top clause, so all matching rows are returned.
        /// filedOrder is always appended after order by, so it must name at least one column. For
        /// example, Top 10, strWhere "lc&gt;1" and filedOrder "lc" produce select top 10 with the
        /// fifteen columns, where lc&gt;1, order by lc.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select ");
            if (Top > 0)
            {
                sb.Append(" top " + Top.ToString());
            }
            sb.Append(" bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse ");
            sb.Append(" FROM TS_TYSB_20002001 ");
            if (strWhere.Trim() != "")
            {
                sb.Append(" where " + strWhere);
            }
            sb.Append(" order by " + filedOrder);
            return Common.DBUtility.DbHelperSQL.Query(sb.ToString());
        }

        /// <summary>
        /// Counts rows matching the same optional filter as GetList. A null result from the helper
        /// is reported as 0, and any other value goes through Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select count(1) FROM TS_TYSB_20002001 ");
            if (strWhere.Trim() != "")
            {
                sb.Append(" where " + strWhere);
            }
            object obj = Common.DBUtility.DbHelperSQL.GetSingle(sb.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// Numbers the filtered rows from 1 with ROW_NUMBER, then keeps those whose number lies
        /// between startIndex and endIndex, both ends inclusive. For example, page 2 of pages of 10
        /// needs startIndex 11 and endIndex 20. The result carries the extra Row column alongside
        /// every table column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM ( ");
            sb.Append(" SELECT ROW_NUMBER() OVER (");
            // The T. prefix is added only at the start of orderby, so a value such as "bxh asc"
            // becomes T.bxh asc. An empty value falls back to lc descending, so ROW_NUMBER always
            // has an order. A null value throws at Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                sb.Append("order by T." + orderby);
            }
            else
            {
                sb.Append("order by T.lc desc");
            }
            sb.Append(")AS Row, T.*  from TS_TYSB_20002001 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                sb.Append(" WHERE " + strWhere);
            }
            sb.Append(" ) TT");
            // The bounds are formatted into the text as integers rather than passed as parameters.
            // A startIndex greater than endIndex matches no rows.
            sb.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Common.DBUtility.DbHelperSQL.Query(sb.ToString());
        }

        /// <summary>
        /// 在一个事务中完成删除和添加操作
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_TYSB_20002001> inLst)
        {
            // The delete goes first, so the old rows for inBXH are gone before the new ones are
            // inserted; in the reverse order it would also remove the freshly inserted rows
            // carrying that bxh. An empty list therefore only clears inBXH, and a null list throws
            // in the foreach before anything reaches the database. The method does not check that
            // each model's bxh equals inBXH.
            List<KeyValuePair<string, Object>> tmpKeyVals = new List<KeyValuePair<string, object>>();
            tmpKeyVals.Add(GetDeleteSql(inBXH));
            foreach (var tmpModel in inLst)
            {
                tmpKeyVals.Add(GetAddSql(tmpModel));
            }
            // Each pair's Key is the SQL text and its Value the SqlParameter array, in the order
            // collected above.
            Common.DBUtility.DbHelperSQL.ExecuteSqlTran(tmpKeyVals);
        }

        /// <summary>
        /// 获取删除指定表头的SQL语句
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            // Filters on BXH alone, so every row for that value is removed whatever its lc. The
            // statement is only built here and runs when the caller executes the returned pair.
            StringBuilder sb = new StringBuilder();
            sb.Append("delete from TS_TYSB_20002001 ");
            sb.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] {
                                                           new SqlParameter("@BXH", SqlDbType.Int, 4)};
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(sb.ToString(), parameters);
        }

        /// <summary>
        /// gets the add sql.
        /// </summary>
        /// <param name="model">The model.</param>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TYSB_20002001 model)
        {
            // Builds the same insert statement and parameters as Add but returns them unexecuted,
            // so DeleteAddTran can queue them, and any column change must be made in both places.
            // The pair's Value is typed as object and holds the SqlParameter array.
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into TS_TYSB_20002001(");
            sb.Append("bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse)");
            sb.Append(" values (");
            sb.Append("@bxh,@lc,@zsxm,@zspm,@sqq,@sqz,@ysx,@jcx,@jsyj,@sl,@ssccs,@ynse,@jmse,@yjse,@ybse)");
            SqlParameter[] parameters = new SqlParameter[] {
                                                               new SqlParameter("@bxh", SqlDbType.Int, 4),
                                                               new SqlParameter("@lc", SqlDbType.Int, 4),
                                                               new SqlParameter("@zsxm", SqlDbType.Char, 30),
                                                               new SqlParameter("@zspm", SqlDbType.Char, 30),
                                                               new SqlParameter("@sqq", SqlDbType.Char, 20),
                                                               new SqlParameter("@sqz", SqlDbType.Char, 20),
                                                               new SqlParameter("@ysx", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jcx", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jsyj", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@sl", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ssccs", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ynse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@jmse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@yjse", SqlDbType.Decimal, 9),
                                                               new SqlParameter("@ybse", SqlDbType.Decimal, 18)
                                                           };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zsxm;
            parameters[3].Value = model.zspm;
            parameters[4].Value = model.sqq;
            parameters[5].Value = model.sqz;
            parameters[6].Value = model.ysx;
            parameters[7].Value = model.jcx;
            parameters[8].Value = model.jsyj;
            parameters[9].Value = model.sl;
            parameters[10].Value = model.ssccs;
            parameters[11].Value = model.ynse;
            parameters[12].Value = model.jmse;
            parameters[13].Value = model.yjse;
            parameters[14].Value = model.ybse;
            return new KeyValuePair<string, object>(sb.ToString(), parameters);
        }
    }
}
