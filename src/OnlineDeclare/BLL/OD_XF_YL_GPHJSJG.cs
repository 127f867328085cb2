/*
 * DeleteAddTran and GetModelList for Model.OD_XF_YL_GPHJSJG records are thin calls onto a
 * same-named DAL object; this class has no Delete method. Queries fetch a DataSet, read its first
 * table and turn rows into models through DataTableToList, which uses the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_YL_GPHJSJG
    /// </summary>
    public class OD_XF_YL_GPHJSJG : IOD_XF_YL_GPHJSJG
    {
        /// <summary>
        /// The object creates one DAL instance when it is constructed and shares it across all its
        /// methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_YL_GPHJSJG dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_YL_GPHJSJG();

        public OD_XF_YL_GPHJSJG()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Nothing from dal.DeleteAddTran is checked, so true comes back whenever the call
            // returns.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter string is passed as is, and only Tables[0] becomes the result.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG model = dal.DataRowToModel(dt.Rows[n]);
                    // A null from DataRowToModel skips that row, so 2 rows with 1 null give a
                    // one-item list; no rows give an empty list.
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
