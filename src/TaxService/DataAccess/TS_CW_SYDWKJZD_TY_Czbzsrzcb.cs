/*
 * Moves rows of table TS_CW_SYDWKJZD_TY_Czbzsrzcb (BNS, BXH, LC, SNS, XM) between SQL Server and
 * Model.TS_CW_SYDWKJZD_TY_Czbzsrzcb. GetList reads rows into a DataSet, and DataRowToModel maps
 * one of those rows to a model. DeleteAddTran writes models back: it queues one delete for a BXH,
 * then an insert per model from GetAddSql, and passes the whole list to
 * DbHelperSQL.ExecuteSqlTran. No fields are kept, so calls share no state.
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
    /// 数据访问类:TS_CW_SYDWKJZD_TY_Czbzsrzcb
    /// </summary>
    public class TS_CW_SYDWKJZD_TY_Czbzsrzcb
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns whatever it
        /// gives back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SYDWKJZD_TY_Czbzsrzcb");
        }
        /// <summary>
        /// Fills a new model from the row's non-empty cells, and a null row gives a model with all
        /// defaults. The Model. prefix is required because this class has the same name as the
        /// model type.
        /// </summary>
        public Model.TS_CW_SYDWKJZD_TY_Czbzsrzcb DataRowToModel(DataRow row)
        {
            Model.TS_CW_SYDWKJZD_TY_Czbzsrzcb model = new Model.TS_CW_SYDWKJZD_TY_Czbzsrzcb();
            if (row != null)
            {
                // DBNull.ToString is empty, so a NULL cell is skipped; for example, a NULL BNS
                // leaves model.BNS at 0. Unparseable text makes the Parse call throw, and a
                // missing column makes the row indexer throw.
                if ((row["BNS"] != null) && (row["BNS"].ToString() != ""))
                {
                    model.BNS = decimal.Parse(row["BNS"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["SNS"] != null) && (row["SNS"].ToString() != ""))
                {
                    model.SNS = decimal.Parse(row["SNS"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is added after " where " as SQL text and must not be null. An empty or blank
        /// string selects all rows.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNS,BXH,LC,SNS,XM ");
            builder.Append(" FROM TS_CW_SYDWKJZD_TY_Czbzsrzcb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert text with its SqlParameter array, which is the entry shape
        /// DeleteAddTran queues; the parameter order follows the column list BNS, BXH, LC, SNS, XM.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_SYDWKJZD_TY_Czbzsrzcb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SYDWKJZD_TY_Czbzsrzcb(");
            builder.Append("BNS,BXH,LC,SNS,XM)");
            builder.Append(" values (");
            builder.Append("@BNS,@BXH,@LC,@SNS,@XM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNS", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SNS", SqlDbType.Decimal, 9), new SqlParameter("@XM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BNS;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.LC;
            parameters[3].Value = model.SNS;
            parameters[4].Value = model.XM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The delete for inBXH goes first in the list so that, run in order, the inserts follow
        /// the removal of that BXH's rows. An empty lst queues only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_SYDWKJZD_TY_Czbzsrzcb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_SYDWKJZD_TY_Czbzsrzcb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Items keep their own BXH, which is not checked against inBXH.
            foreach (Model.TS_CW_SYDWKJZD_TY_Czbzsrzcb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
