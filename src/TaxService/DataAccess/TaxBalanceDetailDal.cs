/*
 * Reads and writes rows of the TS_CW_XQY_Yjsfmxb table through the static DbHelperSQL helper,
 * treating the pair BXH and LC as the key of a row. The single-row methods build parameterized
 * statements. The list and count methods paste caller-supplied filter and sort text directly into
 * the SQL. Query results come back as DataSets, and DataRowToModel turns one DataRow into a model
 * object. DeleteAddTran combines the private GetDeleteSql and GetAddSql builders so that every row
 * for one BXH is replaced by a new list in one ExecuteSqlTran call. The class keeps no state
 * between calls.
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

    public class TS_CW_XQY_Yjsfmxb
    {
        public TS_CW_XQY_Yjsfmxb()
        {
        }

        /// <summary>
        /// Inserts one row with all four columns bound as parameters, and returns true when
        /// DbHelperSQL.ExecuteSql reports a count above zero.
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb model)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_XQY_Yjsfmxb(");
            builder.Append("BXH,LC,QMZMYE,NCZMYE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@QMZMYE,@NCZMYE)");
            // The positions in this array are the indexes assigned below, so adding or reordering
            // a parameter means changing both places together.
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QMZMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCZMYE", SqlDbType.Decimal, 9) };
            (sqlParameterArray = values)[0].Value = model.BXH;
            sqlParameterArray[1].Value = model.LC;
            sqlParameterArray[2].Value = model.QMZMYE;
            sqlParameterArray[3].Value = model.NCZMYE;
            return DbHelperSQL.ExecuteSql(builder.ToString(), values) > 0;
        }

        /// <summary>
        /// Removes every row with this BXH, whatever its LC. It returns false when no row matched,
        /// so a false result does not mean an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_XQY_Yjsfmxb ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            (sqlParameterArray = values)[0].Value = BXH;
            return DbHelperSQL.ExecuteSql(builder.ToString(), values) > 0;
        }

        /// <summary>
        /// Narrower than the BXH-only overload: only the row matching both BXH and LC is targeted.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_XQY_Yjsfmxb ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            (sqlParameterArray = values)[0].Value = BXH;
            sqlParameterArray[1].Value = LC;
            return DbHelperSQL.ExecuteSql(builder.ToString(), values) > 0;
        }

        /// <summary>
        /// Builds one command list that deletes all rows for inBXH and then inserts each item of
        /// inLst. With an empty list, only the delete is queued, so the BXH is simply cleared. The
        /// inserted rows keep their own BXH values, and nothing here checks them against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb> inLst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete goes first. Run in list order, it then clears the old rows before the
            // inserts, rather than removing the new rows afterwards.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb item in inLst)
            {
                cmdList.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Counts rows matching both key columns and lets DbHelperSQL.Exists turn that count into a
        /// bool.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from TS_CW_XQY_Yjsfmxb");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            sqlParameterArray[0].Value = BXH;
            sqlParameterArray[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), sqlParameterArray);
        }

        /// <summary>
        /// Fetches the row for BXH and LC and maps the first returned row through DataRowToModel.
        /// It returns null, not an empty model, when nothing matches.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb GetModel(int BXH, int LC)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("select   BXH,LC,QMZMYE,NCZMYE from TS_CW_XQY_Yjsfmxb ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            (sqlParameterArray = parameters)[0].Value = BXH;
            sqlParameterArray[1].Value = LC;
            Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb model = new Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb();
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Copies each column into a new model. A row whose value is DBNull prints as "", so that
        /// field keeps its default, for example 0 for BXH or 0m for QMZMYE. A null row yields an
        /// all-default model. A missing column makes the indexer throw.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb model = new Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb();
            if (row != null)
            {
                if (((row["BXH"] != null) && (row["BXH"].ToString() != "")))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (((row["LC"] != null) && (row["LC"].ToString() != "")))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if (((row["QMZMYE"] != null) && (row["QMZMYE"].ToString() != "")))
                {
                    model.QMZMYE = decimal.Parse(row["QMZMYE"].ToString());
                }
                if (((row["NCZMYE"] != null) && (row["NCZMYE"].ToString() != "")))
                {
                    model.NCZMYE = decimal.Parse(row["NCZMYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// A blank or whitespace-only strWhere returns the whole table. strWhere must not be null,
        /// because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,QMZMYE,NCZMYE ");
            builder.Append(" FROM TS_CW_XQY_Yjsfmxb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// For Top = 10 the text becomes "select  top 10 BXH,LC,QMZMYE,NCZMYE ...". Top of 0 or
        /// less omits TOP and returns all matching rows. filedOrder is always appended after "order
        /// by", so it must hold a valid sort expression.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" BXH,LC,QMZMYE,NCZMYE ");
            builder.Append(" FROM TS_CW_XQY_Yjsfmxb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Numbers rows with ROW_NUMBER, starting at 1, in the requested order and keeps those
        /// whose number lies between startIndex and endIndex inclusive. For example, 11 and 20 give
        /// the second page of ten rows. The result also carries the extra Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The T. prefix is glued to orderby, so a bare column name such as "BXH desc" is
                // expected.
                builder.Append("order by T." + orderby);
            }
            else
            {
                // With no order given, rows are numbered by LC descending.
                builder.Append("order by T.LC desc");
            }
            builder.Append(")AS Row, T.*  from TS_CW_XQY_Yjsfmxb T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with the BXH column and this table name.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_XQY_Yjsfmxb");
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_CW_XQY_Yjsfmxb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // A null result from GetSingle is reported as 0 instead of being passed to
            // Convert.ToInt32.
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Produces the same insert as Add but returns the SQL text and its parameter array
        /// unexecuted, so DeleteAddTran can queue it.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb model)
        {
            SqlParameter[] parameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_XQY_Yjsfmxb(");
            builder.Append("BXH,LC,QMZMYE,NCZMYE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@QMZMYE,@NCZMYE)");
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QMZMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCZMYE", SqlDbType.Decimal, 9) };
            (parameterArray = values)[0].Value = model.BXH;
            parameterArray[1].Value = model.LC;
            parameterArray[2].Value = model.QMZMYE;
            parameterArray[3].Value = model.NCZMYE;
            return new KeyValuePair<string, object>(builder.ToString(), values);
        }

        /// <summary>
        /// Delete text for every row of one BXH, paired with its parameter, for use as the first
        /// entry of DeleteAddTran's list.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_XQY_Yjsfmxb ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            (sqlParameterArray = values)[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), values);
        }

        /// <summary>
        /// Changes only the two amount columns of the row found by BXH and LC. The key columns
        /// themselves cannot be changed this way. It returns false when no row has that key.
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_CW_XQY_Yjsfmxb model)
        {
            SqlParameter[] sqlParameterArray;
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_CW_XQY_Yjsfmxb set ");
            builder.Append("QMZMYE=@QMZMYE,");
            builder.Append("NCZMYE=@NCZMYE");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // The parameters are listed amounts-first, unlike the SQL text. They are matched to
            // the SQL by name, so this order only has to agree with the index assignments below.
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@QMZMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCZMYE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            (sqlParameterArray = values)[0].Value = model.QMZMYE;
            sqlParameterArray[1].Value = model.NCZMYE;
            sqlParameterArray[2].Value = model.BXH;
            sqlParameterArray[3].Value = model.LC;
            return DbHelperSQL.ExecuteSql(builder.ToString(), values) > 0;
        }
    }
}
