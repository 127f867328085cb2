namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105091
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZZJE,CZSR,PCSR,JSJC,SSJE,NSTZJE,XMMC ");
            strSql.Append(" FROM OD_SD_A_N_105091 ");
            // Blank or whitespace-only filter text drops the where clause and returns all rows. A
            // null filter throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105091 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105091 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105091();
            // With a null row, the method returns a default model without reading any column.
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
                // Amounts round-trip through their current-culture string, so a stored 80.25
                // becomes 80.25m.
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
                if ((row["CZSR"] != null) && (row["CZSR"].ToString() != ""))
                {
                    model.CZSR = decimal.Parse(row["CZSR"].ToString());
                }
                if ((row["PCSR"] != null) && (row["PCSR"].ToString() != ""))
                {
                    model.PCSR = decimal.Parse(row["PCSR"].ToString());
                }
                if ((row["JSJC"] != null) && (row["JSJC"].ToString() != ""))
                {
                    model.JSJC = decimal.Parse(row["JSJC"].ToString());
                }
                if ((row["SSJE"] != null) && (row["SSJE"].ToString() != ""))
                {
                    model.SSJE = decimal.Parse(row["SSJE"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
                // XMMC is copied without the empty-string check. A DBNull cell therefore becomes
                // an empty string rather than null, and the property never stays unset when the
                // row exists.
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
            }
            return model;
        }
    }
}
