/*
 * Forwards to one data-access object the plain operations keyed by BXH and a second set that also
 * takes SLBZ: deletes, single-model lookups by BXH, by BXH and SLBZ, or by BXH, LC and SLBZ, and
 * the combined delete-then-add call. List reads in both sets go through the same GetList and
 * DataTableToList path, which maps the first returned table's rows to models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CXCKLXSD_KJGRSDSBGB
    /// </summary>
    public class OD_CXCKLXSD_KJGRSDSBGB : IOD_CXCKLXSD_KJGRSDSBGB
    {
        /// <summary>
        /// Created by the field initializer before the empty constructor body runs; every method,
        /// with or without SLBZ, uses this one object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CXCKLXSD_KJGRSDSBGB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CXCKLXSD_KJGRSDSBGB();

        public OD_CXCKLXSD_KJGRSDSBGB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB GetModel(int BXH)
        {
            // The model from the data-access lookup is returned unchanged.
            return dal.GetModel(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is read, so at least one table must be returned.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned whenever the data-access call ends without an exception.
            return true;
        }

        /// <summary>
        /// Three-key overload: BXH, LC and SLBZ are all passed to the data-access lookup.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB GetModel(int BXH, int LC, string SLBZ)
        {
            return dal.GetModel(BXH, LC, SLBZ);
        }

        public bool DeleteWithSLBZ(int BXH, string SLBZ)
        {
            return dal.DeleteWithSLBZ(BXH, SLBZ);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB GetModelWithSLBZ(int BXH, string SLBZ)
        {
            return dal.GetModelWithSLBZ(BXH, SLBZ);
        }

        /// <summary>
        /// Takes no SLBZ argument and calls the same dal.GetList as GetModelList, so any SLBZ
        /// condition has to be written into strWhere by the caller.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB> GetModelListWithSLBZ(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTranWithSLBZ(int inBXH,string SLBZ, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB> lst)
        {
            dal.DeleteAddTranWithSLBZ(inBXH, SLBZ, lst);
            // As with DeleteAddTran, true comes back whenever the forwarded call returns normally.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CXCKLXSD_KJGRSDSBGB model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that map to null are skipped, so 3 rows with one null give 2 models in
                    // row order.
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
