/*
 * Lists every row of OD_BB_DM_XLXX (BXH, JIBIE, XXDM, XXLX, XXMC) through DbHelperSQL and maps a
 * row to a model with DataRowToModel.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_XLXX
    {
        /// <summary>
        /// No filter or order by clause is applied, so the full table comes back in whatever order
        /// the database returns.
        /// </summary>
        public DataSet GetModelListAll()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,JIBIE,XXDM,XXLX,XXMC from OD_BB_DM_XLXX ");
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX();
            if (row != null)
            {
                // Only BXH is parsed as a number: empty text leaves its default and non-integer
                // text throws. JIBIE goes to the lower-case jibie property, and the other columns
                // are copied as text.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (row["JIBIE"] != null)
                {
                    model.jibie = row["JIBIE"].ToString();
                }
                if (row["XXDM"] != null)
                {
                    model.XXDM = row["XXDM"].ToString();
                }
                if (row["XXLX"] != null)
                {
                    model.XXLX = row["XXLX"].ToString();
                }
                if (row["XXMC"] != null)
                {
                    model.XXMC = row["XXMC"].ToString();
                }
            }
            return model;
        }
    }
}
