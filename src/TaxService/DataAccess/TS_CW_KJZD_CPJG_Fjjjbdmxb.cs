/*
 * Reads and rewrites rows of the table TS_CW_KJZD_CPJG_Fjjjbdmxb. GetList selects the columns that
 * DataRowToModel reads by name. DeleteAddTran deletes every row with one BXH value and then
 * inserts one row per model, using the insert text and parameter array from GetAddSql, and sends
 * all of it in one DbHelperSQL.ExecuteSqlTran call. Nothing is kept between calls.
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
    /// 数据访问类:TS_CW_KJZD_CPJG_Fjjjbdmxb
    /// </summary>
    public class TS_CW_KJZD_CPJG_Fjjjbdmxb
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID gives for column BXH of this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_KJZD_CPJG_Fjjjbdmxb");
        }
        /// <summary>
        /// Of the twelve columns, XM is copied as text, BXH and LC are parsed as int, and the other
        /// nine are parsed as decimal. A NULL or empty value leaves the property at its default,
        /// while a missing column or unparsable text throws.
        /// </summary>
        public Model.TS_CW_KJZD_CPJG_Fjjjbdmxb DataRowToModel(DataRow row)
        {
            Model.TS_CW_KJZD_CPJG_Fjjjbdmxb model = new Model.TS_CW_KJZD_CPJG_Fjjjbdmxb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CTX"] != null) && (row["CTX"].ToString() != ""))
                {
                    model.CTX = decimal.Parse(row["CTX"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["JCX"] != null) && (row["JCX"].ToString() != ""))
                {
                    model.JCX = decimal.Parse(row["JCX"].ToString());
                }
                if ((row["JKX"] != null) && (row["JKX"].ToString() != ""))
                {
                    model.JKX = decimal.Parse(row["JKX"].ToString());
                }
                if ((row["JNX"] != null) && (row["JNX"].ToString() != ""))
                {
                    model.JNX = decimal.Parse(row["JNX"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["LTX"] != null) && (row["LTX"].ToString() != ""))
                {
                    model.LTX = decimal.Parse(row["LTX"].ToString());
                }
                if ((row["SPX"] != null) && (row["SPX"].ToString() != ""))
                {
                    model.SPX = decimal.Parse(row["SPX"].ToString());
                }
                if ((row["SZX"] != null) && (row["SZX"].ToString() != ""))
                {
                    model.SZX = decimal.Parse(row["SZX"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["YBTJ"] != null) && (row["YBTJ"].ToString() != ""))
                {
                    model.YBTJ = decimal.Parse(row["YBTJ"].ToString());
                }
            }
            // A null row also ends here and returns an all-default model.
            return model;
        }

        /// <summary>
        /// strWhere must be non-null. Empty or whitespace text selects all rows; otherwise the text
        /// follows " where " exactly as written, for example "BXH=3".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,CTX,HJ,JCX,JKX,JNX,LC,LTX,SPX,SZX,XM,YBTJ ");
            builder.Append(" FROM TS_CW_KJZD_CPJG_Fjjjbdmxb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert text and its twelve-entry parameter array without executing anything.
        /// Key is the SQL and Value is the SqlParameter[] typed as object.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_KJZD_CPJG_Fjjjbdmxb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_KJZD_CPJG_Fjjjbdmxb(");
            builder.Append("BXH,CTX,HJ,JCX,JKX,JNX,LC,LTX,SPX,SZX,XM,YBTJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@CTX,@HJ,@JCX,@JKX,@JNX,@LC,@LTX,@SPX,@SZX,@XM,@YBTJ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CTX", SqlDbType.Decimal, 9), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@JCX", SqlDbType.Decimal, 9), new SqlParameter("@JKX", SqlDbType.Decimal, 9), new SqlParameter("@JNX", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LTX", SqlDbType.Decimal, 9), new SqlParameter("@SPX", SqlDbType.Decimal, 9), new SqlParameter("@SZX", SqlDbType.Decimal, 9), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@YBTJ", SqlDbType.Decimal, 9) };
            // The index order here must match the array above: 0 is @BXH, 6 is @LC, 10 is @XM and
            // 11 is @YBTJ, so adding a column means shifting these indexes.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.CTX;
            parameters[2].Value = model.HJ;
            parameters[3].Value = model.JCX;
            parameters[4].Value = model.JKX;
            parameters[5].Value = model.JNX;
            parameters[6].Value = model.LC;
            parameters[7].Value = model.LTX;
            parameters[8].Value = model.SPX;
            parameters[9].Value = model.SZX;
            parameters[10].Value = model.XM;
            parameters[11].Value = model.YBTJ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Queues the BXH delete first and then one insert per model in lst order; for inBXH 3 and
        /// two models, the helper gets delete, insert, insert. An empty lst only clears BXH 3, and
        /// a null lst throws in the loop before anything is sent. Each insert uses the model's own
        /// BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_KJZD_CPJG_Fjjjbdmxb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_KJZD_CPJG_Fjjjbdmxb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_KJZD_CPJG_Fjjjbdmxb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Execution and any rollback are left to ExecuteSqlTran.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
