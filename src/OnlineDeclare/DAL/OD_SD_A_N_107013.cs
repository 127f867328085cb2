/*
 * Queries table OD_SD_A_N_107013, whose two columns are BXH and JE, and maps a result row onto the
 * matching model. GetList adds an optional raw where clause before running the query through
 * DbHelperSQL.Query. DataRowToModel skips NULL columns, so those properties keep their constructed
 * values.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_107013
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,JE ");
            strSql.Append(" FROM OD_SD_A_N_107013 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107013 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107013 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107013();
            if (row != null)
            {
                // BXH must be integer text. A stored 7 parses to 7, while a NULL ("" via DBNull)
                // is skipped.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    // JE goes through text, so a stored 320.00 becomes the decimal 320.00 with its
                    // scale intact.
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
            }
            return model;
        }
    }
}
