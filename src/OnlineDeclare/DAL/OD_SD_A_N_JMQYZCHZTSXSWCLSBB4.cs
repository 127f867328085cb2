/*
 * Provides data access for table OD_SD_A_N_JMQYZCHZTSXSWCLSBB4, whose rows these queries key by
 * the pair BXH and LC and carry as the model class of the same name. The single-row methods
 * Exists, Add, Update, Delete and GetModel bind their values as named SqlParameters and run one
 * statement each through DbHelperSQL. The list methods instead splice caller-supplied where and
 * order-by text straight into the SQL. DeleteAddTran replaces all rows of a BXH by queuing one
 * delete from GetDeleteSql and one insert per model from GetAddSql, then handing the list to
 * ExecuteSqlTran. Nothing is cached, and every call builds fresh SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    public class OD_SD_A_N_JMQYZCHZTSXSWCLSBB4
    {
        public OD_SD_A_N_JMQYZCHZTSXSWCLSBB4()
        { }
        #region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the column BXH and this table's name to DbHelperSQL.GetMaxID and returns its
            // result unchanged.
            return Common.DBUtility.DbHelperSQL.GetMaxID("BXH", "OD_SD_A_N_JMQYZCHZTSXSWCLSBB4");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            // Builds a count of rows matching both BXH and LC and returns whatever
            // DbHelperSQL.Exists reports for that query.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OD_SD_A_N_JMQYZCHZTSXSWCLSBB4");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            return Common.DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 model)
        {
            // Inserts one model immediately and returns true when a row was written. The SQL and
            // parameters are the same as those GetAddSql builds for DeleteAddTran, so a column
            // change has to be made in both places.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_JMQYZCHZTSXSWCLSBB4(");
            strSql.Append("BXH,LC,JDFS,KJKM,JE,ZCGQJSJC,TBR,TBRQ,BY1,BY2,BY3,BY4)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JDFS,@KJKM,@JE,@ZCGQJSJC,@TBR,@TBRQ,@BY1,@BY2,@BY3,@BY4)");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@JDFS", SqlDbType.VarChar,50),
					new SqlParameter("@KJKM", SqlDbType.VarChar,200),
					new SqlParameter("@JE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCGQJSJC", SqlDbType.Decimal,9),
					new SqlParameter("@TBR", SqlDbType.VarChar,50),
					new SqlParameter("@TBRQ", SqlDbType.DateTime),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JDFS;
            parameters[3].Value = model.KJKM;
            parameters[4].Value = model.JE;
            parameters[5].Value = model.ZCGQJSJC;
            parameters[6].Value = model.TBR;
            parameters[7].Value = model.TBRQ;
            parameters[8].Value = model.BY1;
            parameters[9].Value = model.BY2;
            parameters[10].Value = model.BY3;
            parameters[11].Value = model.BY4;

            int rows = Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Update(Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 model)
        {
            // Overwrites every non-key column of the row matching the model's BXH and LC. A false
            // result means no row had that pair, and nothing is inserted in that case. The key
            // columns themselves are never changed here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 set ");
            strSql.Append("JDFS=@JDFS,");
            strSql.Append("KJKM=@KJKM,");
            strSql.Append("JE=@JE,");
            strSql.Append("ZCGQJSJC=@ZCGQJSJC,");
            strSql.Append("TBR=@TBR,");
            strSql.Append("TBRQ=@TBRQ,");
            strSql.Append("BY1=@BY1,");
            strSql.Append("BY2=@BY2,");
            strSql.Append("BY3=@BY3,");
            strSql.Append("BY4=@BY4");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            // The key parameters come last in the array but bind by name, so only the index
            // assignments below must match this order.
            SqlParameter[] parameters = {
					new SqlParameter("@JDFS", SqlDbType.VarChar,50),
					new SqlParameter("@KJKM", SqlDbType.VarChar,200),
					new SqlParameter("@JE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCGQJSJC", SqlDbType.Decimal,9),
					new SqlParameter("@TBR", SqlDbType.VarChar,50),
					new SqlParameter("@TBRQ", SqlDbType.DateTime),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
            parameters[0].Value = model.JDFS;
            parameters[1].Value = model.KJKM;
            parameters[2].Value = model.JE;
            parameters[3].Value = model.ZCGQJSJC;
            parameters[4].Value = model.TBR;
            parameters[5].Value = model.TBRQ;
            parameters[6].Value = model.BY1;
            parameters[7].Value = model.BY2;
            parameters[8].Value = model.BY3;
            parameters[9].Value = model.BY4;
            parameters[10].Value = model.BXH;
            parameters[11].Value = model.LC;

            int rows = Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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

            // Removes only the single row for this BXH and LC pair, unlike Delete(int), which
            // clears every LC under the BXH.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            int rows = Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        public Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 GetModel(int BXH, int LC)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 limits the result to one row even if the BXH and LC pair is duplicated. When
            // no row matches, null is returned.
            strSql.Append("select  top 1 BXH,LC,JDFS,KJKM,JE,ZCGQJSJC,TBR,TBRQ,BY1,BY2,BY3,BY4 from OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 model = new Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4();
            System.Data.DataSet ds = Common.DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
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
        public Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 DataRowToModel(System.Data.DataRow row)
        {
            // A database NULL comes back from the DataRow as DBNull.Value, whose ToString() is
            // empty. Numeric and date columns are therefore parsed only when non-empty and
            // otherwise keep the model's defaults. The text columns, checked only against null,
            // receive an empty string instead. A null row yields a model with nothing filled in.
            Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 model = new Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4();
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
                if (row["JDFS"] != null)
                {
                    model.JDFS = row["JDFS"].ToString();
                }
                if (row["KJKM"] != null)
                {
                    model.KJKM = row["KJKM"].ToString();
                }
                // JE and ZCGQJSJC go through decimal.Parse under the current culture, the same one
                // ToString used, so the string round trip keeps the value.
                if (row["JE"] != null && row["JE"].ToString() != "")
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
                if (row["ZCGQJSJC"] != null && row["ZCGQJSJC"].ToString() != "")
                {
                    model.ZCGQJSJC = decimal.Parse(row["ZCGQJSJC"].ToString());
                }
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                if (row["TBRQ"] != null && row["TBRQ"].ToString() != "")
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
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
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
            }
            return model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataSet GetList(string strWhere)
        {
            // strWhere is inserted verbatim after 'where'. A blank string returns the whole table
            // and a null one throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JDFS,KJKM,JE,ZCGQJSJC,TBR,TBRQ,BY1,BY2,BY3,BY4 ");
            strSql.Append(" FROM OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public System.Data.DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // A Top above zero adds 'top N', and zero or less returns all matches. For example,
            // Top 5, strWhere 'BXH=3' and filedOrder 'LC' give 'select top 5 ... where BXH=3 order
            // by LC'. filedOrder is appended after 'order by' in every case, so it has to hold an
            // ordering.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BXH,LC,JDFS,KJKM,JE,ZCGQJSJC,TBR,TBRQ,BY1,BY2,BY3,BY4 ");
            strSql.Append(" FROM OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts the rows matching strWhere, or all rows when it is blank. A null result from
            // GetSingle is reported as 0, and any other result is converted with Convert.ToInt32.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = Common.DBUtility.DbHelperSQL.GetSingle(strSql.ToString());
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
        public System.Data.DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows with ROW_NUMBER, starting at 1, and keeps those from
            // startIndex to endIndex inclusive. For pages of 10, page 2 uses 11 and 20. The rows
            // come back with an extra Row column ahead of the table's own columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with 'T.', so it should start with a column of this table; for
            // example, 'JE desc' becomes 'order by T.JE desc'. A blank value falls back to T.LC
            // descending. A null orderby or strWhere throws on Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="BXH">表序号</param>
        public bool Delete(int BXH)
        {
            // Clears every row with this BXH, across all LC values, and returns true when at least
            // one row was removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 ");
            strSql.Append(" where BXH=@BXH  ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,8)};
            parameters[0].Value = BXH;

            int rows = Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        /// Replaces all rows for inBXH with inLst. The delete is queued before the inserts so that,
        /// with commands run in order, it cannot remove the rows being added. The whole list is
        /// built before ExecuteSqlTran is called, so a null inLst or null model throws here and
        /// nothing is sent. An empty inLst just deletes. The models' BXH values are inserted as
        /// given and are not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, System.Collections.Generic.List<Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4> inLst)
        {
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> sqlLst = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>();
            sqlLst.Add(GetDeleteSql(inBXH));
            foreach (var model in inLst)
            {
                sqlLst.Add(GetAddSql(model));
            }
            Common.DBUtility.DbHelperSQL.ExecuteSqlTran(sqlLst);
        }

        /// <summary>
        /// Returns the delete by BXH as a pair of SQL text and SqlParameter[], boxed as object,
        /// without running it. Within this class only DeleteAddTran calls it.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;

            return new System.Collections.Generic.KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the same insert as Add but returns it unexecuted, as a pair of SQL and
        /// parameters, for DeleteAddTran's batch.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, object> GetAddSql(Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_JMQYZCHZTSXSWCLSBB4(");
            strSql.Append("BXH,LC,JDFS,KJKM,JE,ZCGQJSJC,TBR,TBRQ,BY1,BY2,BY3,BY4)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JDFS,@KJKM,@JE,@ZCGQJSJC,@TBR,@TBRQ,@BY1,@BY2,@BY3,@BY4)");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@JDFS", SqlDbType.VarChar,50),
					new SqlParameter("@KJKM", SqlDbType.VarChar,200),
					new SqlParameter("@JE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCGQJSJC", SqlDbType.Decimal,9),
					new SqlParameter("@TBR", SqlDbType.VarChar,50),
					new SqlParameter("@TBRQ", SqlDbType.DateTime),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JDFS;
            parameters[3].Value = model.KJKM;
            parameters[4].Value = model.JE;
            parameters[5].Value = model.ZCGQJSJC;
            parameters[6].Value = model.TBR;
            parameters[7].Value = model.TBRQ;
            parameters[8].Value = model.BY1;
            parameters[9].Value = model.BY2;
            parameters[10].Value = model.BY3;
            parameters[11].Value = model.BY4;

            return new System.Collections.Generic.KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        #endregion  BasicMethod
    }
}
