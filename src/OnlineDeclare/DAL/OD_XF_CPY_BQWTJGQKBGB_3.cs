/*
 * Reads, replaces and lists rows of table OD_XF_CPY_BQWTJGQKBGB_3 through DbHelperSQL. Each row
 * maps to the model of the same name: two int columns, four text columns, six decimal columns and
 * six text columns named BY1 to BY6. Delete and GetDeleteSql clear every row under a BXH, and
 * GetModel returns one row chosen by BXH and LC. DeleteAddTran rebuilds a group from a list of
 * models by queuing the delete before one insert per model and passing the batch to
 * ExecuteSqlTran. DataRowToModel reads all eighteen selected columns by name, so GetModel's and
 * GetList's selects must keep every one of them.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Has no fields and keeps no state between calls; each method builds fresh command text and
    /// parameters.
    /// </summary>
    public class OD_XF_CPY_BQWTJGQKBGB_3
    {
        /// <summary>
        /// Deletes all rows sharing BXH, whatever their LC. It reports true only when the helper's
        /// affected-row count exceeds zero, so an unknown BXH gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQWTJGQKBGB_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns the model for the row matching both BXH and LC, or null when no row matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_3 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            // The same eighteen columns are selected in GetList; a column added here must also be
            // added there, to DataRowToModel and to GetAddSql.
            strSql.Append("select BXH,LC,YSXFPMC,YSXFPDM,SPHFWSSFLBM,SPHFWSSFLMC,SYSL,SQKCSL,BQWTJGSHSL,BQWTJGSHZJXSSL,BQWTJGSHYYLXSCSL,BQJCSL,BY1,BY2,BY3,BY4,BY5,BY6 from OD_XF_CPY_BQWTJGQKBGB_3 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only table zero is checked. If the pair matches more than one row, the first row the
            // query returns is the one mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete for inBXH goes first in the list; if it ran after the inserts it would remove
        /// the rows just written under that BXH. Inserts follow in list order and carry each
        /// model's own BXH, so a model whose BXH is not inBXH lands outside the group. An empty
        /// list deletes the group and adds nothing. A null list throws at the foreach before the
        /// batch runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere follows "where" exactly as passed, for example "BXH=3 and SQKCSL&gt;0".
        /// Whitespace-only text lists every row, and null throws when Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YSXFPMC,YSXFPDM,SPHFWSSFLBM,SPHFWSSFLMC,SYSL,SQKCSL,BQWTJGSHSL,BQWTJGSHZJXSSL,BQWTJGSHYYLXSCSL,BQJCSL,BY1,BY2,BY3,BY4,BY5,BY6 ");
            strSql.Append(" FROM OD_XF_CPY_BQWTJGQKBGB_3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row must have all eighteen selected columns, because indexing a column the row lacks
        /// throws. A null row yields a model with default values throughout.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_3();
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
                // The four leading text columns have no empty check, so a NULL, which arrives as
                // DBNull and converts to an empty string, sets the property to an empty string.
                if (row["YSXFPMC"] != null)
                {
                    model.YSXFPMC = row["YSXFPMC"].ToString();
                }
                if (row["YSXFPDM"] != null)
                {
                    model.YSXFPDM = row["YSXFPDM"].ToString();
                }
                if (row["SPHFWSSFLBM"] != null)
                {
                    model.SPHFWSSFLBM = row["SPHFWSSFLBM"].ToString();
                }
                if (row["SPHFWSSFLMC"] != null)
                {
                    model.SPHFWSSFLMC = row["SPHFWSSFLMC"].ToString();
                }
                // The six decimal columns are parsed only when their text is non-empty. A value
                // such as 40.5 becomes "40.5" and is read back as 40.5, while a NULL leaves the
                // default.
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if ((row["SQKCSL"] != null) && (row["SQKCSL"].ToString() != ""))
                {
                    model.SQKCSL = decimal.Parse(row["SQKCSL"].ToString());
                }
                if ((row["BQWTJGSHSL"] != null) && (row["BQWTJGSHSL"].ToString() != ""))
                {
                    model.BQWTJGSHSL = decimal.Parse(row["BQWTJGSHSL"].ToString());
                }
                if ((row["BQWTJGSHZJXSSL"] != null) && (row["BQWTJGSHZJXSSL"].ToString() != ""))
                {
                    model.BQWTJGSHZJXSSL = decimal.Parse(row["BQWTJGSHZJXSSL"].ToString());
                }
                if ((row["BQWTJGSHYYLXSCSL"] != null) && (row["BQWTJGSHYYLXSCSL"].ToString() != ""))
                {
                    model.BQWTJGSHYYLXSCSL = decimal.Parse(row["BQWTJGSHYYLXSCSL"].ToString());
                }
                if ((row["BQJCSL"] != null) && (row["BQJCSL"].ToString() != ""))
                {
                    model.BQJCSL = decimal.Parse(row["BQJCSL"].ToString());
                }
                // BY1 to BY6 are copied as text without an empty check, so each NULL becomes an
                // empty string on the model.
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
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
                if (row["BY6"] != null)
                {
                    model.BY6 = row["BY6"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Gives the delete for inBXH as command text and parameter array, without running it;
        /// DeleteAddTran puts it at the head of its batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQWTJGQKBGB_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert for the model without running it and returns the text with its
        /// parameter array for a batch. The eighteen columns, placeholders, array entries and index
        /// assignments must stay in step, since values are placed by position while placeholders
        /// bind by name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_BQWTJGQKBGB_3(");
            strSql.Append("BXH,LC,YSXFPMC,YSXFPDM,SPHFWSSFLBM,SPHFWSSFLMC,SYSL,SQKCSL,BQWTJGSHSL,BQWTJGSHZJXSSL,BQWTJGSHYYLXSCSL,BQJCSL,BY1,BY2,BY3,BY4,BY5,BY6)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YSXFPMC,@YSXFPDM,@SPHFWSSFLBM,@SPHFWSSFLMC,@SYSL,@SQKCSL,@BQWTJGSHSL,@BQWTJGSHZJXSSL,@BQWTJGSHYYLXSCSL,@BQJCSL,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6)");
            // The order runs BXH and LC as Int size 4, four VarChar 200 text values, six Decimal
            // size 9 values, then the six BY values as VarChar 200, in column-list order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YSXFPMC", SqlDbType.VarChar, 200), new SqlParameter("@YSXFPDM", SqlDbType.VarChar, 200), new SqlParameter("@SPHFWSSFLBM", SqlDbType.VarChar, 200), new SqlParameter("@SPHFWSSFLMC", SqlDbType.VarChar, 200), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@SQKCSL", SqlDbType.Decimal, 9), new SqlParameter("@BQWTJGSHSL", SqlDbType.Decimal, 9), new SqlParameter("@BQWTJGSHZJXSSL", SqlDbType.Decimal, 9), new SqlParameter("@BQWTJGSHYYLXSCSL", SqlDbType.Decimal, 9), new SqlParameter("@BQJCSL", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BY6", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YSXFPMC;
            parameters[3].Value = model.YSXFPDM;
            parameters[4].Value = model.SPHFWSSFLBM;
            parameters[5].Value = model.SPHFWSSFLMC;
            parameters[6].Value = model.SYSL;
            parameters[7].Value = model.SQKCSL;
            parameters[8].Value = model.BQWTJGSHSL;
            parameters[9].Value = model.BQWTJGSHZJXSSL;
            parameters[10].Value = model.BQWTJGSHYYLXSCSL;
            parameters[11].Value = model.BQJCSL;
            // The BY values take the last six positions, 12 to 17, matching the last six
            // placeholders.
            parameters[12].Value = model.BY1;
            parameters[13].Value = model.BY2;
            parameters[14].Value = model.BY3;
            parameters[15].Value = model.BY4;
            parameters[16].Value = model.BY5;
            parameters[17].Value = model.BY6;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
