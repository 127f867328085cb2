/*
 * Stores rows of TS_GL_G100000_3, each holding the integer keys BXH and LC, one more integer field
 * and three decimal amounts, via DbHelperSQL. Single-row reads go from GetModel through
 * DataRowToModel, and GetList returns the raw DataSet for a free-form filter. Saving is
 * group-wise: DeleteAddTran builds a delete for one BXH, appends an insert per model from
 * GetAddSql, and submits the list to DbHelperSQL.ExecuteSqlTran in one call. Nothing is kept in
 * the instance.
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

    /// <summary>
    /// 数据访问类:TS_GL_G100000_3
    /// </summary>
    public class TS_GL_G100000_3
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID yields for column BXH of TS_GL_G100000_3; no other
        /// method here calls it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G100000_3");
        }
        /// <summary>
        /// A null row returns a model left as constructed; a column holding DBNull has text "" and
        /// is skipped, keeping the constructed value.
        /// </summary>
        public Model.TS_GL_G100000_3 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G100000_3 model = new Model.TS_GL_G100000_3();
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
                if ((row["QDHZZXCBFTXY301"] != null) && (row["QDHZZXCBFTXY301"].ToString() != ""))
                {
                    // int.Parse accepts only whole-number text, so a stored value reading "2.0"
                    // throws FormatException instead of being rounded.
                    model.QDHZZXCBFTXY301 = int.Parse(row["QDHZZXCBFTXY301"].ToString());
                }
                if ((row["BNDSJFTCBJE302"] != null) && (row["BNDSJFTCBJE302"].ToString() != ""))
                {
                    // The three amounts use decimal.Parse with the current culture, which accepts
                    // group separators, so "1,000.5" reads as 1000.5 where the comma is the group
                    // separator.
                    model.BNDSJFTCBJE302 = decimal.Parse(row["BNDSJFTCBJE302"].ToString());
                }
                if ((row["BNDJRZFJE303"] != null) && (row["BNDJRZFJE303"].ToString() != ""))
                {
                    model.BNDJRZFJE303 = decimal.Parse(row["BNDJRZFJE303"].ToString());
                }
                if ((row["BNDTCBCJE304"] != null) && (row["BNDTCBCJE304"].ToString() != ""))
                {
                    model.BNDTCBCJE304 = decimal.Parse(row["BNDTCBCJE304"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is raw SQL placed after " where "; "" or spaces selects all rows, and null
        /// throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,QDHZZXCBFTXY301,BNDSJFTCBJE302,BNDJRZFJE303,BNDTCBCJE304 ");
            builder.Append(" FROM TS_GL_G100000_3 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert text (Key) with a six-element SqlParameter array (Value, typed object).
        /// Element order matches the column list, so index 2 is QDHZZXCBFTXY301, sent as Int.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G100000_3 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G100000_3(");
            builder.Append("BXH,LC,QDHZZXCBFTXY301,BNDSJFTCBJE302,BNDJRZFJE303,BNDTCBCJE304)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@QDHZZXCBFTXY301,@BNDSJFTCBJE302,@BNDJRZFJE303,@BNDTCBCJE304)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QDHZZXCBFTXY301", SqlDbType.Int, 4), new SqlParameter("@BNDSJFTCBJE302", SqlDbType.Decimal, 9), new SqlParameter("@BNDJRZFJE303", SqlDbType.Decimal, 9), new SqlParameter("@BNDTCBCJE304", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.QDHZZXCBFTXY301;
            parameters[3].Value = model.BNDSJFTCBJE302;
            parameters[4].Value = model.BNDJRZFJE303;
            parameters[5].Value = model.BNDTCBCJE304;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes all rows sharing this BXH across every LC; returns false when
        /// DbHelperSQL.ExecuteSql reports zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G100000_3 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Filters on BXH and LC together, and reads Tables[0] of the returned DataSet.
        /// </summary>
        public Model.TS_GL_G100000_3 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,QDHZZXCBFTXY301,BNDSJFTCBJE302,BNDJRZFJE303,BNDTCBCJE304 from TS_GL_G100000_3 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first matching row is converted; any further rows with the same BXH and LC
            // are ignored.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Order matters: the delete goes first so that the inserted rows, which may share inBXH,
        /// are not removed by it. An empty lst sends just the delete. A null lst throws in the loop
        /// before the helper is called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G100000_3> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G100000_3 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GL_G100000_3 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
