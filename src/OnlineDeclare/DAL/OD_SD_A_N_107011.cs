namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_107011
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BQSQY,BTZQY,BTZQYLRFP,CBTZQYCH,CHHJSTZ,FDDBTZQY,HJ,JSTZBL,QDZC,SHCQCB,TZBL,TZCB,TZXZ,YJDGS,YQDDGX,YQRDGX ");
            strSql.Append(" FROM OD_SD_A_N_107011 ");
            // Blank filter text returns the whole table. A null filter throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107011 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107011 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107011();
            // A null row returns a default model. Otherwise every column is read and skipped when
            // its cell is DBNull.
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BQSQY"] != null) && (row["BQSQY"].ToString() != ""))
                {
                    model.BQSQY = decimal.Parse(row["BQSQY"].ToString());
                }
                // Text columns are copied without the empty check, so a DBNull cell becomes an
                // empty string rather than null.
                if (row["BTZQY"] != null)
                {
                    model.BTZQY = row["BTZQY"].ToString();
                }
                if ((row["BTZQYLRFP"] != null) && (row["BTZQYLRFP"].ToString() != ""))
                {
                    // The date goes through its current-culture string and DateTime.Parse. The
                    // culture in effect when the row is read must be able to parse the text that
                    // ToString produced.
                    model.BTZQYLRFP = DateTime.Parse(row["BTZQYLRFP"].ToString());
                }
                if ((row["CBTZQYCH"] != null) && (row["CBTZQYCH"].ToString() != ""))
                {
                    // Decimal cells round-trip through their current-culture string, so a stored
                    // 0.25 becomes 0.25m.
                    model.CBTZQYCH = decimal.Parse(row["CBTZQYCH"].ToString());
                }
                if ((row["CHHJSTZ"] != null) && (row["CHHJSTZ"].ToString() != ""))
                {
                    model.CHHJSTZ = decimal.Parse(row["CHHJSTZ"].ToString());
                }
                if ((row["FDDBTZQY"] != null) && (row["FDDBTZQY"].ToString() != ""))
                {
                    model.FDDBTZQY = decimal.Parse(row["FDDBTZQY"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["JSTZBL"] != null) && (row["JSTZBL"].ToString() != ""))
                {
                    model.JSTZBL = decimal.Parse(row["JSTZBL"].ToString());
                }
                if ((row["QDZC"] != null) && (row["QDZC"].ToString() != ""))
                {
                    model.QDZC = decimal.Parse(row["QDZC"].ToString());
                }
                if ((row["SHCQCB"] != null) && (row["SHCQCB"].ToString() != ""))
                {
                    model.SHCQCB = decimal.Parse(row["SHCQCB"].ToString());
                }
                if ((row["TZBL"] != null) && (row["TZBL"].ToString() != ""))
                {
                    model.TZBL = decimal.Parse(row["TZBL"].ToString());
                }
                if ((row["TZCB"] != null) && (row["TZCB"].ToString() != ""))
                {
                    model.TZCB = decimal.Parse(row["TZCB"].ToString());
                }
                // TZXZ follows the same rule as BTZQY: a DBNull cell gives an empty string.
                if (row["TZXZ"] != null)
                {
                    model.TZXZ = row["TZXZ"].ToString();
                }
                if ((row["YJDGS"] != null) && (row["YJDGS"].ToString() != ""))
                {
                    model.YJDGS = decimal.Parse(row["YJDGS"].ToString());
                }
                if ((row["YQDDGX"] != null) && (row["YQDDGX"].ToString() != ""))
                {
                    model.YQDDGX = decimal.Parse(row["YQDDGX"].ToString());
                }
                if ((row["YQRDGX"] != null) && (row["YQRDGX"].ToString() != ""))
                {
                    model.YQRDGX = decimal.Parse(row["YQRDGX"].ToString());
                }
            }
            return model;
        }
    }
}
