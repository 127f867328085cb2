/*
 * Business-layer class that passes each call to the DAL class of the same name and turns DataSet
 * results into typed model lists. GetModelList supplies the first table of its query, and
 * DataTableToList converts it row by row through the DAL, so every list this class returns passes
 * through one mapping step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_YBSB_Ygzsffxcsmxb
    /// </summary>
    public class OD_ZZ_YBSB_Ygzsffxcsmxb : IOD_ZZ_YBSB_Ygzsffxcsmxb
    {
        /// <summary>
        /// Created along with the instance and shared by every member; readonly, so never swapped
        /// out.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_YBSB_Ygzsffxcsmxb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_YBSB_Ygzsffxcsmxb();

        public OD_ZZ_YBSB_Ygzsffxcsmxb()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb> lst)
        {
            // Returns true whenever the DAL call returns normally; any exception passes through to
            // the caller.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere is handed to the DAL unchanged, and only the first table is mapped.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the DAL maps to null are left out, so the list can be shorter than the
                    // table but holds no null entries.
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
