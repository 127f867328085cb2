/*
 * Stores and loads rows of the TS_TDZZS_21304001 table through the static DbHelperSQL helper. A
 * row is addressed by bxh and lc and carries four decimal amounts: ptje, fptje, qtje and hj. Add,
 * Update, Delete, Exists and GetModel use parameterized statements. The GetList, GetListByPage and
 * GetRecordCount methods paste caller-supplied filter and sort text into the SQL. DeleteAddTran
 * builds a command list from the private GetDeleteSql and GetAddSql helpers, so that all rows for
 * one bxh are replaced by a new list in one ExecuteSqlTran call. DataRowToModel maps any returned
 * row back into a model, and the class keeps no state between calls.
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

    public class TS_TDZZS_21304001
    {
        public TS_TDZZS_21304001()
        {
        }

        /// <summary>
        /// Inserts all six columns as supplied. hj is written as given, and nothing here derives it
        /// from ptje, fptje and qtje. It returns true when ExecuteSql reports a count above zero.
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001 model)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21304001(");
            builder.Append("bxh,lc,ptje,fptje,qtje,hj)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@ptje,@fptje,@qtje,@hj)");
            // Each array position matches an index assigned below, so a new column needs a new
            // parameter and a new assignment at the same position.
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@ptje", SqlDbType.Decimal, 18), new SqlParameter("@fptje", SqlDbType.Decimal, 18), new SqlParameter("@qtje", SqlDbType.Decimal, 18), new SqlParameter("@hj", SqlDbType.Decimal, 18) };
            (sqlParameterArray = values)[0].Value = model.bxh;
            sqlParameterArray[1].Value = model.lc;
            sqlParameterArray[2].Value = model.ptje;
            sqlParameterArray[3].Value = model.fptje;
            sqlParameterArray[4].Value = model.qtje;
            sqlParameterArray[5].Value = model.hj;
            return DbHelperSQL.ExecuteSql(builder.ToString(), values) > 0;
        }

        /// <summary>
        /// Deletes only the row matching both bxh and lc. It returns false, rather than throwing,
        /// when no such row exists.
        /// </summary>
        public bool Delete(int bxh, int lc)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21304001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            (sqlParameterArray = values)[0].Value = bxh;
            sqlParameterArray[1].Value = lc;
            return DbHelperSQL.ExecuteSql(builder.ToString(), values) > 0;
        }

        /// <summary>
        /// Queues a delete of every row for inBXH, followed by one insert per item in inLst, and
        /// hands the list to ExecuteSqlTran. An empty list only clears inBXH. The items are
        /// inserted under their own bxh values, which nothing here compares with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001> inLst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // Queued first so that, run in list order, the delete removes the old rows before the
            // new ones are inserted instead of after.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001 item in inLst)
            {
                cmdList.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Counts rows matching both key columns. DbHelperSQL.Exists reduces that count to a bool.
        /// </summary>
        public bool Exists(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from TS_TDZZS_21304001");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            sqlParameterArray[0].Value = bxh;
            sqlParameterArray[1].Value = lc;
            return DbHelperSQL.Exists(builder.ToString(), sqlParameterArray);
        }

        /// <summary>
        /// TOP 1 limits the query to one row even if the key pair were repeated in the table. That
        /// row goes through DataRowToModel, and null is returned when nothing matches.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001 GetModel(int bxh, int lc)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 bxh,lc,ptje,fptje,qtje,hj from TS_TDZZS_21304001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            (sqlParameterArray = parameters)[0].Value = bxh;
            sqlParameterArray[1].Value = lc;
            Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001 model = new Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001();
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model from one row column by column. A DBNull value prints as "", so that field
        /// stays at its default; for example, a null qtje leaves qtje at 0m. A null row yields an
        /// all-default model, and a column absent from the row makes the indexer throw.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001 model = new Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001();
            if (row != null)
            {
                if (((row["bxh"] != null) && (row["bxh"].ToString() != "")))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if (((row["lc"] != null) && (row["lc"].ToString() != "")))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if (((row["ptje"] != null) && (row["ptje"].ToString() != "")))
                {
                    model.ptje = decimal.Parse(row["ptje"].ToString());
                }
                if (((row["fptje"] != null) && (row["fptje"].ToString() != "")))
                {
                    model.fptje = decimal.Parse(row["fptje"].ToString());
                }
                if (((row["qtje"] != null) && (row["qtje"].ToString() != "")))
                {
                    model.qtje = decimal.Parse(row["qtje"].ToString());
                }
                if (((row["hj"] != null) && (row["hj"].ToString() != "")))
                {
                    model.hj = decimal.Parse(row["hj"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the six columns for rows matching strWhere, or the whole table when strWhere is
        /// blank. A null strWhere throws because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,ptje,fptje,qtje,hj ");
            builder.Append(" FROM TS_TDZZS_21304001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// With Top = 5 the query starts "select  top 5 bxh,...". Top of 0 or below drops TOP
        /// entirely. The order by clause is added unconditionally, so filedOrder must always name
        /// something to sort on.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" bxh,lc,ptje,fptje,qtje,hj ");
            builder.Append(" FROM TS_TDZZS_21304001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Wraps the filtered table in a ROW_NUMBER subquery and keeps rows numbered from
        /// startIndex to endIndex, both inclusive. Numbering starts at 1, so 1 and 20 return the
        /// first twenty rows. The extra Row column appears in the result.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is appended right after "T.", so it should start with a column name, for
                // example "bxh desc".
                builder.Append("order by T." + orderby);
            }
            else
            {
                // When no order is given, the numbering follows lc descending.
                builder.Append("order by T.lc desc");
            }
            builder.Append(")AS Row, T.*  from TS_TDZZS_21304001 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Passes the bxh column and this table name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("bxh", "TS_TDZZS_21304001");
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_TDZZS_21304001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // GetSingle can yield null, and that case is mapped to a count of 0 before conversion.
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Builds the same parameterized insert as Add but returns it as a text/parameter pair, so
        /// DeleteAddTran can run it later.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001 model)
        {
            SqlParameter[] parameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21304001(");
            builder.Append("bxh,lc,ptje,fptje,qtje,hj)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@ptje,@fptje,@qtje,@hj)");
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@ptje", SqlDbType.Decimal, 18), new SqlParameter("@fptje", SqlDbType.Decimal, 18), new SqlParameter("@qtje", SqlDbType.Decimal, 18), new SqlParameter("@hj", SqlDbType.Decimal, 18) };
            (parameterArray = values)[0].Value = model.bxh;
            parameterArray[1].Value = model.lc;
            parameterArray[2].Value = model.ptje;
            parameterArray[3].Value = model.fptje;
            parameterArray[4].Value = model.qtje;
            parameterArray[5].Value = model.hj;
            return new KeyValuePair<string, object>(builder.ToString(), values);
        }

        /// <summary>
        /// Returns the delete for all rows of one bxh as a text/parameter pair. DeleteAddTran puts
        /// it first in its list.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21304001 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            (sqlParameterArray = values)[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), values);
        }

        /// <summary>
        /// Overwrites the four amount columns of the row keyed by bxh and lc. The key itself is
        /// never changed, and false comes back when no row has that key.
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304001 model)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_TDZZS_21304001 set ");
            builder.Append("ptje=@ptje,");
            builder.Append("fptje=@fptje,");
            builder.Append("qtje=@qtje,");
            builder.Append("hj=@hj");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            // Amount parameters come first here, but binding is by parameter name, so only the
            // index assignments below must follow this order.
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@ptje", SqlDbType.Decimal, 18), new SqlParameter("@fptje", SqlDbType.Decimal, 18), new SqlParameter("@qtje", SqlDbType.Decimal, 18), new SqlParameter("@hj", SqlDbType.Decimal, 18), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            (sqlParameterArray = values)[0].Value = model.ptje;
            sqlParameterArray[1].Value = model.fptje;
            sqlParameterArray[2].Value = model.qtje;
            sqlParameterArray[3].Value = model.hj;
            sqlParameterArray[4].Value = model.bxh;
            sqlParameterArray[5].Value = model.lc;
            return DbHelperSQL.ExecuteSql(builder.ToString(), values) > 0;
        }
    }
}
