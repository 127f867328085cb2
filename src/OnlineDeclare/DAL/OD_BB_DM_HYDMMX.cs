/*
 * Reads OD_BB_DM_HYDMMX entries through XmlDbTable rather than SQL, either all of them or the
 * first one whose DM equals a given code, and turns rows into models with DataRowToModel.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_HYDMMX
    {
        /// <summary>
        /// A miss returns null, and with duplicate codes the first row wins. The column list must
        /// keep producing columns named DM, HYDM1 and MC, since DataRowToModel indexes those names
        /// and throws on a missing one.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX GetModel(string DM)
        {
            DataSet ds = XmlDbTable.Query("OD_BB_DM_HYDMMX", "DM=HYDM,HYDM1,MC=HYMC", r => XmlDbTable.Is(r, "DM", DM));
            return ds.Tables[0].Rows.Count > 0 ? this.DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        public DataSet GetModelListAll()
        {
            return XmlDbTable.Query("OD_BB_DM_HYDMMX", "DM=HYDM,HYDM1,MC=HYMC");
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX();
            if (row != null)
            {
                if (row["DM"] != null)
                {
                    model.DM = row["DM"].ToString();
                }
                if (row["HYDM1"] != null)
                {
                    model.HYDM1 = row["HYDM1"].ToString();
                }
                if (row["MC"] != null)
                {
                    model.MC = row["MC"].ToString();
                }
            }
            return model;
        }
    }
}
