/*
 * Provides access to table TS_CW_FZ_Yszkazljgpl, whose rows hold the keys BXH and LC and the
 * nullable decimals QMZMYE and NCZMYE. It can check, insert, update and delete a single row by the
 * BXH and LC pair, or delete all rows of one BXH. Reads return whole, top-N, paged or counted
 * results, and GetModel maps one row through DataRowToModel. DeleteAddTran composes the private
 * GetDeleteSql and GetAddSql commands into one list for DbHelperSQL.ExecuteSqlTran.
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

    public class TS_CW_FZ_Yszkazljgpl
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_FZ_Yszkazljgpl");
        }

        /// <summary>
        /// Builds a count query for this BXH and LC and lets DbHelperSQL.Exists turn it into the
        /// boolean.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TS_CW_FZ_Yszkazljgpl");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Inserts one row from the model and returns true when a row was affected. Exists is not
        /// consulted here.
        /// </summary>
        public bool Add(Model.TS_CW_FZ_Yszkazljgpl model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TS_CW_FZ_Yszkazljgpl(");
            strSql.Append("BXH,LC,QMZMYE,NCZMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@QMZMYE,@NCZMYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QMZMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCZMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.QMZMYE;
            parameters[3].Value = model.NCZMYE;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Only the two amounts change; BXH and LC pick the row. The array lists the amounts first,
        /// unlike the text, which still works because SqlClient binds parameters by name. A false
        /// result means no row had that key pair.
        /// </summary>
        public bool Update(Model.TS_CW_FZ_Yszkazljgpl model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TS_CW_FZ_Yszkazljgpl set ");
            strSql.Append("QMZMYE=@QMZMYE,");
            strSql.Append("NCZMYE=@NCZMYE");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@QMZMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCZMYE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.QMZMYE;
            parameters[1].Value = model.NCZMYE;
            parameters[2].Value = model.BXH;
            parameters[3].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Deletes only the row with both keys, unlike Delete(int), which clears every LC of a BXH.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_CW_FZ_Yszkazljgpl ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Model.TS_CW_FZ_Yszkazljgpl GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select   BXH,LC,QMZMYE,NCZMYE from TS_CW_FZ_Yszkazljgpl ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Amounts are stored through new decimal?. A DBNull cell, whose string is empty, leaves
        /// QMZMYE or NCZMYE at its default, while a cell of 25.5 gives 25.5. Key cells go through
        /// int.Parse and throw on text it cannot read. A null row yields a default model.
        /// </summary>
        public Model.TS_CW_FZ_Yszkazljgpl DataRowToModel(DataRow row)
        {
            Model.TS_CW_FZ_Yszkazljgpl model = new Model.TS_CW_FZ_Yszkazljgpl();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["QMZMYE"] != null) && (row["QMZMYE"].ToString() != ""))
                {
                    model.QMZMYE = new decimal?(decimal.Parse(row["QMZMYE"].ToString()));
                }
                if ((row["NCZMYE"] != null) && (row["NCZMYE"].ToString() != ""))
                {
                    model.NCZMYE = new decimal?(decimal.Parse(row["NCZMYE"].ToString()));
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is used verbatim as the where clause; a blank value returns all rows.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,QMZMYE,NCZMYE ");
            strSql.Append(" FROM TS_CW_FZ_Yszkazljgpl ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A Top above zero adds "top N": Top 10 with filedOrder "LC desc" returns the first ten
        /// rows by LC descending, and zero or less returns all rows. The order by clause is always
        /// appended, so filedOrder must name at least one column.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BXH,LC,QMZMYE,NCZMYE ");
            strSql.Append(" FROM TS_CW_FZ_Yszkazljgpl ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Runs a count(1) with the optional condition. A null result from GetSingle becomes 0; any
        /// other value goes through Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TS_CW_FZ_Yszkazljgpl ");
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
        /// Numbers the rows with ROW_NUMBER, starting at 1, over the given order, or over T.LC
        /// descending when orderby is blank. It then keeps rows whose number lies between
        /// startIndex and endIndex, both ends included: startIndex 11 and endIndex 20 return rows
        /// 11 to 20, ten rows.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // "T." is put in front of orderby, so it must start with a column of this table, such
            // as "BXH asc". A null orderby throws on Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from TS_CW_FZ_Yszkazljgpl T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The condition applies inside the subquery, before numbering, so the row numbers
                // count only matching rows.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Removes all rows of one BXH, whatever their LC; returns true when any row was removed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_CW_FZ_Yszkazljgpl ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Queues GetDeleteSql for inBXH first, then one GetAddSql insert per item in order, so the
        /// list that reaches ExecuteSqlTran runs the delete before any insert. An empty inLst only
        /// deletes. Items keep their own BXH, which is not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_FZ_Yszkazljgpl> inLst)
        {
            List<KeyValuePair<string, object>> sQLStringList = new List<KeyValuePair<string, object>> {
                this.GetDeleteSql(inBXH)
            };
            foreach (Model.TS_CW_FZ_Yszkazljgpl yszkazljgpl in inLst)
            {
                sQLStringList.Add(this.GetAddSql(yszkazljgpl));
            }
            DbHelperSQL.ExecuteSqlTran(sQLStringList);
        }

        /// <summary>
        /// Builds the same delete text as Delete(int) but returns it with its parameters instead of
        /// running it, so it can join a batch.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_CW_FZ_Yszkazljgpl ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the same insert that Add runs, returned unexecuted as a text and parameter pair
        /// for DeleteAddTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_FZ_Yszkazljgpl model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TS_CW_FZ_Yszkazljgpl(");
            strSql.Append("BXH,LC,QMZMYE,NCZMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@QMZMYE,@NCZMYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QMZMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCZMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.QMZMYE;
            parameters[3].Value = model.NCZMYE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
