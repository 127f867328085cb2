/*
 * Passes delete, lookup and batch-replace requests for OD_JMQYQSSDS_SBB records to its own DAL
 * instance; GetModelList chains the DAL's GetList with DataTableToList to return typed models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_JMQYQSSDS_SBB
    /// </summary>
    public class OD_JMQYQSSDS_SBB : IOD_JMQYQSSDS_SBB
    {
        /// <summary>
        /// Created with each BLL object and kept for its lifetime, so two BLL instances never share
        /// a DAL object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_JMQYQSSDS_SBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_JMQYQSSDS_SBB();

        public OD_JMQYQSSDS_SBB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SBB GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads the first table only.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SBB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL call's outcome is not inspected, so callers get true unless an exception
            // escapes.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SBB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SBB>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and yields an empty list rather than null.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SBB model = dal.DataRowToModel(dt.Rows[n]);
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
