/*
 * Queries and replacements of Model.OD_ZDSY_2019SBSHResult records are delegated to a same-named
 * DAL object; there is no Delete method. GetModelList pulls a DataSet with the caller's filter and
 * converts its first table with DataTableToList. DataTableToList relies on the DAL's
 * DataRowToModel to build each model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_2019SBSHResult
    /// </summary>
    public class OD_ZDSY_2019SBSHResult : IOD_ZDSY_2019SBSHResult
    {
        /// <summary>
        /// The DAL instance is created with this object, is readonly, and is the only state the
        /// methods share.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019SBSHResult dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019SBSHResult();

        public OD_ZDSY_2019SBSHResult()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere goes to GetList as it was given, and any table after the first is ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // dal.DeleteAddTran's result is not looked at, so true is returned whenever the call
            // comes back.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult model = dal.DataRowToModel(dt.Rows[n]);
                    // A row mapped to null is dropped, so 4 rows with 2 nulls give 2 models in row
                    // order. An empty table gives an empty list, not null.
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
