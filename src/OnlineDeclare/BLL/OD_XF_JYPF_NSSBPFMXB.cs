/*
 * Forwards reads, deletes and replace-style saves for OD_XF_JYPF_NSSBPFMXB to the DAL class of the
 * same name. GetModelList pulls a DataSet and lets DataTableToList build models from its first
 * table. Delete returns the DAL's boolean, while DeleteAddTran returns true once the DAL call has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_JYPF_NSSBPFMXB
    /// </summary>
    public class OD_XF_JYPF_NSSBPFMXB : IOD_XF_JYPF_NSSBPFMXB
    {
        /// <summary>
        /// The single DAL instance this object uses, set when the object is created and readonly
        /// afterwards.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_JYPF_NSSBPFMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_JYPF_NSSBPFMXB();

        public OD_XF_JYPF_NSSBPFMXB()
        {
        }

        public bool Delete(int BXH)
        {
            // No checks on BXH are made here; the DAL decides the outcome and its boolean is
            // returned.
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Any tables after index 0 in the DataSet are never converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned regardless of what the DAL did, provided no exception escaped.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are skipped, so ten rows with ten null results give an
                    // empty list.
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
