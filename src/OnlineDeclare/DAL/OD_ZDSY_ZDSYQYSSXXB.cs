/*
 * Reads and writes rows of table OD_ZDSY_ZDSYQYSSXXB, each matched by the pair BXH and LC, and
 * maps them to and from the model class of the same name. Single-row methods build SQL with named
 * SqlParameters and pass it to DbHelperSQL. The list, count and paging methods paste
 * caller-supplied filter and ordering text straight into the statement. DataRowToModel is the
 * common path from a result row back to a model. DeleteAddTran queues the private GetDeleteSql
 * statement ahead of one GetAddSql statement per model and hands the whole list to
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
    /// Holds no fields; every call builds its own SQL and parameters, so one instance can be reused
    /// for any number of calls.
    /// </summary>
    public class OD_ZDSY_ZDSYQYSSXXB
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID over the BXH column alone, so LC plays no part in the
        /// result.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_ZDSY_ZDSYQYSSXXB");
        }

        /// <summary>
        /// Counts rows matching both BXH and LC and lets DbHelperSQL.Exists turn that count into
        /// the boolean.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from OD_ZDSY_ZDSYQYSSXXB");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 8), new SqlParameter("@LC", SqlDbType.Int, 8) };
            parameterArray1[0].Value = BXH;
            parameterArray1[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), parameterArray1);
        }

        /// <summary>
        /// Inserts all six columns from the model; GetAddSql builds the identical statement, so a
        /// column change must be made in both places.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_ZDSY_ZDSYQYSSXXB(");
            builder.Append("BXH,LC,BQ1,LJ1,BQ2,LJ2)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BQ1,@LJ1,@BQ2,@LJ2)");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 8), new SqlParameter("@LC", SqlDbType.Int, 8), new SqlParameter("@BQ1", SqlDbType.Decimal, 8), new SqlParameter("@LJ1", SqlDbType.Decimal, 8), new SqlParameter("@BQ2", SqlDbType.Decimal, 8), new SqlParameter("@LJ2", SqlDbType.Decimal, 8) };
            parameterArray1[0].Value = model.BXH;
            parameterArray1[1].Value = model.LC;
            parameterArray1[2].Value = model.BQ1;
            parameterArray1[3].Value = model.LJ1;
            parameterArray1[4].Value = model.BQ2;
            parameterArray1[5].Value = model.LJ2;
            // True only when ExecuteSql reports more than zero affected rows.
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0);
        }

        /// <summary>
        /// Changes only BQ1, LJ1, BQ2 and LJ2 of the row keyed by the model's BXH and LC. The key
        /// columns are matched but never changed, and if no row matches the result is false.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update OD_ZDSY_ZDSYQYSSXXB set ");
            builder.Append("BQ1=@BQ1,");
            builder.Append("LJ1=@LJ1,");
            builder.Append("BQ2=@BQ2,");
            builder.Append("LJ2=@LJ2");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // SqlClient binds these by name, so the array can list the SET values first and the
            // WHERE keys last without following placeholder order.
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BQ1", SqlDbType.Decimal, 8), new SqlParameter("@LJ1", SqlDbType.Decimal, 8), new SqlParameter("@BQ2", SqlDbType.Decimal, 8), new SqlParameter("@LJ2", SqlDbType.Decimal, 8), new SqlParameter("@BXH", SqlDbType.Int, 8), new SqlParameter("@LC", SqlDbType.Int, 8) };
            parameterArray1[0].Value = model.BQ1;
            parameterArray1[1].Value = model.LJ1;
            parameterArray1[2].Value = model.BQ2;
            parameterArray1[3].Value = model.LJ2;
            parameterArray1[4].Value = model.BXH;
            parameterArray1[5].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0);
        }

        /// <summary>
        /// Removes only rows matching both keys, unlike Delete(int), which drops every LC for a
        /// BXH.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_ZDSY_ZDSYQYSSXXB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 8), new SqlParameter("@LC", SqlDbType.Int, 8) };
            parameterArray1[0].Value = BXH;
            parameterArray1[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0);
        }

        /// <summary>
        /// Only Rows[0] is mapped and any further rows are ignored; an empty result returns null
        /// rather than an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BQ1,LJ1,BQ2,LJ2 from OD_ZDSY_ZDSYQYSSXXB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 8), new SqlParameter("@LC", SqlDbType.Int, 8) };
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
        /// strWhere is appended verbatim after where, so it must be a SQL predicate; for example
        /// "BXH=5" gives "... FROM OD_ZDSY_ZDSYQYSSXXB  where BXH=5". A blank string returns every
        /// row, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BQ1,LJ1,BQ2,LJ2 ");
            builder.Append(" FROM OD_ZDSY_ZDSYQYSSXXB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A null scalar from GetSingle becomes 0; otherwise the count is converted with
        /// Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM OD_ZDSY_ZDSYQYSSXXB ");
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
        /// range. For example, startIndex 11 and endIndex 20 return ten rows, the second page of
        /// ten. Each row also carries an extra Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // Only the first token of orderby gets the T. prefix, so "BQ1 desc" becomes "order by
            // T.BQ1 desc". A blank value falls back to LC descending, and null throws on Trim, as
            // does a null strWhere below.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.LC desc");
            }
            builder.Append(")AS Row, T.*  from OD_ZDSY_ZDSYQYSSXXB T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Deletes every row with this BXH, whatever its LC.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_ZDSY_ZDSYQYSSXXB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 8) };
            parameterArray1[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0);
        }

        /// <summary>
        /// The delete is queued first, so when ExecuteSqlTran runs the list in order the rows for
        /// inBXH go before the new ones are inserted. Each insert uses the model's own BXH, not
        /// inBXH. An empty inLst leaves only the delete, and a null inLst throws in the foreach
        /// before anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB> inLst)
        {
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
            list.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB od_zdsy_zdsyqysssxxb in inLst)
            {
                list.Add(this.GetAddSql(od_zdsy_zdsyqysssxxb));
            }
            DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// A database null arrives as DBNull, whose ToString is empty, so that property keeps its
        /// default. A null row yields a model with every default. Values round-trip through
        /// ToString and Parse in the current culture, and a column absent from the row's table
        /// throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB od_zdsy_zdsyqysssxxb = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    od_zdsy_zdsyqysssxxb.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    od_zdsy_zdsyqysssxxb.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQ1"] != null) && (row["BQ1"].ToString() != ""))
                {
                    od_zdsy_zdsyqysssxxb.BQ1 = new decimal?(decimal.Parse(row["BQ1"].ToString()));
                }
                if ((row["LJ1"] != null) && (row["LJ1"].ToString() != ""))
                {
                    od_zdsy_zdsyqysssxxb.LJ1 = new decimal?(decimal.Parse(row["LJ1"].ToString()));
                }
                if ((row["BQ2"] != null) && (row["BQ2"].ToString() != ""))
                {
                    od_zdsy_zdsyqysssxxb.BQ2 = new decimal?(decimal.Parse(row["BQ2"].ToString()));
                }
                if ((row["LJ2"] != null) && (row["LJ2"].ToString() != ""))
                {
                    od_zdsy_zdsyqysssxxb.LJ2 = new decimal?(decimal.Parse(row["LJ2"].ToString()));
                }
            }
            return od_zdsy_zdsyqysssxxb;
        }

        /// <summary>
        /// Same statement as Delete(int), but returned as a SQL text and parameter array pair for
        /// batching instead of being executed.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_ZDSY_ZDSYQYSSXXB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] spa = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 8) };
            spa[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), spa);
        }

        /// <summary>
        /// Builds the same insert as Add without running it. The parameter array travels boxed as
        /// the pair's object value for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_ZDSY_ZDSYQYSSXXB(");
            builder.Append("BXH,LC,BQ1,LJ1,BQ2,LJ2)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BQ1,@LJ1,@BQ2,@LJ2)");
            SqlParameter[] spa = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 8), new SqlParameter("@LC", SqlDbType.Int, 8), new SqlParameter("@BQ1", SqlDbType.Decimal, 8), new SqlParameter("@LJ1", SqlDbType.Decimal, 8), new SqlParameter("@BQ2", SqlDbType.Decimal, 8), new SqlParameter("@LJ2", SqlDbType.Decimal, 8) };
            spa[0].Value = model.BXH;
            spa[1].Value = model.LC;
            spa[2].Value = model.BQ1;
            spa[3].Value = model.LJ1;
            spa[4].Value = model.BQ2;
            spa[5].Value = model.LJ2;
            return new KeyValuePair<string, object>(builder.ToString(), spa);
        }
    }
}
