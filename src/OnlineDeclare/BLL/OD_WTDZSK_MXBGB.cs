/*
 * Wraps a DAL object for one record type: Delete and GetModel pass their keys straight through,
 * and DeleteAddTran forwards a batch. GetModelList takes the first table of the DAL's list query
 * and converts it row by row through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_WTDZSK_MXBGB
    /// </summary>
    public class OD_WTDZSK_MXBGB : IOD_WTDZSK_MXBGB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_WTDZSK_MXBGB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_WTDZSK_MXBGB();

        public OD_WTDZSK_MXBGB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read; a DataSet with no tables makes this indexer throw.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True comes back whenever the DAL call returns without throwing; its outcome is not
            // checked here.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are skipped: 3 rows with the second mapping to null give a
                    // 2-item list in row order.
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
