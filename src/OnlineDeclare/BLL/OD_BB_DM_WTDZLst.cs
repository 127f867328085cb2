/*
 * Business-layer wrapper for WTDZLst records that delegates to a same-named DAL object. GetModel
 * looks up one record by a BXH and LC pair, and DeleteAddTran hands a BXH and a model list to the
 * DAL; both pass their arguments unchanged. GetModelList fetches a DataSet for a filter string and
 * converts its first table through DataTableToList and the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_WTDZLst
    /// </summary>
    public class OD_BB_DM_WTDZLst : IOD_BB_DM_WTDZLst
    {
        /// <summary>
        /// Shared by every method; the class keeps no other state.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_WTDZLst dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_WTDZLst();

        public OD_BB_DM_WTDZLst()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_WTDZLst GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_WTDZLst> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter string goes to the DAL as given; the resulting DataSet must contain a
            // first table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Always reports true once the DAL call returns, because no DAL result is checked; errors
        /// propagate only as exceptions.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_WTDZLst> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        /// <summary>
        /// Walks rows in order and skips null mappings, so the result is never null. Example: two
        /// rows, neither null, give two models in table order.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_WTDZLst> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_WTDZLst> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_WTDZLst>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_WTDZLst model = dal.DataRowToModel(dt.Rows[n]);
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
