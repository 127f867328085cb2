/*
 * Passes OD_XF_QT_ZYKCXFSPZMXB requests to the DAL class of the same name and shapes its results
 * into typed lists. GetModelList takes the first table of the returned DataSet and lets
 * DataTableToList map each row. Delete returns the DAL's boolean. DeleteAddTran hands over a key
 * and a list and returns true whenever the DAL call comes back without an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_QT_ZYKCXFSPZMXB
    /// </summary>
    public class OD_XF_QT_ZYKCXFSPZMXB : IOD_XF_QT_ZYKCXFSPZMXB
    {
        /// <summary>
        /// A dedicated DAL object per instance, fixed by readonly once the field initializer has
        /// run.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_QT_ZYKCXFSPZMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_QT_ZYKCXFSPZMXB();

        public OD_XF_QT_ZYKCXFSPZMXB()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_ZYKCXFSPZMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Extra tables in the DataSet, if any, are not converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool Delete(int BXH)
        {
            // The DAL decides success and its boolean is returned unchanged.
            return dal.Delete(BXH);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_ZYKCXFSPZMXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL's outcome is not examined; failures show up only as exceptions from the call
            // above.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_ZYKCXFSPZMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_ZYKCXFSPZMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_ZYKCXFSPZMXB>();
            int rowsCount = dt.Rows.Count;
            // With no rows the loop never runs, so an empty table yields an empty, non-null list.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_ZYKCXFSPZMXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Models the DAL returns as null are skipped and the rest keep the table's row
                    // order.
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
