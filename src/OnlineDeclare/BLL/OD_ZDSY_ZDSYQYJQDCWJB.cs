/*
 * DeleteAddTran and GetModelList for Model.OD_ZDSY_ZDSYQYJQDCWJB records are thin calls onto a
 * same-named DAL object, and no Delete is offered. A query fetches a DataSet by filter and takes
 * only its first table. DataTableToList then builds each model with the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_ZDSYQYJQDCWJB
    /// </summary>
    public class OD_ZDSY_ZDSYQYJQDCWJB : IOD_ZDSY_ZDSYQYJQDCWJB
    {
        /// <summary>
        /// This DAL instance is created when the object is constructed, cannot be reassigned, and
        /// is shared by every method here.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_ZDSYQYJQDCWJB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_ZDSYQYJQDCWJB();

        public OD_ZDSY_ZDSYQYJQDCWJB()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL call's result is ignored, so the method gives true whenever the call comes
            // back.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere is handed to GetList unchanged, and only Tables[0] of the result becomes
            // the list.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYJQDCWJB model = dal.DataRowToModel(dt.Rows[n]);
                    // A null from DataRowToModel leaves that row out, so 2 rows with 1 null give
                    // one model. An empty table gives an empty list rather than null.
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
