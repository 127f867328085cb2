/*
 * Maps table OD_XF_DC_DSDJ, with its four columns, to and from its model type. GetList reads rows
 * under an optional caller-written condition, and DataRowToModel turns each row into a model.
 * DeleteAddTran swaps all rows of one BXH for a new list by queuing the delete from GetDeleteSql
 * ahead of one insert per model from GetAddSql for DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_DC_DSDJ
    {
        /// <summary>
        /// The delete for inBXH goes first so that, with the list run in order, the new rows are
        /// not erased. An empty lst clears the BXH and adds nothing, and a null lst throws at the
        /// foreach before anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_DC_DSDJ> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_DC_DSDJ g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns all rows when strWhere is blank or spaces. Otherwise it appends " where " and
        /// the text verbatim; for example, "BXH=7" keeps only rows with BXH 7. A null strWhere
        /// throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FJMSDC,JMSDC ");
            strSql.Append(" FROM OD_XF_DC_DSDJ ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Reads BXH, LC, FJMSDC and JMSDC by name from the row. A null row, or a NULL column,
        /// leaves the matching model value at its initial value.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_DC_DSDJ DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_DC_DSDJ model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_DC_DSDJ();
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
                // A NULL FJMSDC comes through as DBNull.Value, whose ToString is empty, so the
                // empty test skips it rather than letting decimal.Parse throw FormatException.
                if ((row["FJMSDC"] != null) && (row["FJMSDC"].ToString() != ""))
                {
                    model.FJMSDC = decimal.Parse(row["FJMSDC"].ToString());
                }
                if ((row["JMSDC"] != null) && (row["JMSDC"].ToString() != ""))
                {
                    model.JMSDC = decimal.Parse(row["JMSDC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the delete of all rows for inBXH as SQL text paired with a boxed SqlParameter
        /// array, for DeleteAddTran to queue.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_DC_DSDJ ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an insert of the four columns from model, with new parameter objects on every
        /// call.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_DC_DSDJ model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_DC_DSDJ(");
            strSql.Append("BXH,LC,FJMSDC,JMSDC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FJMSDC,@JMSDC)");
            // Parameter order must follow the column list, because the assignments below set
            // values by index 0 to 3.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FJMSDC", SqlDbType.Decimal, 9), new SqlParameter("@JMSDC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FJMSDC;
            parameters[3].Value = model.JMSDC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
