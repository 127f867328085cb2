/*
 * Forwards OD_SB_ZDSY_SBSHResult operations to one DAL instance. A single record is fetched either
 * by BXH with XH or by BXH with LC, both string keys following the int BXH, and lists are built by
 * mapping the first table of a filtered DataSet through the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SB_ZDSY_SBSHResult
    /// </summary>
    public class OD_SB_ZDSY_SBSHResult : IOD_SB_ZDSY_SBSHResult
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_ZDSY_SBSHResult dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_ZDSY_SBSHResult();

        public OD_SB_ZDSY_SBSHResult()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult GetModel(int BXH,string XH)
        {
            return dal.GetModel(BXH, XH);
        }

        /// <summary>
        /// Same BXH as GetModel but the second key is LC instead of XH, each handed to a different
        /// DAL method.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult GetModelByLC(int BXH, string LC)
        {
            return dal.GetModelByLC(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is used.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true without looking at the DAL call's outcome; only a thrown exception
            // reports failure.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        // Added only when non-null, keeping table order.
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
    }
}
