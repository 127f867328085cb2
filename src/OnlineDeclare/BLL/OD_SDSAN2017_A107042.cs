/*
 * Passes deletes, reads by BXH and LC, and batch replacements for OD_SDSAN2017_A107042 to one
 * private data-access object, and converts its query results into typed lists. GetModelList
 * fetches a DataSet for a filter string and hands its first table to DataTableToList, which maps
 * each row through the same object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SDSAN2017_A107042
    /// </summary>
    public class OD_SDSAN2017_A107042 : IOD_SDSAN2017_A107042
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SDSAN2017_A107042 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SDSAN2017_A107042();

        public OD_SDSAN2017_A107042()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107042 GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107042> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The DataSet is read at index 0 without a check, so the query must return at least
            // one table.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107042> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned whenever the data-layer call finishes without an exception; nothing
            // it returns is inspected.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107042> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107042> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107042>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107042 model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that map to null are dropped, so 3 rows with one null mapping give 2
                    // models; an empty table gives an empty list.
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
