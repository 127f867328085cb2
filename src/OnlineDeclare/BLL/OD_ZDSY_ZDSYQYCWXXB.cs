/*
 * Model.OD_ZDSY_ZDSYQYCWXXB records are queried and replaced by delegation to a same-named DAL
 * object; this class has no Delete. GetModelList calls GetList with the caller's filter and hands
 * the first table to DataTableToList. That method maps each row through the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_ZDSYQYCWXXB
    /// </summary>
    public class OD_ZDSY_ZDSYQYCWXXB : IOD_ZDSY_ZDSYQYCWXXB
    {
        /// <summary>
        /// One readonly DAL object is built per instance and is the only state used by the methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_ZDSYQYCWXXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_ZDSYQYCWXXB();

        public OD_ZDSY_ZDSYQYCWXXB()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter text goes to the DAL untouched, and any table after the first is not
            // converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The method does not read what dal.DeleteAddTran yields, so the result is true
            // whenever that call returns.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYCWXXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are dropped while the others keep their order, so 4 rows
                    // with 1 null give 3 models; no rows give an empty list.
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
