/*
 * Stores and loads rows of table OD_ZDSY_2019JQDCWJB, grouped by the integer BXH. It has decimal
 * columns QNSJ, QNYC, SJWC and YYC and text columns XM1 and XM2. Writes go through DeleteAddTran,
 * which queues GetDeleteSql for one BXH and then GetAddSql for each model before calling
 * DbHelperSQL.ExecuteSqlTran. Reads go through GetList and DataRowToModel, and no fields are kept
 * between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZDSY_2019JQDCWJB
    {
        /// <summary>
        /// Rebuilds the set of rows for inBXH. Because the delete is queued ahead of the inserts,
        /// rows already stored under that BXH are not kept alongside the new ones. The inserts take
        /// BXH from each model, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,QNSJ,QNYC,SJWC,XM1,XM2,YYC ");
            strSql.Append(" FROM OD_ZDSY_2019JQDCWJB ");
            // Skips the where clause when strWhere is empty after trimming, as with "  ".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB();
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
                // Decimal text is read with decimal.Parse, so a stored 1234.50 becomes "1234.50"
                // and then 1234.50. An empty value from a database NULL skips the assignment.
                if ((row["QNSJ"] != null) && (row["QNSJ"].ToString() != ""))
                {
                    model.QNSJ = decimal.Parse(row["QNSJ"].ToString());
                }
                if ((row["QNYC"] != null) && (row["QNYC"].ToString() != ""))
                {
                    model.QNYC = decimal.Parse(row["QNYC"].ToString());
                }
                if ((row["SJWC"] != null) && (row["SJWC"].ToString() != ""))
                {
                    model.SJWC = decimal.Parse(row["SJWC"].ToString());
                }
                // XM1 and XM2 are text and take an empty string for a database NULL.
                if (row["XM1"] != null)
                {
                    model.XM1 = row["XM1"].ToString();
                }
                if (row["XM2"] != null)
                {
                    model.XM2 = row["XM2"].ToString();
                }
                // YYC comes after the text columns here but is parsed like the other decimals.
                if ((row["YYC"] != null) && (row["YYC"].ToString() != ""))
                {
                    model.YYC = decimal.Parse(row["YYC"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZDSY_2019JQDCWJB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZDSY_2019JQDCWJB(");
            strSql.Append("BXH,LC,QNSJ,QNYC,SJWC,XM1,XM2,YYC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@QNSJ,@QNYC,@SJWC,@XM1,@XM2,@YYC)");
            // Each parameter's array index matches the column list, so YYC at the end is
            // parameters[7] even though it is Decimal like indexes 2 to 4. Reordering the columns
            // means moving both the array entry and its Value line.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QNSJ", SqlDbType.Decimal, 9), new SqlParameter("@QNYC", SqlDbType.Decimal, 9), new SqlParameter("@SJWC", SqlDbType.Decimal, 9), new SqlParameter("@XM1", SqlDbType.VarChar, 200), new SqlParameter("@XM2", SqlDbType.VarChar, 200), new SqlParameter("@YYC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.QNSJ;
            parameters[3].Value = model.QNYC;
            parameters[4].Value = model.SJWC;
            parameters[5].Value = model.XM1;
            parameters[6].Value = model.XM2;
            parameters[7].Value = model.YYC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
