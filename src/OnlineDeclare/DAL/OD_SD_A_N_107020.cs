/*
 * Retrieves table OD_SD_A_N_107020 and maps one result row onto its model: an integer BXH plus
 * seven decimal columns. GetList runs a select with an optional appended where clause through
 * DbHelperSQL.Query. DataRowToModel parses each column it finds non-NULL and leaves the rest
 * untouched.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_107020
    {
        /// <summary>
        /// strWhere must not be null, since Trim is called on it first; "" returns the whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,JMSDE,NSTZE,XGSF,XMCB,XMSDE,XMSR,YFTQJFY ");
            strSql.Append(" FROM OD_SD_A_N_107020 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every column in this table except BXH is decimal, so every branch follows one pattern. A
        /// NULL column's ToString is "", which fails the guard, so the property keeps its prior
        /// value.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107020 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107020 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107020();
            if (row != null)
            {
                // Example: BXH stored as 12 renders as "12" and int.Parse gives 12; a NULL BXH is
                // skipped rather than throwing.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // decimal.Parse uses the current culture. A value rendered as "1,5" under a
                // comma-decimal culture parses back as 1.5 only under that same culture.
                if ((row["JMSDE"] != null) && (row["JMSDE"].ToString() != ""))
                {
                    model.JMSDE = decimal.Parse(row["JMSDE"].ToString());
                }
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = decimal.Parse(row["NSTZE"].ToString());
                }
                if ((row["XGSF"] != null) && (row["XGSF"].ToString() != ""))
                {
                    model.XGSF = decimal.Parse(row["XGSF"].ToString());
                }
                if ((row["XMCB"] != null) && (row["XMCB"].ToString() != ""))
                {
                    model.XMCB = decimal.Parse(row["XMCB"].ToString());
                }
                if ((row["XMSDE"] != null) && (row["XMSDE"].ToString() != ""))
                {
                    model.XMSDE = decimal.Parse(row["XMSDE"].ToString());
                }
                if ((row["XMSR"] != null) && (row["XMSR"].ToString() != ""))
                {
                    model.XMSR = decimal.Parse(row["XMSR"].ToString());
                }
                if ((row["YFTQJFY"] != null) && (row["YFTQJFY"].ToString() != ""))
                {
                    model.YFTQJFY = decimal.Parse(row["YFTQJFY"].ToString());
                }
            }
            // Each field is independent, so one unparsable value throws out of the method, and the
            // model is not returned.
            return model;
        }
    }
}
