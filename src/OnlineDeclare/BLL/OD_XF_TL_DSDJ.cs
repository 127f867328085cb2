/*
 * Business layer for OD_XF_TL_DSDJ with two operations, both handled by a private DAL object.
 * GetModelList takes the first table of the DAL's DataSet and converts it through DataTableToList.
 * DeleteAddTran forwards a key and a list. This class has no Delete member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_TL_DSDJ
    /// </summary>
    public class OD_XF_TL_DSDJ : IOD_XF_TL_DSDJ
    {
        /// <summary>
        /// Created per BLL instance and readonly, so both operations share one DAL object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_TL_DSDJ dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_TL_DSDJ();

        public OD_XF_TL_DSDJ()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_DSDJ> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is mapped; the filter text is passed on unchanged.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_DSDJ> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned once the DAL call ends without throwing; its own result is not
            // inspected.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_DSDJ> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_DSDJ> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_DSDJ>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_DSDJ model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are omitted, so three rows with three nulls yield an
                    // empty list.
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
