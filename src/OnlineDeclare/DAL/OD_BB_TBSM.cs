/*
 * Reads the TBSM text for one BDH number from OD_BB_TBSM through XmlDbTable and maps it to a
 * model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_TBSM
    {
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM GetModel(int BDH)
        {
            // The first row with the given BDH is used, and a miss returns null.
            DataSet ds = XmlDbTable.Query("OD_BB_TBSM", "BDH,TBSM", r => XmlDbTable.Is(r, "BDH", BDH));
            return ds.Tables[0].Rows.Count > 0 ? this.DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM();
            if (row != null)
            {
                // Empty BDH text leaves the default, non-integer text makes int.Parse throw, and
                // TBSM is copied as text.
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if (row["TBSM"] != null)
                {
                    model.TBSM = row["TBSM"].ToString();
                }
            }
            return model;
        }
    }
}
