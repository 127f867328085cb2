/*
 * Reads, replaces and lists rows of table OD_XF_CPY_BQWTJGQKBGB_1 through DbHelperSQL. Rows map to
 * the model of the same name, which carries two int columns, three decimal columns and four text
 * columns. Delete and GetDeleteSql act on every row with a given BXH, while GetModel picks one row
 * by BXH and LC and hands it to DataRowToModel. DeleteAddTran swaps out a BXH group by queuing one
 * delete and then one insert per model for ExecuteSqlTran. GetList and GetModel select the same
 * nine columns, so DataRowToModel accepts rows from either.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_CPY_BQWTJGQKBGB_1
    {
        /// <summary>
        /// Deletes all rows for BXH regardless of LC; true means at least one row was affected, and
        /// false means none matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQWTJGQKBGB_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns the first row matching both BXH and LC as a model, or null when no row matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQDSDJSK,SPHFWSSFLBM,STJGSL,SYSL,WTFNSRMC,WTFNSRSBH,YSXFPMC from OD_XF_CPY_BQWTJGQKBGB_1 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the result is read; when the BXH and LC pair matches several
            // rows, the rest are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete for inBXH is queued ahead of the inserts, so rows written for the same BXH
        /// survive it. Models are inserted in list order, each with its own BXH rather than inBXH.
        /// An empty list just clears the group, and a null list throws before the batch is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended verbatim after "where", as in "BXH=7 and LC=1". Blank text returns
        /// every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQDSDJSK,SPHFWSSFLBM,STJGSL,SYSL,WTFNSRMC,WTFNSRSBH,YSXFPMC ");
            strSql.Append(" FROM OD_XF_CPY_BQWTJGQKBGB_1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Needs a row that has all nine selected columns, because naming a column the row lacks
        /// throws. A null row returns a model holding only defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_1();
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
                // Numeric columns are parsed only when their text is non-empty, which skips a
                // database NULL, since DBNull converts to an empty string.
                if ((row["BQDSDJSK"] != null) && (row["BQDSDJSK"].ToString() != ""))
                {
                    model.BQDSDJSK = decimal.Parse(row["BQDSDJSK"].ToString());
                }
                // Text columns have no empty check, so a NULL here sets the model's property to an
                // empty string rather than leaving its default.
                if (row["SPHFWSSFLBM"] != null)
                {
                    model.SPHFWSSFLBM = row["SPHFWSSFLBM"].ToString();
                }
                if ((row["STJGSL"] != null) && (row["STJGSL"].ToString() != ""))
                {
                    model.STJGSL = decimal.Parse(row["STJGSL"].ToString());
                }
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if (row["WTFNSRMC"] != null)
                {
                    model.WTFNSRMC = row["WTFNSRMC"].ToString();
                }
                if (row["WTFNSRSBH"] != null)
                {
                    model.WTFNSRSBH = row["WTFNSRSBH"].ToString();
                }
                if (row["YSXFPMC"] != null)
                {
                    model.YSXFPMC = row["YSXFPMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete for inBXH as command text with its parameter array, without running
        /// it; it is the first entry DeleteAddTran queues.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQWTJGQKBGB_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Creates one insert for the model as command text plus parameter array, without running
        /// it. Placeholders bind by name, but the values below fill the array by index, so the
        /// column list, placeholders, array entries and indexes must all stay in step.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_BQWTJGQKBGB_1(");
            strSql.Append("BXH,LC,BQDSDJSK,SPHFWSSFLBM,STJGSL,SYSL,WTFNSRMC,WTFNSRSBH,YSXFPMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQDSDJSK,@SPHFWSSFLBM,@STJGSL,@SYSL,@WTFNSRMC,@WTFNSRSBH,@YSXFPMC)");
            // The assignments below depend on these positions: 0 is BXH, 1 is LC, 2 is BQDSDJSK,
            // and so on in column-list order up to 8 for YSXFPMC.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQDSDJSK", SqlDbType.Decimal, 9), new SqlParameter("@SPHFWSSFLBM", SqlDbType.VarChar, 200), new SqlParameter("@STJGSL", SqlDbType.Decimal, 9), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@WTFNSRMC", SqlDbType.VarChar, 200), new SqlParameter("@WTFNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@YSXFPMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQDSDJSK;
            parameters[3].Value = model.SPHFWSSFLBM;
            parameters[4].Value = model.STJGSL;
            parameters[5].Value = model.SYSL;
            parameters[6].Value = model.WTFNSRMC;
            parameters[7].Value = model.WTFNSRSBH;
            parameters[8].Value = model.YSXFPMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
