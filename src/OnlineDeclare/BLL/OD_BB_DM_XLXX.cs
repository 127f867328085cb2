/*
 * Lists every XLXX record: GetModelListAll gets a DataSet from the same-named DAL and converts its
 * first table into models. Conversion goes row by row through the DAL's DataRowToModel. The order
 * of rows is preserved, and rows that map to null are left out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_XLXX
    /// </summary>
    public class OD_BB_DM_XLXX : IOD_BB_DM_XLXX
    {
        /// <summary>
        /// The only field, used by both methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_XLXX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_XLXX();

        public OD_BB_DM_XLXX()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX> GetModelListAll()
        {
            DataSet ds = dal.GetModelListAll();
            // Throws if the DataSet has no tables, since Tables[0] is read directly.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Zero rows, or rows that all map to null, give an empty list.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_XLXX model = dal.DataRowToModel(dt.Rows[n]);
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
