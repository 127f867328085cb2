/*
 * Reads the OD_BB_BXX rows through XmlDbTable.Query instead of DbHelperSQL, always asking for the
 * same column list, and maps rows with DataRowToModel. Single-row lookups by BDH or BMC return the
 * first match or null. The list methods return the whole DataSet, either filtered by UISZDM or not
 * filtered at all.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_BXX
    {
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX GetModel(int BDH)
        {
            // DataRowToModel indexes the result by the names ISMUST, ORDERNO and XMLPATH, so any
            // change to this column list must keep those columns in the result.
            DataSet ds = XmlDbTable.Query("OD_BB_BXX", "BXH,BDH,BJC,BMC,BSM,ISMUST=IsMust,ORDERNO=OrderNo,SZ,SZLB,UISZDM,XMLPATH=XmlPath", r => XmlDbTable.Is(r, "BDH", BDH));
            return ds.Tables[0].Rows.Count > 0 ? this.DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        public DataSet GetModelListAll()
        {
            return XmlDbTable.Query("OD_BB_BXX", "BXH,BDH,BJC,BMC,BSM,ISMUST=IsMust,ORDERNO=OrderNo,SZ,SZLB,UISZDM,XMLPATH=XmlPath");
        }

        /// <summary>
        /// When several rows share the BMC, only the first in the returned table's order is used.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX GetModelByName(string BMC)
        {
            DataSet ds = XmlDbTable.Query("OD_BB_BXX", "BXH,BDH,BJC,BMC,BSM,ISMUST=IsMust,ORDERNO=OrderNo,SZ,SZLB,UISZDM,XMLPATH=XmlPath", r => XmlDbTable.Is(r, "BMC", BMC));
            return ds.Tables[0].Rows.Count > 0 ? this.DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        /// <summary>
        /// Returns every row with that UISZDM, with no sorting done here even though ORDERNO is in
        /// the result; callers that need an order must sort.
        /// </summary>
        public DataSet GetModelList(int UISZDM)
        {
            return XmlDbTable.Query("OD_BB_BXX", "BXH,BDH,BJC,BMC,BSM,ISMUST=IsMust,ORDERNO=OrderNo,SZ,SZLB,UISZDM,XMLPATH=XmlPath", r => XmlDbTable.Is(r, "UISZDM", UISZDM));
        }

        /// <summary>
        /// Integers are parsed only from non-empty text, strings are copied as text, and a null row
        /// gives an empty model. int.Parse throws on text that is not an integer.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if (row["BJC"] != null)
                {
                    model.BJC = row["BJC"].ToString();
                }
                if (row["BMC"] != null)
                {
                    model.BMC = row["BMC"].ToString();
                }
                if (row["BSM"] != null)
                {
                    model.BSM = row["BSM"].ToString();
                }
                if ((row["ISMUST"] != null) && (row["ISMUST"].ToString() != ""))
                {
                    model.IsMust = int.Parse(row["ISMUST"].ToString());
                }
                if ((row["ORDERNO"] != null) && (row["ORDERNO"].ToString() != ""))
                {
                    model.OrderNo = int.Parse(row["ORDERNO"].ToString());
                }
                if (row["SZ"] != null)
                {
                    model.SZ = row["SZ"].ToString();
                }
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.SZLB = int.Parse(row["SZLB"].ToString());
                }
                if ((row["UISZDM"] != null) && (row["UISZDM"].ToString() != ""))
                {
                    model.UISZDM = int.Parse(row["UISZDM"].ToString());
                }
                if (row["XMLPATH"] != null)
                {
                    model.XmlPath = row["XMLPATH"].ToString();
                }
            }
            return model;
        }
    }
}
