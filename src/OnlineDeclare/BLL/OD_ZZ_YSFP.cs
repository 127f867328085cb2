/*
 * Business-layer class that forwards deletes and queries to the DAL class of the same name and
 * converts returned rows into typed models. Delete and DeleteAddTran pass a key through, while
 * GetModelList hands its first result table to DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_YSFP
    /// </summary>
    public class OD_ZZ_YSFP : IOD_ZZ_YSFP
    {
        /// <summary>
        /// Created with each instance and shared by every member; readonly, so fixed for the
        /// object's lifetime.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_YSFP dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_YSFP();

        public OD_ZZ_YSFP()
        {
        }

        public bool Delete(int BXH)
        {
            // Returns the DAL's own result as is, unlike DeleteAddTran, which always reports true.
            return dal.Delete(BXH);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP> lst)
        {
            // True is returned once this call returns; an exception thrown by it reaches the
            // caller.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere is passed through unchanged, and only the first table of the DataSet is
            // converted.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are left out, so three rows with one null give two models in row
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
