/*
 * Fetches the extraction rules for one UISZDM value from OD_BB_ExtractRule through XmlDbTable and
 * converts a rule row to a model with DataRowToModel.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_ExtractRule
    {
        /// <summary>
        /// The DataSet is returned as is, and the filter hands each row, the UISZDM column and the
        /// given int to XmlDbTable.Is. UISZDM is selected, but DataRowToModel does not copy it into
        /// the model.
        /// </summary>
        public DataSet GetModelList(int UISZDM)
        {
            return XmlDbTable.Query("OD_BB_ExtractRule", "BDH,ZB_ROW,ZB_COL,SZLB,FORMULASM,FORMULAVALUE,UISZDM", r => XmlDbTable.Is(r, "UISZDM", UISZDM));
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule();
            if (row != null)
            {
                // BDH, ZB_ROW, ZB_COL and SZLB are parsed as ints: empty text leaves the default
                // and non-integer text throws. FORMULASM and FORMULAVALUE are kept as text.
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if ((row["ZB_ROW"] != null) && (row["ZB_ROW"].ToString() != ""))
                {
                    model.ZB_Row = int.Parse(row["ZB_ROW"].ToString());
                }
                if ((row["ZB_COL"] != null) && (row["ZB_COL"].ToString() != ""))
                {
                    model.ZB_Col = int.Parse(row["ZB_COL"].ToString());
                }
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.SZLB = int.Parse(row["SZLB"].ToString());
                }
                if (row["FORMULASM"] != null)
                {
                    model.FormulaSM = row["FORMULASM"].ToString();
                }
                if (row["FORMULAVALUE"] != null)
                {
                    model.FormulaValue = row["FORMULAVALUE"].ToString();
                }
            }
            return model;
        }
    }
}
