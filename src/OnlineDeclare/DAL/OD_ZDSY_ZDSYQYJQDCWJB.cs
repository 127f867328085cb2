/*
 * Reads and rewrites the rows of table OD_ZDSY_ZDSYQYJQDCWJB, which holds the int keys BXH and LC
 * and four decimal columns: YYC, SNTQ, QNYC and QNSJ. Reads go through GetList and then
 * DataRowToModel. Writes go through DeleteAddTran, which puts GetDeleteSql's delete ahead of one
 * GetAddSql insert per model and passes the list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZDSY_ZDSYQYJQDCWJB
    {
        /// <summary>
        /// For inBXH 3 and two models, the list holds a delete of BXH=3 followed by two inserts.
        /// Keeping the delete first stops it from removing the inserted rows. Each insert writes
        /// its model's own BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YYC,SNTQ,QNYC,QNSJ ");
            strSql.Append(" FROM OD_ZDSY_ZDSYQYJQDCWJB ");
            // A whitespace-only filter is treated as no filter. A null strWhere throws on Trim.
            if (strWhere.Trim() != "")
            {
                // The condition text is used as written, so it must be valid SQL, such as BXH=3.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB();
            // A null row yields a default model. A non-null row must contain all six columns,
            // because indexing a missing one throws.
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
                // A DBNull cell gives empty text, so the field stays at its default instead of
                // decimal.Parse failing. Other values are parsed from their text with the current
                // culture.
                if ((row["YYC"] != null) && (row["YYC"].ToString() != ""))
                {
                    model.YYC = decimal.Parse(row["YYC"].ToString());
                }
                if ((row["SNTQ"] != null) && (row["SNTQ"].ToString() != ""))
                {
                    model.SNTQ = decimal.Parse(row["SNTQ"].ToString());
                }
                if ((row["QNYC"] != null) && (row["QNYC"].ToString() != ""))
                {
                    model.QNYC = decimal.Parse(row["QNYC"].ToString());
                }
                if ((row["QNSJ"] != null) && (row["QNSJ"].ToString() != ""))
                {
                    model.QNSJ = decimal.Parse(row["QNSJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns an unexecuted pair of SQL text and boxed parameter array for DeleteAddTran to
        /// queue.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZDSY_ZDSYQYJQDCWJB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZDSY_ZDSYQYJQDCWJB(");
            strSql.Append("BXH,LC,YYC,SNTQ,QNYC,QNSJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YYC,@SNTQ,@QNYC,@QNSJ)");
            // The four decimal parameters are declared with size 9. Indexes 2 to 5 below map to
            // YYC, SNTQ, QNYC and QNSJ in this order, matching the placeholder list.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YYC", SqlDbType.Decimal, 9), new SqlParameter("@SNTQ", SqlDbType.Decimal, 9), new SqlParameter("@QNYC", SqlDbType.Decimal, 9), new SqlParameter("@QNSJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YYC;
            parameters[3].Value = model.SNTQ;
            parameters[4].Value = model.QNYC;
            parameters[5].Value = model.QNSJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
