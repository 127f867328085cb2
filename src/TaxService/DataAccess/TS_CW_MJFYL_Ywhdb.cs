/*
 * Maps the TS_CW_MJFYL_Ywhdb table, whose rows hold BXH and LC integers, a text column XM and six
 * decimal columns, to Model.TS_CW_MJFYL_Ywhdb objects and back. Reading goes through GetList,
 * which wraps an optional filter in a fixed SELECT, then DataRowToModel for each row. Writing
 * replaces a whole BXH group at once: DeleteAddTran builds a delete plus one GetAddSql insert per
 * model and hands the list to DbHelperSQL.ExecuteSqlTran. The column names are written out
 * separately in the SELECT, the insert, the parameter array and the row mapping, so adding a
 * column means changing all four.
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
    /// 数据访问类:TS_CW_MJFYL_Ywhdb
    /// </summary>
    public class TS_CW_MJFYL_Ywhdb
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_MJFYL_Ywhdb");
        }
        /// <summary>
        /// Each of the nine columns is copied only when its text is non-empty, which is how
        /// database NULLs (DBNull, empty ToString) are skipped; the decimal and int parses throw a
        /// FormatException on any other text that is not a number.
        /// </summary>
        public Model.TS_CW_MJFYL_Ywhdb DataRowToModel(DataRow row)
        {
            Model.TS_CW_MJFYL_Ywhdb model = new Model.TS_CW_MJFYL_Ywhdb();
            if (row != null)
            {
                if ((row["BN_FXDX"] != null) && (row["BN_FXDX"].ToString() != ""))
                {
                    model.BN_FXDX = decimal.Parse(row["BN_FXDX"].ToString());
                }
                if ((row["BN_HJ"] != null) && (row["BN_HJ"].ToString() != ""))
                {
                    model.BN_HJ = decimal.Parse(row["BN_HJ"].ToString());
                }
                if ((row["BN_XDX"] != null) && (row["BN_XDX"].ToString() != ""))
                {
                    model.BN_XDX = decimal.Parse(row["BN_XDX"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BY_FXDX"] != null) && (row["BY_FXDX"].ToString() != ""))
                {
                    model.BY_FXDX = decimal.Parse(row["BY_FXDX"].ToString());
                }
                if ((row["BY_HJ"] != null) && (row["BY_HJ"].ToString() != ""))
                {
                    model.BY_HJ = decimal.Parse(row["BY_HJ"].ToString());
                }
                if ((row["BY_XDX"] != null) && (row["BY_XDX"].ToString() != ""))
                {
                    model.BY_XDX = decimal.Parse(row["BY_XDX"].ToString());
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

        /// <summary>
        /// The caller's condition is concatenated as SQL text; pass an empty or whitespace string
        /// to read the whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BN_FXDX,BN_HJ,BN_XDX,BXH,BY_FXDX,BY_HJ,BY_XDX,LC,XM ");
            builder.Append(" FROM TS_CW_MJFYL_Ywhdb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_MJFYL_Ywhdb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_MJFYL_Ywhdb(");
            builder.Append("BN_FXDX,BN_HJ,BN_XDX,BXH,BY_FXDX,BY_HJ,BY_XDX,LC,XM)");
            builder.Append(" values (");
            builder.Append("@BN_FXDX,@BN_HJ,@BN_XDX,@BXH,@BY_FXDX,@BY_HJ,@BY_XDX,@LC,@XM)");
            // Nine parameters in the same order as the nine columns: the amounts are declared
            // Decimal, BXH and LC Int, XM VarChar of 500, and the assignments below index into
            // this array by position.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BN_FXDX", SqlDbType.Decimal, 9), new SqlParameter("@BN_HJ", SqlDbType.Decimal, 9), new SqlParameter("@BN_XDX", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BY_FXDX", SqlDbType.Decimal, 9), new SqlParameter("@BY_HJ", SqlDbType.Decimal, 9), new SqlParameter("@BY_XDX", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BN_FXDX;
            parameters[1].Value = model.BN_HJ;
            parameters[2].Value = model.BN_XDX;
            parameters[3].Value = model.BXH;
            parameters[4].Value = model.BY_FXDX;
            parameters[5].Value = model.BY_HJ;
            parameters[6].Value = model.BY_XDX;
            parameters[7].Value = model.LC;
            parameters[8].Value = model.XM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The table's rows for inBXH are replaced by lst: the delete is queued first, then one
        /// insert per item in list order. Items are not stamped with inBXH, so an item carrying
        /// another BXH is inserted under that other value.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_MJFYL_Ywhdb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_MJFYL_Ywhdb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_MJFYL_Ywhdb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
