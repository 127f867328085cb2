/*
 * Lists HWLWFWCom records filtered by an XXTYPE value. The value goes unchanged to the same-named
 * DAL, which returns a DataSet. The first table of that DataSet is then mapped row by row through
 * the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_HWLWFWCom
    /// </summary>
    public class OD_BB_DM_HWLWFWCom : IOD_BB_DM_HWLWFWCom
    {
        /// <summary>
        /// The only field; every method works through this instance.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HWLWFWCom dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HWLWFWCom();

        public OD_BB_DM_HWLWFWCom()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom> GetModelListAllByXXType(string XXTYPE)
        {
            DataSet ds = dal.GetModelListAllByXXType(XXTYPE);
            // Only the first table is used, and it must exist or Tables[0] throws.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Keeps row order and leaves out null mappings; an empty table gives an empty list.
        /// Example: rows mapping to A, null, B give [A, B].
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom model = dal.DataRowToModel(dt.Rows[n]);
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
