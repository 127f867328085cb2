/*
 * Passes delete, lookup and batch-save calls to the DAL class of the same name and builds typed
 * model lists from its DataSet query results. All methods share the dal field, and GetModelList
 * depends on DataTableToList using the DAL's row mapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_FQ_CLJJSBB
    /// </summary>
    public class OD_FQ_CLJJSBB : IOD_FQ_CLJJSBB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_FQ_CLJJSBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_FQ_CLJJSBB();

        public OD_FQ_CLJJSBB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The first table is the only one converted, and an empty Tables collection makes this
            // line throw.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // true is returned once the DAL finishes, without reading any outcome from it.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model is skipped, keeping the list to real entries in row order.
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
