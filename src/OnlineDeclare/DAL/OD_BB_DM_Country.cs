/*
 * Reads the OD_BB_DM_Country code table through XmlDbTable. It returns either all rows as a
 * DataSet or the entry for one GJMC, mapped to a model with lower-case fields.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_Country
    {
        public DataSet GetModelListAll()
        {
            // Returns every row with no sorting here; ORDERNUM is included for callers that want
            // to order the list.
            return XmlDbTable.Query("OD_BB_DM_Country", "GJDM,GJJC,GJMC,ORDERNUM,PYJC,PYJM");
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country GetModelMC(string GJMC)
        {
            // When several rows share the GJMC, only the first in the returned table is used.
            DataSet ds = XmlDbTable.Query("OD_BB_DM_Country", "GJDM,GJJC,GJMC,ORDERNUM,PYJC,PYJM", r => XmlDbTable.Is(r, "GJMC", GJMC));
            // The forms append the code of whatever a country cell holds (an empty one, a 合计 line): an unknown name gives an empty entry.
            return ds.Tables[0].Rows.Count > 0 ? this.DataRowToModel(ds.Tables[0].Rows[0]) : new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country();
        }

        /// <summary>
        /// Text columns are copied with ToString, so a DBNull GJDM gives an empty code, the same as
        /// an unknown name. ORDERNUM is parsed only when its text is non-empty and otherwise stays
        /// at the model's default, while int.Parse throws on non-numeric text. A null row gives an
        /// empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Country();
            if (row != null)
            {
                if (row["GJDM"] != null)
                {
                    model.gjdm = row["GJDM"].ToString();
                }
                if (row["GJJC"] != null)
                {
                    model.gjjc = row["GJJC"].ToString();
                }
                if (row["GJMC"] != null)
                {
                    model.gjmc = row["GJMC"].ToString();
                }
                if ((row["ORDERNUM"] != null) && (row["ORDERNUM"].ToString() != ""))
                {
                    model.ordernum = int.Parse(row["ORDERNUM"].ToString());
                }
                if (row["PYJC"] != null)
                {
                    model.pyjc = row["PYJC"].ToString();
                }
                if (row["PYJM"] != null)
                {
                    model.pyjm = row["PYJM"].ToString();
                }
            }
            return model;
        }
    }
}
