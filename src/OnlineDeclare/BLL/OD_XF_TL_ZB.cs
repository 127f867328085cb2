/*
 * Delegates OD_XF_TL_ZB data access to its own DAL object. GetModelList asks the DAL for a DataSet
 * and converts its first table with DataTableToList. DeleteAddTran forwards a key and model list
 * and reports true once the DAL call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_TL_ZB
    /// </summary>
    public class OD_XF_TL_ZB : IOD_XF_TL_ZB
    {
        /// <summary>
        /// Built by the field initializer for each BLL instance and never replaced.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_TL_ZB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_TL_ZB();

        public OD_XF_TL_ZB()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is turned into models.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // No check of inBXH or the list happens here, and the DAL's result is not used.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and returns the new empty list rather than null.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results from the DAL are skipped, so four rows with two nulls give two
                    // models.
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
