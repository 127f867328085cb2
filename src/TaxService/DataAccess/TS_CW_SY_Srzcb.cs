/*
 * Reads and replaces rows of table TS_CW_SY_Srzcb, which holds the decimals BNLJS and BQS next to
 * the integers BXH and LC. GetList selects the four columns with an optional filter, and
 * DataRowToModel maps one row to a Model.TS_CW_SY_Srzcb. DeleteAddTran queues a delete for one
 * BXH, followed by an insert per model built by GetAddSql, and passes the list to
 * DbHelperSQL.ExecuteSqlTran. GetMaxId hands column BXH and the table name to
 * DbHelperSQL.GetMaxID.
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
    /// 数据访问类:TS_CW_SY_Srzcb
    /// </summary>
    public class TS_CW_SY_Srzcb
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SY_Srzcb");
        }
        /// <summary>
        /// A null row yields a model with defaults. A row missing any of the four named columns
        /// throws.
        /// </summary>
        public Model.TS_CW_SY_Srzcb DataRowToModel(DataRow row)
        {
            Model.TS_CW_SY_Srzcb model = new Model.TS_CW_SY_Srzcb();
            if (row != null)
            {
                // NULL reads as DBNull, whose text is empty, so the amount keeps its default.
                // Otherwise the text is parsed with the current culture. For example, 1234.50
                // prints as "1234.50" and parses back to 1234.50m.
                if ((row["BNLJS"] != null) && (row["BNLJS"].ToString() != ""))
                {
                    model.BNLJS = decimal.Parse(row["BNLJS"].ToString());
                }
                if ((row["BQS"] != null) && (row["BQS"].ToString() != ""))
                {
                    model.BQS = decimal.Parse(row["BQS"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws FormatException when the text is not a whole number.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ". Blank text returns all rows, and null
        /// throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNLJS,BQS,BXH,LC ");
            builder.Append(" FROM TS_CW_SY_Srzcb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text with its four parameters boxed as object. BNLJS and BQS go as
        /// Decimal, and BXH and LC go as Int. Values are assigned by index, so the array order must
        /// match the placeholders.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_SY_Srzcb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SY_Srzcb(");
            builder.Append("BNLJS,BQS,BXH,LC)");
            builder.Append(" values (");
            builder.Append("@BNLJS,@BQS,@BXH,@LC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNLJS", SqlDbType.Decimal, 9), new SqlParameter("@BQS", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.BNLJS;
            parameters[1].Value = model.BQS;
            parameters[2].Value = model.BXH;
            parameters[3].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The delete uses inBXH, while the inserts take BXH from each item. Items need BXH equal
        /// to inBXH to replace the deleted group. An empty list only deletes.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_SY_Srzcb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_SY_Srzcb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // Queued first so that, when the list runs in order, the new rows are written
                // after the old ones are gone.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_SY_Srzcb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
