/*
 * Forwards deletes, lookups, filtered queries and the delete-and-add call to one data-access
 * object, mapping only list results from DataTable rows into typed models. Delete keys on BXH,
 * GetModel on the BXH and LC pair, and DeleteAddTran takes a BXH plus a model list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_FLZL_02JR
    /// </summary>
    public class OD_SD_FLZL_02JR : IOD_SD_FLZL_02JR
    {
        /// <summary>
        /// Set by the field initializer for each instance and shared by every method here.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_FLZL_02JR dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_FLZL_02JR();

        public OD_SD_FLZL_02JR()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02JR> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the result is mapped; a DataSet with no tables makes
            // Tables[0] throw.
            return DataTableToList(ds.Tables[0]);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02JR GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02JR> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Comes back true whenever dal.DeleteAddTran returns without throwing.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02JR> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02JR> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02JR>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02JR model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are dropped, so three rows with one null give two entries; zero
                    // rows give an empty list.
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
