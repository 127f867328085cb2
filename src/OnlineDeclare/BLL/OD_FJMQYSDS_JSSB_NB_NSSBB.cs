/*
 * Passes delete, lookup and batch-save requests straight to a DAL object of the same name and
 * turns the DAL's DataSet results into a typed model list. Every method uses the single dal
 * instance. GetModelList hands the first table of its DataSet to DataTableToList, which has the
 * DAL map the rows one by one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_FJMQYSDS_JSSB_NB_NSSBB
    /// </summary>
    public class OD_FJMQYSDS_JSSB_NB_NSSBB : IOD_FJMQYSDS_JSSB_NB_NSSBB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_FJMQYSDS_JSSB_NB_NSSBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_FJMQYSDS_JSSB_NB_NSSBB();

        public OD_FJMQYSDS_JSSB_NB_NSSBB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSSBB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSSBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read, so a DataSet without tables throws here instead of giving an
            // empty list.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSSBB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The result is true whenever the DAL call returns, and an exception from it
            // propagates to the caller.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSSBB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSSBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSSBB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_NSSBB model = dal.DataRowToModel(dt.Rows[n]);
                    // A null from DataRowToModel is skipped, so three rows with one null give two
                    // models.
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
