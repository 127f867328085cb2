/*
 * Maps rows of table OD_ZZ_CDD_HZ3, each matched by BXH together with LC, to and from the model
 * class of the same name through DbHelperSQL. The key-based methods bind values as named
 * SqlParameters. The list, count and paging methods splice caller-supplied filter and ordering
 * text into the SQL. Every read that returns a model goes through DataRowToModel. DeleteAddTran
 * queues GetDeleteSql before one GetAddSql per model and hands the list to
 * DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Keeps no fields; every call builds fresh SQL and parameters.
    /// </summary>
    public class OD_ZZ_CDD_HZ3
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID over BXH alone; LC plays no part.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_ZZ_CDD_HZ3");
        }

        /// <summary>
        /// Counts rows with this BXH and LC pair and lets DbHelperSQL.Exists decide the boolean.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from OD_ZZ_CDD_HZ3");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray1[0].Value = BXH;
            parameterArray1[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), parameterArray1);
        }

        /// <summary>
        /// Writes all eight columns. The column and placeholder lists must stay in step with
        /// GetAddSql, which builds the identical statement for batch use.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_ZZ_CDD_HZ3(");
            builder.Append("BXH,LC,BQFSJX,MSHWY,FZCSS,QT,XJ,BQSJDKE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BQFSJX,@MSHWY,@FZCSS,@QT,@XJ,@BQSJDKE)");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQFSJX", SqlDbType.Decimal, 9), new SqlParameter("@MSHWY", SqlDbType.Decimal, 9), new SqlParameter("@FZCSS", SqlDbType.Decimal, 9), new SqlParameter("@QT", SqlDbType.Decimal, 9), new SqlParameter("@XJ", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDKE", SqlDbType.Decimal, 9) };
            parameterArray1[0].Value = model.BXH;
            parameterArray1[1].Value = model.LC;
            parameterArray1[2].Value = model.BQFSJX;
            parameterArray1[3].Value = model.MSHWY;
            parameterArray1[4].Value = model.FZCSS;
            parameterArray1[5].Value = model.QT;
            parameterArray1[6].Value = model.XJ;
            parameterArray1[7].Value = model.BQSJDKE;
            // True only when ExecuteSql reports more than zero affected rows.
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0);
        }

        /// <summary>
        /// Updates the six value columns of the row keyed by the model's BXH and LC. The key
        /// columns are only matched, never changed, and if no row matches the result is false.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update OD_ZZ_CDD_HZ3 set ");
            builder.Append("BQFSJX=@BQFSJX,");
            builder.Append("MSHWY=@MSHWY,");
            builder.Append("FZCSS=@FZCSS,");
            builder.Append("QT=@QT,");
            builder.Append("XJ=@XJ,");
            builder.Append("BQSJDKE=@BQSJDKE");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // SqlClient binds by parameter name, so listing the key parameters last need not
            // follow placeholder order.
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BQFSJX", SqlDbType.Decimal, 9), new SqlParameter("@MSHWY", SqlDbType.Decimal, 9), new SqlParameter("@FZCSS", SqlDbType.Decimal, 9), new SqlParameter("@QT", SqlDbType.Decimal, 9), new SqlParameter("@XJ", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDKE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray1[0].Value = model.BQFSJX;
            parameterArray1[1].Value = model.MSHWY;
            parameterArray1[2].Value = model.FZCSS;
            parameterArray1[3].Value = model.QT;
            parameterArray1[4].Value = model.XJ;
            parameterArray1[5].Value = model.BQSJDKE;
            parameterArray1[6].Value = model.BXH;
            parameterArray1[7].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0);
        }

        /// <summary>
        /// Removes only rows with both keys; GetDeleteSql, used by DeleteAddTran, matches on BXH
        /// alone.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_ZZ_CDD_HZ3 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray1[0].Value = BXH;
            parameterArray1[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0);
        }

        /// <summary>
        /// top 1 limits the query to one row, so Rows[0] is the only candidate. An empty result
        /// returns null rather than an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 BXH,LC,BQFSJX,MSHWY,FZCSS,QT,XJ,BQSJDKE from OD_ZZ_CDD_HZ3 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray1[0].Value = BXH;
            parameterArray1[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterArray1);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Each column is read through ToString and parsed, so a database null arrives as DBNull
        /// with an empty string and the property keeps its default. A null row gives a model with
        /// all defaults, and a column missing from the row's table throws. Both decimal.ToString
        /// and decimal.Parse use the current culture.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3 od_zz_cdd_hz = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    od_zz_cdd_hz.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    od_zz_cdd_hz.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQFSJX"] != null) && (row["BQFSJX"].ToString() != ""))
                {
                    od_zz_cdd_hz.BQFSJX = decimal.Parse(row["BQFSJX"].ToString());
                }
                if ((row["MSHWY"] != null) && (row["MSHWY"].ToString() != ""))
                {
                    od_zz_cdd_hz.MSHWY = decimal.Parse(row["MSHWY"].ToString());
                }
                if ((row["FZCSS"] != null) && (row["FZCSS"].ToString() != ""))
                {
                    od_zz_cdd_hz.FZCSS = decimal.Parse(row["FZCSS"].ToString());
                }
                if ((row["QT"] != null) && (row["QT"].ToString() != ""))
                {
                    od_zz_cdd_hz.QT = decimal.Parse(row["QT"].ToString());
                }
                if ((row["XJ"] != null) && (row["XJ"].ToString() != ""))
                {
                    od_zz_cdd_hz.XJ = decimal.Parse(row["XJ"].ToString());
                }
                if ((row["BQSJDKE"] != null) && (row["BQSJDKE"].ToString() != ""))
                {
                    od_zz_cdd_hz.BQSJDKE = decimal.Parse(row["BQSJDKE"].ToString());
                }
            }
            return od_zz_cdd_hz;
        }

        /// <summary>
        /// strWhere is pasted after where exactly as given; a blank string returns all rows, and
        /// null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BQFSJX,MSHWY,FZCSS,QT,XJ,BQSJDKE ");
            builder.Append(" FROM OD_ZZ_CDD_HZ3 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top above zero adds a top clause, so Top 5 gives "select  top 5 BXH,..."; zero or less
        /// returns all matches. filedOrder is always appended after order by, so it must be a
        /// non-empty ordering expression. strWhere follows the same rules as in GetList(string).
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top);
            }
            builder.Append(" BXH,LC,BQFSJX,MSHWY,FZCSS,QT,XJ,BQSJDKE ");
            builder.Append(" FROM OD_ZZ_CDD_HZ3 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A null scalar from GetSingle becomes 0; otherwise the count is converted with
        /// Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM OD_ZZ_CDD_HZ3 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// ROW_NUMBER numbers the filtered rows from 1, and the outer query keeps the inclusive
        /// range, so startIndex 1 and endIndex 10 return the first ten. Each row carries an extra
        /// Row column. Both orderby and strWhere are trimmed before the emptiness test, so null for
        /// either throws.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // Only the first token gets the T. prefix, so an orderby of "XJ desc" yields "order by
            // T.XJ desc". A blank value orders by LC descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.LC desc");
            }
            builder.Append(")AS Row, T.*  from OD_ZZ_CDD_HZ3 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // startIndex and endIndex are ints formatted directly into the text, so only the two
            // strings above carry caller text into the SQL.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// The delete is queued before the inserts, so when ExecuteSqlTran runs them in list order
        /// the rows for inBXH are cleared first. The inserts carry each model's own BXH. An empty
        /// inLst queues only the delete, and a null inLst throws before anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3> inLst)
        {
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
            list.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3 od_zz_cdd_hz in inLst)
            {
                list.Add(this.GetAddSql(od_zz_cdd_hz));
            }
            DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// Matches on BXH only, so every LC row of inBXH is removed. It is returned as a SQL text
        /// and parameter array pair rather than executed.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_ZZ_CDD_HZ3");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] spa = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            spa[0].Value = inBXH;
            return new KeyValuePair<string, object>(builder.ToString(), spa);
        }

        /// <summary>
        /// Same insert as Add, but the boxed parameter array travels in the pair so ExecuteSqlTran
        /// can run it later.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_ZZ_CDD_HZ3(");
            builder.Append("BXH,LC,BQFSJX,MSHWY,FZCSS,QT,XJ,BQSJDKE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BQFSJX,@MSHWY,@FZCSS,@QT,@XJ,@BQSJDKE)");
            SqlParameter[] spa = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQFSJX", SqlDbType.Decimal, 9), new SqlParameter("@MSHWY", SqlDbType.Decimal, 9), new SqlParameter("@FZCSS", SqlDbType.Decimal, 9), new SqlParameter("@QT", SqlDbType.Decimal, 9), new SqlParameter("@XJ", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDKE", SqlDbType.Decimal, 9) };
            spa[0].Value = model.BXH;
            spa[1].Value = model.LC;
            spa[2].Value = model.BQFSJX;
            spa[3].Value = model.MSHWY;
            spa[4].Value = model.FZCSS;
            spa[5].Value = model.QT;
            spa[6].Value = model.XJ;
            spa[7].Value = model.BQSJDKE;
            return new KeyValuePair<string, object>(builder.ToString(), spa);
        }
    }
}
