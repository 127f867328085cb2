/*
 * Passes to one data-access object the delete by BXH, the lookup by BXH and LC, and the combined
 * delete-then-add call. For filtered reads, GetModelList takes the first table from GetList, and
 * DataTableToList maps each row into a model through the data-access mapper, leaving out rows that
 * come back null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB
    /// </summary>
    public class OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB : IOD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB
    {
        /// <summary>
        /// One data-access object per instance, made before the empty constructor body runs and
        /// used by all methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB();

        public OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB GetModel(int BXH, int LC)
        {
            // Forwards both keys and returns the looked-up model unchanged.
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read, so GetList must return a DataSet with at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned unless the forwarded call throws; no other outcome is passed back.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model adds nothing, so rows A, null, B give a list of A and B.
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
