/*
 * Moves rows of table TS_CW_SYDWKJZD_TY_Zcfzb (BXH, LC, NCS, QMS, XM) between SQL Server and
 * Model.TS_CW_SYDWKJZD_TY_Zcfzb. GetList reads rows into a DataSet, and DataRowToModel converts
 * one row into a model. DeleteAddTran writes models back: it queues a delete for one BXH, then one
 * insert per model from GetAddSql, and sends the list to DbHelperSQL.ExecuteSqlTran. There are no
 * fields, so calls share no state.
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
    /// 数据访问类:TS_CW_SYDWKJZD_TY_Zcfzb
    /// </summary>
    public class TS_CW_SYDWKJZD_TY_Zcfzb
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SYDWKJZD_TY_Zcfzb");
        }
        /// <summary>
        /// Copies non-empty cells into a new model, and a null row yields a model with default
        /// fields. The Model. prefix is needed because the model type has the same name as this
        /// class.
        /// </summary>
        public Model.TS_CW_SYDWKJZD_TY_Zcfzb DataRowToModel(DataRow row)
        {
            Model.TS_CW_SYDWKJZD_TY_Zcfzb model = new Model.TS_CW_SYDWKJZD_TY_Zcfzb();
            if (row != null)
            {
                // DBNull.ToString is empty, so a NULL cell is skipped; for example, a NULL QMS
                // leaves model.QMS at 0. Unparseable text makes the Parse call throw, and a
                // missing column makes the row indexer throw.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["NCS"] != null) && (row["NCS"].ToString() != ""))
                {
                    model.NCS = decimal.Parse(row["NCS"].ToString());
                }
                if ((row["QMS"] != null) && (row["QMS"].ToString() != ""))
                {
                    model.QMS = decimal.Parse(row["QMS"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after " where " as SQL text and must not be null. An empty or blank
        /// string returns every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,NCS,QMS,XM ");
            builder.Append(" FROM TS_CW_SYDWKJZD_TY_Zcfzb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert text with its SqlParameter array, which is the entry form DeleteAddTran
        /// queues; the parameter order follows the column list.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_SYDWKJZD_TY_Zcfzb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SYDWKJZD_TY_Zcfzb(");
            builder.Append("BXH,LC,NCS,QMS,XM)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@NCS,@QMS,@XM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NCS", SqlDbType.Decimal, 9), new SqlParameter("@QMS", SqlDbType.Decimal, 9), new SqlParameter("@XM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NCS;
            parameters[3].Value = model.QMS;
            parameters[4].Value = model.XM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The delete for inBXH is queued first, so, run in list order, the inserts replace that
        /// BXH's rows. An empty lst leaves only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_SYDWKJZD_TY_Zcfzb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_SYDWKJZD_TY_Zcfzb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each item is inserted under its own BXH, which is not compared with inBXH.
            foreach (Model.TS_CW_SYDWKJZD_TY_Zcfzb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
