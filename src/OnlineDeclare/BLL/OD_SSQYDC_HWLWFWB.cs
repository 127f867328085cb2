/*
 * Forwards delete, lookup and delete-then-add requests for OD_SSQYDC_HWLWFWB to a DAL object of
 * the same name. GetModelList reads a DataSet through the DAL and turns its first table into
 * models in DataTableToList. That method leans on the same DAL's DataRowToModel for each row and
 * keeps only non-null results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SSQYDC_HWLWFWB
    /// </summary>
    public class OD_SSQYDC_HWLWFWB : IOD_SSQYDC_HWLWFWB
    {
        /// <summary>
        /// Built with each business object and shared by all its methods, so they all reach the
        /// same DAL instance.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SSQYDC_HWLWFWB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SSQYDC_HWLWFWB();

        public OD_SSQYDC_HWLWFWB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read, so the DataSet must hold at least one.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Returns true on every path that finishes, since the DAL's outcome is not checked.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        /// <summary>
        /// Zero rows give an empty list rather than null. A row mapped to null is skipped, so 3
        /// rows with a null second row give 2 models.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB model = dal.DataRowToModel(dt.Rows[n]);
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
