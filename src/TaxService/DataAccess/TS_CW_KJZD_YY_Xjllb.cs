/*
 * Reads and rewrites BXH groups of TS_CW_KJZD_YY_Xjllb, whose rows hold an integer BXH and LC, a
 * decimal JE and a text XM. GetList selects them and DataRowToModel converts each row.
 * DeleteAddTran queues a delete for one BXH followed by a GetAddSql insert per model, then hands
 * the list to DbHelperSQL.ExecuteSqlTran at once.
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
    /// 数据访问类:TS_CW_KJZD_YY_Xjllb
    /// </summary>
    public class TS_CW_KJZD_YY_Xjllb
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID for "BXH" on this table. Its meaning depends on that
        /// helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_KJZD_YY_Xjllb");
        }
        /// <summary>
        /// A null row returns an unfilled model. DBNull cells print as "" and are skipped. JE is
        /// printed and parsed in the current culture, so 500.00 reads back as 500.00m, and bad text
        /// throws FormatException.
        /// </summary>
        public Model.TS_CW_KJZD_YY_Xjllb DataRowToModel(DataRow row)
        {
            Model.TS_CW_KJZD_YY_Xjllb model = new Model.TS_CW_KJZD_YY_Xjllb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,JE,LC,XM ");
            builder.Append(" FROM TS_CW_KJZD_YY_Xjllb ");
            // The filter text is appended as is after " where ". Blank means no filter, and null
            // throws on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert SQL with its four parameters. Index 0 is BXH, 1 is JE, 2 is LC and 3
        /// is XM, matching the array order.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_KJZD_YY_Xjllb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_KJZD_YY_Xjllb(");
            builder.Append("BXH,JE,LC,XM)");
            builder.Append(" values (");
            builder.Append("@BXH,@JE,@LC,@XM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.JE;
            parameters[2].Value = model.LC;
            parameters[3].Value = model.XM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_KJZD_YY_Xjllb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_KJZD_YY_Xjllb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each row keeps the item's BXH rather than inBXH. An empty lst only deletes, and a
            // null lst throws before execution.
            foreach (Model.TS_CW_KJZD_YY_Xjllb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
