/*
 * Loads the OD_BB_CheckRule rows for one UISZDM through XmlDbTable, and DataRowToModel turns one
 * such row into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_CheckRule
    {
        public DataSet GetModelList(int UISZDM)
        {
            // UISZDM is requested for the filter, but DataRowToModel does not copy it to the
            // model.
            return XmlDbTable.Query("OD_BB_CheckRule", "BXH,BJX1,BJX2,GZMX,LJGX,SHGX,UISZDM", r => XmlDbTable.Is(r, "UISZDM", UISZDM));
        }

        /// <summary>
        /// BJX1, BJX2, GZMX and LJGX are copied as text, while BXH and SHGX are parsed as integers
        /// only when non-empty, so int.Parse throws on non-numeric text. A null row gives an empty
        /// model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_CheckRule DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_CheckRule model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_CheckRule();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (row["BJX1"] != null)
                {
                    model.BJX1 = row["BJX1"].ToString();
                }
                if (row["BJX2"] != null)
                {
                    model.BJX2 = row["BJX2"].ToString();
                }
                if (row["GZMX"] != null)
                {
                    model.GZMX = row["GZMX"].ToString();
                }
                if (row["LJGX"] != null)
                {
                    model.LJGX = row["LJGX"].ToString();
                }
                if ((row["SHGX"] != null) && (row["SHGX"].ToString() != ""))
                {
                    model.SHGX = int.Parse(row["SHGX"].ToString());
                }
            }
            return model;
        }
    }
}
