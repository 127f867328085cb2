/*
 * Reads, replaces and lists rows of table OD_XF_CPY_BQWTJGQKBGB_2 through DbHelperSQL. Rows map to
 * the model of the same name, with int, decimal, text and one date column. Delete and GetDeleteSql
 * act on every row for a BXH, and GetModel picks a single row by BXH plus LC. DeleteAddTran
 * rebuilds a BXH group by queuing GetDeleteSql before one GetAddSql per model and passing that
 * ordered list to ExecuteSqlTran. GetModel and GetList share one column list, and DataRowToModel
 * reads those eleven columns by name.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_CPY_BQWTJGQKBGB_2
    {
        /// <summary>
        /// Removes every row with this BXH across all LC values. It returns true if the helper
        /// reports any affected rows and false if nothing matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQWTJGQKBGB_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Fetches the row for the BXH and LC pair and maps it. It returns null when the first
        /// result table is empty, and maps only the first row when several match.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DSDJDSK,SPHFWSSFLBM,SSJKSHM,SSJKSKJRQ,STFKJYWRMC,STFKJYWRSBH,SYSL,WTJGSHSL,YSXFPMC from OD_XF_CPY_BQWTJGQKBGB_2 ");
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
        /// Queues the delete for inBXH first so the inserts that follow are not wiped by it. Each
        /// model is inserted under its own BXH, not inBXH, so the two should agree for the group to
        /// be replaced as a whole. An empty list leaves the group empty. A null list throws at the
        /// foreach, before ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Appends strWhere after "where" as written, so "SYSL&gt;0" filters on that condition.
        /// Whitespace-only text selects the whole table, and a null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DSDJDSK,SPHFWSSFLBM,SSJKSHM,SSJKSKJRQ,STFKJYWRMC,STFKJYWRSBH,SYSL,WTJGSHSL,YSXFPMC ");
            strSql.Append(" FROM OD_XF_CPY_BQWTJGQKBGB_2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Expects a row that has every selected column, since indexing a missing column name
        /// throws. A null row gives back a model with default values.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_2();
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
                // Decimal and int columns are parsed only when the text is non-empty, which lets a
                // NULL, whose DBNull converts to an empty string, keep the property's default.
                if ((row["DSDJDSK"] != null) && (row["DSDJDSK"].ToString() != ""))
                {
                    model.DSDJDSK = decimal.Parse(row["DSDJDSK"].ToString());
                }
                // This text column is copied without an empty check, so a NULL becomes an empty
                // string on the model.
                if (row["SPHFWSSFLBM"] != null)
                {
                    model.SPHFWSSFLBM = row["SPHFWSSFLBM"].ToString();
                }
                if (row["SSJKSHM"] != null)
                {
                    model.SSJKSHM = row["SSJKSHM"].ToString();
                }
                // The date is turned to text and read back with DateTime.Parse, both under the
                // current culture. A NULL is skipped, so the property keeps its default date.
                if ((row["SSJKSKJRQ"] != null) && (row["SSJKSKJRQ"].ToString() != ""))
                {
                    model.SSJKSKJRQ = DateTime.Parse(row["SSJKSKJRQ"].ToString());
                }
                if (row["STFKJYWRMC"] != null)
                {
                    model.STFKJYWRMC = row["STFKJYWRMC"].ToString();
                }
                // Unlike the other text columns, STFKJYWRSBH has the empty check. A NULL or empty
                // value therefore leaves the property at its default instead of setting it to an
                // empty string.
                if ((row["STFKJYWRSBH"] != null) && (row["STFKJYWRSBH"].ToString() != ""))
                {
                    model.STFKJYWRSBH = row["STFKJYWRSBH"].ToString();
                }
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if ((row["WTJGSHSL"] != null) && (row["WTJGSHSL"].ToString() != ""))
                {
                    model.WTJGSHSL = decimal.Parse(row["WTJGSHSL"].ToString());
                }
                if (row["YSXFPMC"] != null)
                {
                    model.YSXFPMC = row["YSXFPMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Produces the delete for inBXH as command text and parameter array without running it,
        /// for use as the head of a batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQWTJGQKBGB_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Produces one insert for the model, not yet run, as command text paired with its
        /// parameter array. The eleven columns, placeholders, array entries and index assignments
        /// correspond one to one, so all four must change together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQWTJGQKBGB_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_BQWTJGQKBGB_2(");
            strSql.Append("BXH,LC,DSDJDSK,SPHFWSSFLBM,SSJKSHM,SSJKSKJRQ,STFKJYWRMC,STFKJYWRSBH,SYSL,WTJGSHSL,YSXFPMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DSDJDSK,@SPHFWSSFLBM,@SSJKSHM,@SSJKSKJRQ,@STFKJYWRMC,@STFKJYWRSBH,@SYSL,@WTJGSHSL,@YSXFPMC)");
            // @SSJKSKJRQ is declared DateTime with no size, while text parameters are sized 200
            // and decimals 9. Positions 0 to 10 match the assignments below in column-list order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DSDJDSK", SqlDbType.Decimal, 9), new SqlParameter("@SPHFWSSFLBM", SqlDbType.VarChar, 200), new SqlParameter("@SSJKSHM", SqlDbType.VarChar, 200), new SqlParameter("@SSJKSKJRQ", SqlDbType.DateTime), new SqlParameter("@STFKJYWRMC", SqlDbType.VarChar, 200), new SqlParameter("@STFKJYWRSBH", SqlDbType.VarChar, 200), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@WTJGSHSL", SqlDbType.Decimal, 9), new SqlParameter("@YSXFPMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DSDJDSK;
            parameters[3].Value = model.SPHFWSSFLBM;
            parameters[4].Value = model.SSJKSHM;
            parameters[5].Value = model.SSJKSKJRQ;
            parameters[6].Value = model.STFKJYWRMC;
            parameters[7].Value = model.STFKJYWRSBH;
            parameters[8].Value = model.SYSL;
            parameters[9].Value = model.WTJGSHSL;
            parameters[10].Value = model.YSXFPMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
