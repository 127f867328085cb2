/*
 * Forwards delete, single-record, batch-save and query calls to the DAL class of the same name.
 * Query results arrive as a DataSet, and GetModelList passes its first table to DataTableToList.
 * That method asks the DAL to build a model from each row and keeps the non-null ones in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_FJMQYSDS_JSSB_NB_SSYHMXB
    /// </summary>
    public class OD_FJMQYSDS_JSSB_NB_SSYHMXB : IOD_FJMQYSDS_JSSB_NB_SSYHMXB
    {
        /// <summary>
        /// Built with the wrapper and never replaced, so all calls on one wrapper share this DAL
        /// object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_FJMQYSDS_JSSB_NB_SSYHMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_FJMQYSDS_JSSB_NB_SSYHMXB();

        public OD_FJMQYSDS_JSSB_NB_SSYHMXB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_SSYHMXB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_SSYHMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables[0] must exist, and a DataSet with no tables throws here rather than returning
            // an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_SSYHMXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true once the DAL call completes, so errors arrive only as exceptions.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_SSYHMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_SSYHMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_SSYHMXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_SSYHMXB model = dal.DataRowToModel(dt.Rows[n]);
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
