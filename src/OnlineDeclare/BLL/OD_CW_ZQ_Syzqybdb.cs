/*
 * Business-layer wrapper: Delete and DeleteAddTran forward their arguments to one data-access
 * object, and GetModelList turns the rows of the first table returned for a filter into models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_ZQ_Syzqybdb
    /// </summary>
    public class OD_CW_ZQ_Syzqybdb : IOD_CW_ZQ_Syzqybdb
    {
        /// <summary>
        /// One instance per wrapper, made by the field initializer before the empty constructor
        /// body runs.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_ZQ_Syzqybdb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_ZQ_Syzqybdb();

        public OD_CW_ZQ_Syzqybdb()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read; an empty table gives an empty list, and a DataSet with no
            // tables cannot be handled.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Accepts any IList of models, including arrays, and passes it on unchanged.
        /// </summary>
        public bool DeleteAddTran(int inBXH, IList<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The result is true unless the forwarded call throws.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are dropped: 2 rows with one null give a single-item list.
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
