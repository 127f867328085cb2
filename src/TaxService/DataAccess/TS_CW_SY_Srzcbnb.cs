/*
 * Reads and replaces rows of table TS_CW_SY_Srzcbnb, which holds the decimals BNS and SNLJS
 * alongside the integers BXH and LC. GetList selects the four columns under an optional filter,
 * and DataRowToModel turns a row into a Model.TS_CW_SY_Srzcbnb. DeleteAddTran builds a delete for
 * one BXH, then one insert per model through GetAddSql, and passes the ordered list to
 * DbHelperSQL.ExecuteSqlTran. GetMaxId forwards column BXH and the table name to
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
    /// 数据访问类:TS_CW_SY_Srzcbnb
    /// </summary>
    public class TS_CW_SY_Srzcbnb
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SY_Srzcbnb");
        }
        /// <summary>
        /// Returns a default model for a null row. Indexing by name throws if any of the four
        /// columns is missing.
        /// </summary>
        public Model.TS_CW_SY_Srzcbnb DataRowToModel(DataRow row)
        {
            Model.TS_CW_SY_Srzcbnb model = new Model.TS_CW_SY_Srzcbnb();
            if (row != null)
            {
                // DBNull converts to "", so a NULL amount is left at its default. Other values are
                // parsed with the current culture. For example, 80.25 becomes "80.25" and then
                // 80.25m.
                if ((row["BNS"] != null) && (row["BNS"].ToString() != ""))
                {
                    model.BNS = decimal.Parse(row["BNS"].ToString());
                }
                // int.Parse throws FormatException on text that is not an integer.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["SNLJS"] != null) && (row["SNLJS"].ToString() != ""))
                {
                    model.SNLJS = decimal.Parse(row["SNLJS"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The condition is appended after " where " as written. Blank text selects every row, and
        /// null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNS,BXH,LC,SNLJS ");
            builder.Append(" FROM TS_CW_SY_Srzcbnb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert command and its four parameters boxed as object. BNS and SNLJS are
        /// typed Decimal, and BXH and LC are typed Int. The array must stay in placeholder order
        /// because values are set by index.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_SY_Srzcbnb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SY_Srzcbnb(");
            builder.Append("BNS,BXH,LC,SNLJS)");
            builder.Append(" values (");
            builder.Append("@BNS,@BXH,@LC,@SNLJS)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNS", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SNLJS", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BNS;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.LC;
            parameters[3].Value = model.SNLJS;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes by inBXH but inserts each item's own BXH, so items meant to replace the group
        /// must carry BXH equal to inBXH. An empty list only deletes.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_SY_Srzcbnb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_SY_Srzcbnb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // Added ahead of the inserts, so when the list runs in order, the delete cannot
                // remove freshly inserted rows.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_SY_Srzcbnb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
