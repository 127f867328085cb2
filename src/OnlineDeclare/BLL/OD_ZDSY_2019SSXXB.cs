/*
 * DeleteAddTran and GetModelList for Model.OD_ZDSY_2019SSXXB records pass through to a same-named
 * DAL object; no Delete is defined here. Reads take the first table of the DAL's DataSet and map
 * its rows into models via DataTableToList, using the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_2019SSXXB
    /// </summary>
    public class OD_ZDSY_2019SSXXB : IOD_ZDSY_2019SSXXB
    {
        /// <summary>
        /// One DAL object is created per instance and shared by all methods; no other state is
        /// kept.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019SSXXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019SSXXB();

        public OD_ZDSY_2019SSXXB()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL call's outcome is not checked, so true is returned whenever the call
            // returns.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter is forwarded unchanged, and only the first table of the result is
            // converted.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SSXXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results from the DAL are skipped, so 3 rows with 1 null give 2 models;
                    // no rows give an empty list.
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
