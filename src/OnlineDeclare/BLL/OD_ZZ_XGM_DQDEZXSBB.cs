/*
 * Business-layer class that delegates queries and writes to the DAL class of the same name and
 * wraps the results as typed model lists. GetModelList fetches rows by filter; DataTableToList
 * maps each of them through the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_XGM_DQDEZXSBB
    /// </summary>
    public class OD_ZZ_XGM_DQDEZXSBB : IOD_ZZ_XGM_DQDEZXSBB
    {
        /// <summary>
        /// One DAL object per instance, created with it and shared by every method.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_XGM_DQDEZXSBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_XGM_DQDEZXSBB();

        public OD_ZZ_XGM_DQDEZXSBB()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // A DataSet with no tables makes Tables[0] throw; otherwise only that table is
            // converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB> lst)
        {
            // Returns true whenever the DAL call completes without throwing; its own result is not
            // used.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the DAL turns into null are dropped, so three rows with two nulls give
                    // a one-item list.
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
