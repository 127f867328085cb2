/*
 * Lists SFDJS records for an XXTYPE value by passing it unchanged to the same-named DAL. The DAL
 * returns a DataSet whose first table is converted here. Each row is turned into a model with the
 * DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_SFDJS
    /// </summary>
    public class OD_BB_DM_SFDJS : IOD_BB_DM_SFDJS
    {
        /// <summary>
        /// One DAL instance per BLL object, used by both methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_SFDJS dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_SFDJS();

        public OD_BB_DM_SFDJS()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS> GetModelListAllByXXType(string XXTYPE)
        {
            DataSet ds = dal.GetModelListAllByXXType(XXTYPE);
            // Tables[0] presumes the DataSet holds a table and throws if it does not.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Row order is kept and rows mapping to null are dropped; an empty table gives an empty
        /// list.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_SFDJS model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
    }
}
