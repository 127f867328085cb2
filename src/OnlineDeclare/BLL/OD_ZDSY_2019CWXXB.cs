/*
 * Model.OD_ZDSY_2019CWXXB records are queried and replaced through a same-named DAL object; this
 * class has no Delete. GetModelList fetches a DataSet by filter and passes its first table to
 * DataTableToList. DataTableToList builds each model with the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_2019CWXXB
    /// </summary>
    public class OD_ZDSY_2019CWXXB : IOD_ZDSY_2019CWXXB
    {
        /// <summary>
        /// The only state is this readonly DAL instance, which is created with the object and
        /// shared by all its methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019CWXXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019CWXXB();

        public OD_ZDSY_2019CWXXB()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter is forwarded untouched, and tables after the first are not read.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Nothing returned by dal.DeleteAddTran is checked, so true is the result whenever the
            // call returns.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019CWXXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are left out of the list, so 5 rows with 1 null give 4 models
                    // in row order; no rows give an empty list.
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
