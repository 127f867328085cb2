/*
 * Reads and writes rows of the OD_CW_XQY_Lrb table. Each row is keyed by the pair BXH and LC and
 * carries two decimal amounts, BQJE and SNJE. Single-row methods bind the key pair as SQL
 * parameters, while the list and count methods splice a caller-supplied where clause into the SQL
 * text. Queries return DataSets, and DataRowToModel turns a row into the model type. DeleteAddTran
 * replaces all rows of one BXH: it queues a delete, then one insert per model, built by
 * GetDeleteSql and GetAddSql, and passes that ordered list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    public class OD_CW_XQY_Lrb
    {
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the key column BXH and this table's name to the shared helper, so the result
            // comes entirely from DbHelperSQL.GetMaxID.
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.GetMaxID("BXH", @"OD_CW_XQY_Lrb");
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            // Counts rows that match both key parts, and DbHelperSQL.Exists turns the count into a
            // bool. A row with the same BXH but another LC does not count.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(@"select count(1) from OD_CW_XQY_Lrb");
            strSql.Append(@" where BXH=@BXH and LC=@LC ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@LC", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb model)
        {
            // Inserts one row with all four columns taken from the model, so the caller must
            // supply the key pair.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into OD_CW_XQY_Lrb(");
            strSql.Append("BXH,LC,BQJE,SNJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJE,@SNJE)");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@LC", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@BQJE", System.Data.SqlDbType.Decimal,9),
					new System.Data.SqlClient.SqlParameter("@SNJE", System.Data.SqlDbType.Decimal,9)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJE;
            parameters[3].Value = model.SNJE;

            // ExecuteSql yields the affected-row count, so one inserted row gives 1 and true, and
            // 0 gives false.
            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb model)
        {
            // Rewrites only the two amounts of the row found by BXH and LC. The key columns are
            // never changed, so moving a row to another key takes Delete followed by Add.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update OD_CW_XQY_Lrb set ");
            strSql.Append("BQJE=@BQJE,");
            strSql.Append("SNJE=@SNJE");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            // SqlClient binds parameters by name, so this array's order can differ from Add's
            // without effect.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BQJE", System.Data.SqlDbType.Decimal,9),
					new System.Data.SqlClient.SqlParameter("@SNJE", System.Data.SqlDbType.Decimal,9),
					new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@LC", System.Data.SqlDbType.Int,4)};
            parameters[0].Value = model.BQJE;
            parameters[1].Value = model.SNJE;
            parameters[2].Value = model.BXH;
            parameters[3].Value = model.LC;

            // A key pair with no matching row gives 0 rows and false, so Update on a missing key
            // neither inserts nor throws.
            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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

            // Deletes only rows that match this exact BXH and LC. Delete(int) removes every line
            // of a BXH.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from OD_CW_XQY_Lrb ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@LC", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb GetModel(int BXH, int LC)
        {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select   BXH,LC,BQJE,SNJE from OD_CW_XQY_Lrb ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@LC", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb();
            // Only the first returned row is mapped. A key pair that matches nothing gives null
            // rather than an empty model.
            System.Data.DataSet ds = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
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
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb DataRowToModel(System.Data.DataRow row)
        {
            // Needs the BXH, LC, BQJE and SNJE columns in the row, because a missing column makes
            // the indexer throw. A SQL NULL arrives as DBNull.Value, whose ToString is empty, so
            // that column is skipped and keeps the model's default. For example, a row with BQJE
            // NULL and SNJE 12.50 gives a model whose SNJE is 12.50 and whose BQJE is left as
            // constructed. A null row returns a new, unfilled model.
            Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb();
            if (row != null)
            {
                if (row["BXH"] != null && row["BXH"].ToString() != "")
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (row["LC"] != null && row["LC"].ToString() != "")
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if (row["BQJE"] != null && row["BQJE"].ToString() != "")
                {
                    model.BQJE = decimal.Parse(row["BQJE"].ToString());
                }
                if (row["SNJE"] != null && row["SNJE"].ToString() != "")
                {
                    model.SNJE = decimal.Parse(row["SNJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim after where, so it must already be valid SQL. A blank
            // string lists the whole table, and a null one throws at Trim.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select BXH,LC,BQJE,SNJE ");
            strSql.Append(" FROM OD_CW_XQY_Lrb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public System.Data.DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less omits the TOP clause, so every matching row comes back.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BXH,LC,BQJE,SNJE ");
            strSql.Append(" FROM OD_CW_XQY_Lrb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended after order by on every call, so it must hold a column list.
            strSql.Append(" order by " + filedOrder);
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select count(1) FROM OD_CW_XQY_Lrb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar from GetSingle maps to 0; otherwise the count is converted to int.
            object obj = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Data.DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
            // keeps the numbers from startIndex to endIndex inclusive. For example, 11 and 20
            // return the second page of ten rows. Each result row also carries the extra Row
            // column.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with T., so it must name one column of this table, optionally
            // followed by a direction. A blank value falls back to LC descending, and a null one
            // throws at Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from OD_CW_XQY_Lrb T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 删除当前数据(根据表头)
        /// </summary>
        public bool Delete(int BXH)
        {
            // Removes every line stored under one BXH, whatever its LC, and returns false when
            // there were none.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from OD_CW_XQY_Lrb ");
            strSql.Append(" where BXH=@BXH ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = BXH;

            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        /// 事务处理,先删除  在插入
        /// </summary>
        public void DeleteAddTran(int inBXH, System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb> inLst)
        {
            // Each entry pairs SQL text with its SqlParameter array stored as object, the shape
            // ExecuteSqlTran accepts.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> lstSql = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>();

            // The delete is queued first so it clears the old rows of inBXH before the inserts.
            // Queued after them, it would also erase the new rows sharing that BXH. An empty inLst
            // leaves only the delete, so the BXH ends with no rows.
            lstSql.Add(GetDeleteSql(inBXH));

            foreach (var model in inLst)
            {
                // Each model's own BXH is inserted unchanged. A model whose BXH differs from inBXH
                // lands under a BXH that was not cleared first.
                lstSql.Add(GetAddSql(model));
            }

            Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSqlTran(lstSql);
        }

        /// <summary>
        /// Builds the same delete as Delete(int) without running it, for use inside the batch.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from OD_CW_XQY_Lrb ");
            strSql.Append(" where BXH=@BXH ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = BXH;

            return new System.Collections.Generic.KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the same insert as Add without running it. A new parameter array is created per
        /// model, so each queued command holds its own parameters.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_XQY_Lrb model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into OD_CW_XQY_Lrb(");
            strSql.Append("BXH,LC,BQJE,SNJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJE,@SNJE)");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@LC", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@BQJE", System.Data.SqlDbType.Decimal,9),
					new System.Data.SqlClient.SqlParameter("@SNJE", System.Data.SqlDbType.Decimal,9)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJE;
            parameters[3].Value = model.SNJE;

            return new System.Collections.Generic.KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        #endregion  BasicMethod

    }
}
