/*
 * Business layer for OD_XF_QT_BQDSDJSEJSB that keeps one DAL object and routes every member
 * through it. Reads become model lists by running the first returned table through
 * DataTableToList. Delete passes on the DAL's result, and DeleteAddTran returns true once the DAL
 * call completes without an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_QT_BQDSDJSEJSB
    /// </summary>
    public class OD_XF_QT_BQDSDJSEJSB : IOD_XF_QT_BQDSDJSEJSB
    {
        /// <summary>
        /// Constructed with the BLL object before its empty constructor body runs; readonly from
        /// then on.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_QT_BQDSDJSEJSB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_QT_BQDSDJSEJSB();

        public OD_XF_QT_BQDSDJSEJSB()
        {
        }

        public bool Delete(int BXH)
        {
            // The DAL's boolean is the result, so a failed delete the DAL reports as false reaches
            // the caller.
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is used; the filter text is neither inspected nor changed here.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The list goes to the DAL as received, and true follows whenever the call does not
            // throw.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results are left out, so a table of two rows with one null yields one
                    // model.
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
