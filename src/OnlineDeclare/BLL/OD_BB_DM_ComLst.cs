/*
 * Business-layer wrapper that passes each call to a DAL object of the same name and turns its row
 * results into model lists. GetModel and DeleteAddTran forward their arguments unchanged.
 * GetModelList fetches a DataSet for a filter string and converts its first table with
 * DataTableToList, which maps each row through the DAL's own DataRowToModel. No call order is
 * required, since the only shared state is the DAL instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_ComLst
    /// </summary>
    public class OD_BB_DM_ComLst : IOD_BB_DM_ComLst
    {
        /// <summary>
        /// Created together with this object and used by every method; nothing else is stored here.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_ComLst dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_ComLst();

        public OD_BB_DM_ComLst()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ComLst GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ComLst> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Expects the returned DataSet to hold at least one table; Tables[0] throws if it has
            // none.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Returns true whenever the DAL call finishes without throwing; no DAL result is
        /// inspected, so a failure reaches the caller only as an exception.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ComLst> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        /// <summary>
        /// Keeps the table's row order and drops rows the DAL maps to null; zero rows give an empty
        /// list, never null. Example: three rows where the second maps to null give a two-item
        /// list.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ComLst> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ComLst> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ComLst>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ComLst model = dal.DataRowToModel(dt.Rows[n]);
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
