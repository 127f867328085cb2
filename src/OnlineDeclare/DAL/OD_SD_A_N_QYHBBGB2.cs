/*
 * Reads and writes rows of the OD_SD_A_N_QYHBBGB2 table through the shared DbHelperSQL helper,
 * mapping rows to and from the Model.OD_SD_A_N_QYHBBGB2 entity. A row is addressed by the pair BXH
 * and LC, which Exists, GetModel, Update and Delete take, while Delete(int) and DeleteAddTran act
 * on every row sharing one BXH. Query results come back as DataSets, and DataRowToModel turns a
 * row into an entity. Key and column values travel as typed SqlParameters, while strWhere and
 * order text are appended to the SQL as written. The class keeps no state, so its calls need no
 * particular order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using Common.DBUtility;
    using Model;

    #endregion

    /// <summary>
    /// 数据访问类:OD_SD_A_N_QYHBBGB2
    /// </summary>
    public class OD_SD_A_N_QYHBBGB2
    {
        /// <summary>
        /// 查询最大编号
        /// </summary>
        public int GetMaxId()
        {
            // Passes the BXH column and this table's name to DbHelperSQL.GetMaxID, so the result
            // concerns BXH alone and ignores LC.
            return DbHelperSQL.GetMaxID("BXH", "OD_SD_A_N_QYHBBGB2");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) from OD_SD_A_N_QYHBBGB2");
            // Both BXH and LC must match, so a row with the same BXH but another LC is not
            // counted.
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            // DbHelperSQL.Exists decides the outcome from the count(1) result of this
            // parameterised query.
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.OD_SD_A_N_QYHBBGB2 model)
        {
            var strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_QYHBBGB2(");
            strSql.Append(
                "BXH,LC,BHBQYMC,BHBQYNSSBH,BHBQYSSZGSWJG,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append(
                "@BXH,@LC,@BHBQYMC,@BHBQYNSSBH,@BHBQYSSZGSWJG,@BY1,@BY2,@BY3)");
            // Array positions 0 to 7 follow the column order of the insert, and the Value
            // assignments below rely on that indexing.
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@BHBQYMC", SqlDbType.VarChar,200),
					new SqlParameter("@BHBQYNSSBH", SqlDbType.VarChar,100),
					new SqlParameter("@BHBQYSSZGSWJG", SqlDbType.VarChar,200),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BHBQYMC;
            parameters[3].Value = model.BHBQYNSSBH;
            parameters[4].Value = model.BHBQYSSZGSWJG;
            parameters[5].Value = model.BY1;
            parameters[6].Value = model.BY2;
            parameters[7].Value = model.BY3;

            // Returns true when at least one row is inserted, and false when ExecuteSql reports
            // zero rows.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.OD_SD_A_N_QYHBBGB2 model)
        {
            var strSql = new StringBuilder();
            // Only the five text columns are set, and BXH and LC appear only in the where clause,
            // so an update cannot move a row to another key pair.
            strSql.Append("update OD_SD_A_N_QYHBBGB2 set ");
            strSql.Append("BHBQYMC=@BHBQYMC,");
            strSql.Append("BHBQYNSSBH=@BHBQYNSSBH,");
            strSql.Append("BHBQYSSZGSWJG=@BHBQYSSZGSWJG,");
            strSql.Append("BY1=@BY1,");
            strSql.Append("BY2=@BY2,");
            strSql.Append("BY3=@BY3");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            // Unlike Add, the key parameters sit at indexes 6 and 7, after the text columns, and
            // the Value assignments below must use the same indexes.
            SqlParameter[] parameters = {
					new SqlParameter("@BHBQYMC", SqlDbType.VarChar,200),
					new SqlParameter("@BHBQYNSSBH", SqlDbType.VarChar,100),
					new SqlParameter("@BHBQYSSZGSWJG", SqlDbType.VarChar,200),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
            parameters[0].Value = model.BHBQYMC;
            parameters[1].Value = model.BHBQYNSSBH;
            parameters[2].Value = model.BHBQYSSZGSWJG;
            parameters[3].Value = model.BY1;
            parameters[4].Value = model.BY2;
            parameters[5].Value = model.BY3;
            parameters[6].Value = model.BXH;
            parameters[7].Value = model.LC;

            // Returns false when no row matches BXH and LC, because nothing is affected, and true
            // when one or more rows match.
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            var strSql = new StringBuilder();
            // Removes only the row with this exact BXH and LC pair, while Delete(int) removes
            // every row for a BXH.
            strSql.Append("delete from OD_SD_A_N_QYHBBGB2 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        /// 得到一个对象实体
        /// </summary>
        public Model.OD_SD_A_N_QYHBBGB2 GetModel(int BXH, int LC)
        {
            var strSql = new StringBuilder();
            strSql.Append(
                "select  top 1 BXH,LC,BHBQYMC,BHBQYNSSBH,BHBQYSSZGSWJG,BY1,BY2,BY3 from OD_SD_A_N_QYHBBGB2 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An empty first table means no match, so the caller receives null instead of an empty
            // entity.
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
        /// 得到一个对象实体
        /// </summary>
        public Model.OD_SD_A_N_QYHBBGB2 DataRowToModel(DataRow row)
        {
            // A null row yields an entity that holds only default values, not null.
            var model = new Model.OD_SD_A_N_QYHBBGB2();
            if (row != null)
            {
                // ToString turns a DBNull value into an empty string, so this check leaves BXH at
                // its default instead of passing empty text to int.Parse, which would throw.
                if (row["BXH"] != null && row["BXH"].ToString() != "")
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (row["LC"] != null && row["LC"].ToString() != "")
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns are copied through ToString, so a DBNull value becomes an empty
                // string rather than null.
                if (row["BHBQYMC"] != null)
                {
                    model.BHBQYMC = row["BHBQYMC"].ToString();
                }
                if (row["BHBQYNSSBH"] != null)
                {
                    model.BHBQYNSSBH = row["BHBQYNSSBH"].ToString();
                }
                if (row["BHBQYSSZGSWJG"] != null)
                {
                    model.BHBQYSSZGSWJG = row["BHBQYSSZGSWJG"].ToString();
                }
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append(
                "select BXH,LC,BHBQYMC,BHBQYNSSBH,BHBQYSSZGSWJG,BY1,BY2,BY3 ");
            strSql.Append(" FROM OD_SD_A_N_QYHBBGB2 ");
            // strWhere must not be null because Trim is called on it. Blank or whitespace-only
            // text adds no filter, so every row is returned.
            if (strWhere.Trim() != "")
            {
                // The condition text is appended as written, with no parameters, so it must
                // already be valid SQL against this table's columns.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            var strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less drops the TOP clause and returns every matching row. For example,
            // Top 10 produces "select  top 10 BXH,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top);
            }
            strSql.Append(" BXH,LC,BHBQYMC,BHBQYNSSBH,BHBQYSSZGSWJG,BY1,BY2,BY3 ");
            strSql.Append(" FROM OD_SD_A_N_QYHBBGB2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is always appended, so filedOrder must hold an ordering
            // expression, and strWhere must again be non-null for the Trim above.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OD_SD_A_N_QYHBBGB2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null result from GetSingle is reported as 0. Any other result is converted to an
            // int count.
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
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
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before this check, so it must not be null. Non-empty text is
            // prefixed with "T.", so its first column is qualified by the table alias, and empty
            // text falls back to LC descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order. The outer query
            // exposes that number as the Row column alongside every table column.
            strSql.Append(")AS Row, T.*  from OD_SD_A_N_QYHBBGB2 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // between is inclusive at both ends. With startIndex 11 and endIndex 20 the query
            // returns rows numbered 11 through 20, which is ten rows, and a startIndex above
            // endIndex returns none.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int BXH)
        {
            var strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYHBBGB2 ");
            // Matches on BXH alone, so every row for that BXH is removed, whatever its LC.
            strSql.Append(" where BXH=@BXH  ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,8)
			};
            parameters[0].Value = BXH;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        /// 带事务处理
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.OD_SD_A_N_QYHBBGB2> inLst)
        {
            var inLstSql = new List<KeyValuePair<string, object>>();
            // The delete for inBXH is placed in the list ahead of every insert, so the old rows
            // for that BXH come before the new rows in the batch. An empty inLst leaves only the
            // delete.
            inLstSql.Add(GetDeleteSql(inBXH));
            foreach (Model.OD_SD_A_N_QYHBBGB2 model in inLst)
            {
                inLstSql.Add(GetAddSql(model));
            }
            // All statements go to ExecuteSqlTran in one call, in list order. The method returns
            // nothing, so callers get no row counts back.
            DbHelperSQL.ExecuteSqlTran(inLstSql);
        }

        /// <summary>
        /// 获得删除SQL语句
        /// </summary>
        /// <param name="BXH">表序号</param>
        /// <returns>删除SQL对象</returns>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            // Builds the same delete as Delete(int) but returns it instead of running it, so
            // DeleteAddTran can batch it with the inserts.
            var strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYHBBGB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)};
            parameters[0].Value = BXH;
            // The key holds the SQL text and the value holds the SqlParameter array, typed as
            // object to fit the list that ExecuteSqlTran takes.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得增加SQL语句
        /// </summary>
        /// <param name="model">数据对象</param>
        /// <returns>增加SQL对象</returns>
        private KeyValuePair<string, object> GetAddSql(Model.OD_SD_A_N_QYHBBGB2 model)
        {
            // Builds the same statement and parameters as Add, but returns them as a text and
            // parameter pair instead of executing them.
            var strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_QYHBBGB2(");
            strSql.Append(
                "BXH,LC,BHBQYMC,BHBQYNSSBH,BHBQYSSZGSWJG,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append(
                "@BXH,@LC,@BHBQYMC,@BHBQYNSSBH,@BHBQYSSZGSWJG,@BY1,@BY2,@BY3)");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@BHBQYMC", SqlDbType.VarChar,200),
					new SqlParameter("@BHBQYNSSBH", SqlDbType.VarChar,100),
					new SqlParameter("@BHBQYSSZGSWJG", SqlDbType.VarChar,200),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BHBQYMC;
            parameters[3].Value = model.BHBQYNSSBH;
            parameters[4].Value = model.BHBQYSSZGSWJG;
            parameters[5].Value = model.BY1;
            parameters[6].Value = model.BY2;
            parameters[7].Value = model.BY3;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
