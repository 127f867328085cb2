/*
 * GetModelList and DeleteAddTran for Model.OD_ZDSY_2018ZDSYQYSSXXB records are thin calls onto a
 * same-named DAL object; there is no Delete method here. A query fetches a DataSet with the
 * caller's filter and converts its first table through DataTableToList, which uses the DAL's
 * DataRowToModel for each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_2018ZDSYQYSSXXB
    /// </summary>
    public class OD_ZDSY_2018ZDSYQYSSXXB : IOD_ZDSY_2018ZDSYQYSSXXB
    {
        /// <summary>
        /// One DAL instance per object, created at construction and shared by both the query and
        /// the update paths.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2018ZDSYQYSSXXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2018ZDSYQYSSXXB();

        public OD_ZDSY_2018ZDSYQYSSXXB()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned set is used, and strWhere goes to GetList as
            // received.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model is skipped rather than stored, so 3 rows with 1 null give 2
                    // entries; an empty table returns an empty list.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL call's result is not examined, so true is returned whenever it returns.
            return true;
        }
    }
}
