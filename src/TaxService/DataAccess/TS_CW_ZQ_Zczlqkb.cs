/*
 * Reads and writes rows of TS_CW_ZQ_Zczlqkb, whose four columns are the ints BXH and LC and the
 * decimals NMS and NQS. GetList queries rows into a DataSet, and DataRowToModel converts one row
 * into a model. DeleteAddTran replaces all rows under one BXH: it queues a parameterized delete,
 * then one insert per item from GetAddSql, and passes the whole list to
 * DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_CW_ZQ_Zczlqkb
    /// </summary>
    public class TS_CW_ZQ_Zczlqkb
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with BXH as the column and this table as the source.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_ZQ_Zczlqkb");
        }
        /// <summary>
        /// A cell is converted only when its ToString() is non-empty. DBNull.Value.ToString() is
        /// empty, so a null NMS or NQS leaves that property at its initial value. A null row
        /// returns an untouched model, and a row missing any of the four columns throws from the
        /// name indexer.
        /// </summary>
        public Model.TS_CW_ZQ_Zczlqkb DataRowToModel(DataRow row)
        {
            Model.TS_CW_ZQ_Zczlqkb model = new Model.TS_CW_ZQ_Zczlqkb();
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
                if ((row["NMS"] != null) && (row["NMS"].ToString() != ""))
                {
                    // decimal.Parse uses the current culture, which is also the culture that
                    // formatted the cell through ToString, so a value such as 1234.50 round-trips.
                    model.NMS = decimal.Parse(row["NMS"].ToString());
                }
                if ((row["NQS"] != null) && (row["NQS"].ToString() != ""))
                {
                    model.NQS = decimal.Parse(row["NQS"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,NMS,NQS ");
            builder.Append(" FROM TS_CW_ZQ_Zczlqkb ");
            // An empty or whitespace-only filter returns the whole table. Other text goes after
            // where unchanged, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_ZQ_Zczlqkb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_ZQ_Zczlqkb(");
            builder.Append("BXH,LC,NMS,NQS)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@NMS,@NQS)");
            // Positions are 0 BXH, 1 LC, 2 NMS and 3 NQS, the same order as the column and
            // placeholder lists. The Value assignments below depend on these indices.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NMS", SqlDbType.Decimal, 9), new SqlParameter("@NQS", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NMS;
            parameters[3].Value = model.NQS;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Each insert uses the item's own BXH rather than inBXH, so items must carry the BXH they
        /// belong under. With inBXH 5 and two items, three commands are queued: the delete, then
        /// both inserts in list order.
        /// </summary>
        public void DeleteAddTran(int inBXH, IList<Model.TS_CW_ZQ_Zczlqkb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_ZQ_Zczlqkb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // The delete is queued first so that it cannot remove the rows inserted after it.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // A null list throws here, before anything is sent; an empty list leaves only the
            // delete.
            foreach (Model.TS_CW_ZQ_Zczlqkb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
