/*
 * Business-layer class that forwards each call to the DAL class of the same name. Lists come from
 * GetModelList, which hands the first result table to DataTableToList, while GetModel fetches one
 * model by the BXH and LC pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_XGM_FB01
    /// </summary>
    public class OD_ZZ_XGM_FB01 : IOD_ZZ_XGM_FB01
    {
        /// <summary>
        /// Built once per instance and shared by every member; readonly, so never replaced.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_XGM_FB01 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_XGM_FB01();

        public OD_ZZ_XGM_FB01()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter string is passed through untouched, and only Tables[0] is mapped.
            return DataTableToList(ds.Tables[0]);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01 GetModel(int BXH, int LC)
        {
            // Whatever the DAL returns for this BXH and LC pair comes back unchanged, null
            // included.
            return dal.GetModel(BXH, LC);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01> lst)
        {
            // True is reported once the DAL call returns; an exception from it reaches the caller.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB01 model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are left out, keeping row order, so the list length never
                    // exceeds the row count.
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
