/*
 * Wraps the DAL for this record type behind its business interface. Delete and GetModel forward
 * their keys, and DeleteAddTran forwards a batch and then returns true. GetModelList converts the
 * DAL's filtered DataSet into models through DataTableToList and the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_CPY_XSMXB
    /// </summary>
    public class OD_XF_CPY_XSMXB : IOD_XF_CPY_XSMXB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_CPY_XSMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_CPY_XSMXB();

        public OD_XF_CPY_XSMXB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is converted; other tables in the DataSet are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Whatever the DAL call does short of throwing, this method reports true.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        // Added in row order, so 3 rows with none null give 3 models in the same
                        // order.
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
    }
}
