/*
 * Reads rows of table OD_SD_A_N_107012 and turns one such row into a model object. GetList builds
 * a select over a fixed list of eleven columns, optionally adds a caller-supplied filter, and
 * hands the SQL text to DbHelperSQL.Query. DataRowToModel reads each of those same columns by
 * name, so a row taken from GetList's result fits it. A row lacking any of those columns makes the
 * DataRow indexer throw.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_107012
    {
        /// <summary>
        /// strWhere is appended verbatim after "where", so it must be valid SQL for this table.
        /// Pass "" or whitespace for no filter; Trim on a null string throws
        /// NullReferenceException. Example: "BXH = 5" yields "select BXH,... FROM OD_SD_A_N_107012
        /// where BXH = 5".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BH,GDDBZ,JJSR,LB,QDSJ,SCDCPMC,SRJE,YXQ,ZHLYBL,ZHLYDZY ");
            strSql.Append(" FROM OD_SD_A_N_107012 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives back a fresh model with no properties set. Otherwise each column is
        /// copied in, so an all-NULL row gives string fields set to "" and numeric fields left as
        /// constructed.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107012 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107012 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107012();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, not null, and its ToString is "". The
                // empty-string test is what skips NULLs before int.Parse, which would throw a
                // FormatException on "".
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // Text columns have no empty-string test, so a NULL here becomes "" rather than
                // leaving the property untouched.
                if (row["BH"] != null)
                {
                    model.BH = row["BH"].ToString();
                }
                if (row["GDDBZ"] != null)
                {
                    model.GDDBZ = row["GDDBZ"].ToString();
                }
                if ((row["JJSR"] != null) && (row["JJSR"].ToString() != ""))
                {
                    model.JJSR = decimal.Parse(row["JJSR"].ToString());
                }
                if (row["LB"] != null)
                {
                    model.LB = row["LB"].ToString();
                }
                if (row["QDSJ"] != null)
                {
                    model.QDSJ = row["QDSJ"].ToString();
                }
                if (row["SCDCPMC"] != null)
                {
                    model.SCDCPMC = row["SCDCPMC"].ToString();
                }
                // decimal.Parse reads the value's current-culture text, so a stored 1500.25 comes
                // through as 1500.25 when rendering and parsing share one culture.
                if ((row["SRJE"] != null) && (row["SRJE"].ToString() != ""))
                {
                    model.SRJE = decimal.Parse(row["SRJE"].ToString());
                }
                if (row["YXQ"] != null)
                {
                    model.YXQ = row["YXQ"].ToString();
                }
                if ((row["ZHLYBL"] != null) && (row["ZHLYBL"].ToString() != ""))
                {
                    model.ZHLYBL = decimal.Parse(row["ZHLYBL"].ToString());
                }
                if (row["ZHLYDZY"] != null)
                {
                    model.ZHLYDZY = row["ZHLYDZY"].ToString();
                }
            }
            return model;
        }
    }
}
