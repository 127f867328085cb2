/*
 * Reads the OD_BB_ZZSYB_SWDKWCBDCJXSEQC table and turns its rows into model objects.
 * GetModelListAll returns the BXH, JZ and NF columns of every row with no filter. DataRowToModel
 * then maps one row of that result onto a new model and leaves a field unset where the row holds
 * no value.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_ZZSYB_SWDKWCBDCJXSEQC
    {
        public DataSet GetModelListAll()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,JZ,NF from OD_BB_ZZSYB_SWDKWCBDCJXSEQC ");
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC();
            if (row != null)
            {
                // A database null comes back as DBNull, whose text is empty, so BXH keeps its
                // default instead of reaching int.Parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // JZ and NF have no empty check, so a database null becomes an empty string.
                if (row["JZ"] != null)
                {
                    model.JZ = row["JZ"].ToString();
                }
                if (row["NF"] != null)
                {
                    model.NF = row["NF"].ToString();
                }
            }
            return model;
        }
    }
}
