/*
 * Model.OD_ZDSY_2019ZYCPYSSXXB_LJ records go through a same-named DAL object for replacement and
 * querying; there is no Delete method. GetModelList fetches a DataSet by the caller's filter and
 * converts its first table through DataTableToList. That method builds each model with the DAL's
 * DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_2019ZYCPYSSXXB_LJ
    /// </summary>
    public class OD_ZDSY_2019ZYCPYSSXXB_LJ : IOD_ZDSY_2019ZYCPYSSXXB_LJ
    {
        /// <summary>
        /// A single readonly DAL object is made with each instance and shared by all of its
        /// methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019ZYCPYSSXXB_LJ dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019ZYCPYSSXXB_LJ();

        public OD_ZDSY_2019ZYCPYSSXXB_LJ()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_LJ> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL call's outcome is not inspected here, so true is returned whenever the call
            // returns.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_LJ> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter reaches GetList as given, and only Tables[0] is turned into models.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_LJ> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_LJ> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_LJ>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_LJ model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model is left out instead of being added, so 5 rows with 2 nulls give
                    // 3 models in table order. Zero rows give an empty list.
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
