/*
 * Model.OD_ZDSY_ZDSYQYSSXXB records are replaced and queried through a same-named DAL object;
 * there is no Delete method here. GetModelList fetches a DataSet by the caller's filter and
 * converts its first table with DataTableToList. That method asks the DAL's DataRowToModel for
 * each row's model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_ZDSYQYSSXXB
    /// </summary>
    public class OD_ZDSY_ZDSYQYSSXXB : IOD_ZDSY_ZDSYQYSSXXB
    {
        /// <summary>
        /// Each instance creates one readonly DAL object and shares it across all of its methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_ZDSYQYSSXXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_ZDSYQYSSXXB();

        public OD_ZDSY_ZDSYQYSSXXB()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Whatever the DAL call produces is not checked, so true is returned whenever the call
            // returns.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter is forwarded as received, and only the first table of the DataSet is
            // converted.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYSSXXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are skipped and order is kept, so 3 rows with 1 null give 2
                    // models; zero rows give an empty list.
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
