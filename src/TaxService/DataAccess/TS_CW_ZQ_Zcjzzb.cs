/*
 * Reads and rewrites rows of table TS_CW_ZQ_Zcjzzb, which has nine columns: the int columns BXH
 * and LC and seven decimal ones, BNJT, CXZC, HXHS, JZHS, NMYE, NQYE and QTBH. GetList returns rows
 * as a DataSet, and DataRowToModel turns one row into a Model.TS_CW_ZQ_Zcjzzb. DeleteAddTran
 * writes the full set for one BXH value. It queues a delete of that value and then an insert per
 * model from GetAddSql, and gives the queue to DbHelperSQL.ExecuteSqlTran in one call. A column
 * added to the table must also be added to the select, the conversion, the insert text and the
 * parameter array.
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
    /// 数据访问类:TS_CW_ZQ_Zcjzzb
    /// </summary>
    public class TS_CW_ZQ_Zcjzzb
    {
        public int GetMaxId()
        {
            // Hands column BXH and this table's name to DbHelperSQL.GetMaxID and returns its int
            // without change.
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_ZQ_Zcjzzb");
        }
        /// <summary>
        /// Always returns a new model; when row is null, none of the nine properties is set. Each
        /// column is read by its name, so one missing from the row's table makes the indexer throw
        /// ArgumentException.
        /// </summary>
        public Model.TS_CW_ZQ_Zcjzzb DataRowToModel(DataRow row)
        {
            Model.TS_CW_ZQ_Zcjzzb model = new Model.TS_CW_ZQ_Zcjzzb();
            if (row != null)
            {
                // Each block copies its column only when the value is not null and prints as
                // non-empty text. Database nulls print as "" through DBNull.Value and are skipped,
                // so the property keeps the model's default. For example, BNJT 12.00 is copied and
                // a null CXZC is left alone.
                if ((row["BNJT"] != null) && (row["BNJT"].ToString() != ""))
                {
                    model.BNJT = decimal.Parse(row["BNJT"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CXZC"] != null) && (row["CXZC"].ToString() != ""))
                {
                    model.CXZC = decimal.Parse(row["CXZC"].ToString());
                }
                if ((row["HXHS"] != null) && (row["HXHS"].ToString() != ""))
                {
                    model.HXHS = decimal.Parse(row["HXHS"].ToString());
                }
                if ((row["JZHS"] != null) && (row["JZHS"].ToString() != ""))
                {
                    model.JZHS = decimal.Parse(row["JZHS"].ToString());
                }
                // Like BXH, LC goes through int.Parse, so a fractional text value would throw
                // FormatException.
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["NMYE"] != null) && (row["NMYE"].ToString() != ""))
                {
                    model.NMYE = decimal.Parse(row["NMYE"].ToString());
                }
                if ((row["NQYE"] != null) && (row["NQYE"].ToString() != ""))
                {
                    model.NQYE = decimal.Parse(row["NQYE"].ToString());
                }
                if ((row["QTBH"] != null) && (row["QTBH"].ToString() != ""))
                {
                    model.QTBH = decimal.Parse(row["QTBH"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNJT,BXH,CXZC,HXHS,JZHS,LC,NMYE,NQYE,QTBH ");
            builder.Append(" FROM TS_CW_ZQ_Zcjzzb ");
            // A null strWhere throws at Trim. An empty or whitespace-only one returns every row.
            if (strWhere.Trim() != "")
            {
                // The condition is concatenated unchanged after " where " and must be valid SQL
                // for this table.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_ZQ_Zcjzzb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_ZQ_Zcjzzb(");
            // The insert column list and the placeholder list below pair up by position, so both
            // must keep the same order.
            builder.Append("BNJT,BXH,CXZC,HXHS,JZHS,LC,NMYE,NQYE,QTBH)");
            builder.Append(" values (");
            builder.Append("@BNJT,@BXH,@CXZC,@HXHS,@JZHS,@LC,@NMYE,@NQYE,@QTBH)");
            // Array indexes follow that same order: 0 BNJT, 1 BXH, 2 CXZC, 3 HXHS, 4 JZHS, 5 LC, 6
            // NMYE, 7 NQYE and 8 QTBH. The assignments below depend on it.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNJT", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CXZC", SqlDbType.Decimal, 9), new SqlParameter("@HXHS", SqlDbType.Decimal, 9), new SqlParameter("@JZHS", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NMYE", SqlDbType.Decimal, 9), new SqlParameter("@NQYE", SqlDbType.Decimal, 9), new SqlParameter("@QTBH", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BNJT;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.CXZC;
            parameters[3].Value = model.HXHS;
            parameters[4].Value = model.JZHS;
            parameters[5].Value = model.LC;
            parameters[6].Value = model.NMYE;
            parameters[7].Value = model.NQYE;
            parameters[8].Value = model.QTBH;
            // The pair carries the insert text as its key and the boxed parameter array as its
            // value.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The delete for inBXH always sits at the front of the queue, with the inserts after it in
        /// list order. For example, inBXH 4 and three models give four commands. An empty list
        /// queues only the delete, and a null list throws in the foreach before ExecuteSqlTran is
        /// called.
        /// </summary>
        public void DeleteAddTran(int inBXH, IList<Model.TS_CW_ZQ_Zcjzzb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_ZQ_Zcjzzb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_ZQ_Zcjzzb item in lst)
            {
                // Each inserted row takes the model's own BXH, and nothing makes it equal inBXH.
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
