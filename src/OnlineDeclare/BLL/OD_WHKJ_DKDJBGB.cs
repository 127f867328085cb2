/*
 * Wraps a DAL class of the same name for OD_WHKJ_DKDJBGB. Delete, GetModel and DeleteAddTran pass
 * their arguments straight on. GetModelList hands the first table of the DAL's DataSet to
 * DataTableToList, which calls the same DAL's DataRowToModel once per row and keeps each non-null
 * model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_WHKJ_DKDJBGB
    /// </summary>
    public class OD_WHKJ_DKDJBGB : IOD_WHKJ_DKDJBGB
    {
        /// <summary>
        /// Made when the business object is built and used by every method here.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_WHKJ_DKDJBGB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_WHKJ_DKDJBGB();

        public OD_WHKJ_DKDJBGB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_WHKJ_DKDJBGB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_WHKJ_DKDJBGB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The DataSet must hold at least one table, because index 0 is read directly.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// True comes back on every normal return, since the DAL's outcome is not consulted.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_WHKJ_DKDJBGB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_WHKJ_DKDJBGB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_WHKJ_DKDJBGB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_WHKJ_DKDJBGB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows are mapped in table order. Null models are left out, so 4 rows with one
                    // null give 3 models. Zero rows give an empty list.
                    Pelbevio.eTax.OnlineDeclare.Model.OD_WHKJ_DKDJBGB model = dal.DataRowToModel(dt.Rows[n]);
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
