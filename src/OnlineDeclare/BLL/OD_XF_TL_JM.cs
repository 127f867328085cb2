/*
 * Forwards reads and replace-style saves for OD_XF_TL_JM to a matching DAL class. The DAL's
 * DataSet is reduced to its first table, which DataTableToList maps into a list of models.
 * DeleteAddTran passes its key and list through and reports success only by returning without an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_TL_JM
    /// </summary>
    public class OD_XF_TL_JM : IOD_XF_TL_JM
    {
        /// <summary>
        /// Readonly DAL instance created with this object and used by every method.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_TL_JM dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_TL_JM();

        public OD_XF_TL_JM()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables other than the first are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL's outcome is never checked here; any failure reaches callers as an
            // exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model means its row is left out; the other rows keep their original
                    // order.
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
