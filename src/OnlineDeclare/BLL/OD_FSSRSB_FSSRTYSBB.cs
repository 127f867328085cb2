/*
 * Forwards deletes, lookups and batch saves to the DAL class of the same name and converts its
 * query results into a typed list. GetModelList fetches a DataSet with the caller's where string,
 * then DataTableToList maps the first table row by row through the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_FSSRSB_FSSRTYSBB
    /// </summary>
    public class OD_FSSRSB_FSSRTYSBB : IOD_FSSRSB_FSSRTYSBB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_FSSRSB_FSSRTYSBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_FSSRSB_FSSRTYSBB();

        public OD_FSSRSB_FSSRTYSBB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB GetModel(int BXH, int LC)
        {
            // The DAL decides what to return when no record matches BXH and LC.
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Reports true whenever the DAL call returns, so any failure shows up only as an
            // exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_FSSRTYSBB model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are left out, and with zero rows the list is empty.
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
