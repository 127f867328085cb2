/*
 * Reads and replaces rows of table TS_CW_XQY_Dqtzpl, which has the integers BXH and LC and the
 * decimals QmCe, Qmsj and Qmzmye. GetList selects the five columns with an optional filter, and
 * DataRowToModel maps a row into a Model.TS_CW_XQY_Dqtzpl. DeleteAddTran queues a delete for one
 * BXH, then one insert per model from GetAddSql, and hands the ordered list to
 * DbHelperSQL.ExecuteSqlTran. GetMaxId passes column BXH and the table name to
 * DbHelperSQL.GetMaxID and returns its result.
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
    /// 数据访问类:TS_CW_XQY_Dqtzpl
    /// </summary>
    public class TS_CW_XQY_Dqtzpl
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_XQY_Dqtzpl");
        }
        /// <summary>
        /// A null row yields a default model. A row without one of the five named columns throws.
        /// </summary>
        public Model.TS_CW_XQY_Dqtzpl DataRowToModel(DataRow row)
        {
            Model.TS_CW_XQY_Dqtzpl model = new Model.TS_CW_XQY_Dqtzpl();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws FormatException for non-integer text. For example, 9
                    // becomes "9" and then 9.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // DBNull gives empty text, so NULL leaves the amount at its default. Other values
                // parse under the current culture, so 3.75 becomes 3.75m.
                if ((row["QmCe"] != null) && (row["QmCe"].ToString() != ""))
                {
                    model.QmCe = decimal.Parse(row["QmCe"].ToString());
                }
                if ((row["Qmsj"] != null) && (row["Qmsj"].ToString() != ""))
                {
                    model.Qmsj = decimal.Parse(row["Qmsj"].ToString());
                }
                if ((row["Qmzmye"] != null) && (row["Qmzmye"].ToString() != ""))
                {
                    model.Qmzmye = decimal.Parse(row["Qmzmye"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The filter is appended after " where " unchanged. Blank text returns all rows, and null
        /// throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,QmCe,Qmsj,Qmzmye ");
            builder.Append(" FROM TS_CW_XQY_Dqtzpl ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert text with its five parameters boxed as object. BXH and LC are Int, and
        /// the amounts are Decimal. Values go in by index, so the array must keep placeholder
        /// order.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_XQY_Dqtzpl model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_XQY_Dqtzpl(");
            builder.Append("BXH,LC,QmCe,Qmsj,Qmzmye)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@QmCe,@Qmsj,@Qmzmye)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QmCe", SqlDbType.Decimal, 9), new SqlParameter("@Qmsj", SqlDbType.Decimal, 9), new SqlParameter("@Qmzmye", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.QmCe;
            parameters[3].Value = model.Qmsj;
            parameters[4].Value = model.Qmzmye;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The delete uses inBXH, but the inserts use each item's BXH. Items replacing the group
        /// need BXH equal to inBXH. An empty list only deletes.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_XQY_Dqtzpl> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_XQY_Dqtzpl ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // Placed before the inserts, so an in-order run clears the old rows before writing
                // the new ones.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_XQY_Dqtzpl item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
