/*
 * Delegates OD_XF_QT_BQZYKCSEJSB data access to a matching DAL class and converts its tabular
 * results into model lists. GetModelList reads the first table of the DataSet through
 * DataTableToList. Delete returns the DAL's verdict, while DeleteAddTran reports true on every
 * call that returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_QT_BQZYKCSEJSB
    /// </summary>
    public class OD_XF_QT_BQZYKCSEJSB : IOD_XF_QT_BQZYKCSEJSB
    {
        /// <summary>
        /// One DAL per BLL instance, shared by all members and never reassigned.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_QT_BQZYKCSEJSB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_QT_BQZYKCSEJSB();

        public OD_XF_QT_BQZYKCSEJSB()
        {
        }

        public bool Delete(int BXH)
        {
            // The DAL's result is passed back unchanged, so false can reach the caller here.
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is converted; other tables in the DataSet are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // No validation of inBXH or of the list happens at this layer, and the DAL's outcome
            // is not inspected.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB model = dal.DataRowToModel(dt.Rows[n]);
                    // Each row is mapped by the DAL, and null models are skipped rather than
                    // added.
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
