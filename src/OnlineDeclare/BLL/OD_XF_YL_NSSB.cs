/*
 * Delete, DeleteAddTran and list queries for Model.OD_XF_YL_NSSB records all go through one
 * same-named DAL object. Reads call GetList with the given filter and keep only the first table of
 * the DataSet. DataTableToList then maps each row through the DAL's DataRowToModel into a typed
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_YL_NSSB
    /// </summary>
    public class OD_XF_YL_NSSB : IOD_XF_YL_NSSB
    {
        /// <summary>
        /// This readonly DAL instance belongs to this object alone and is the only state its
        /// methods touch.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_YL_NSSB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_YL_NSSB();

        public OD_XF_YL_NSSB()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The outcome of the DAL call is ignored here, so the method reports true whenever the
            // call returns.
            return true;
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere is handed to the DAL unchanged, and any table after the first is not
            // converted.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are not added, so the result can have fewer items than rows,
                    // such as 3 rows giving 2. Order follows the table, and an empty table gives
                    // an empty list.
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
