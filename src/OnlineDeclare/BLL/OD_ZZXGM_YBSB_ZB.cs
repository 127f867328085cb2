/*
 * Business-layer class for OD_ZZXGM_YBSB_ZB records that forwards everything to a DAL object of
 * the same name. GetModel fetches one record by BXH and LC. GetModelList maps the first table of a
 * DataSet into models through DataTableToList. DeleteAddTran gives its number and list to the DAL
 * as they are.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZXGM_YBSB_ZB
    /// </summary>
    public class OD_ZZXGM_YBSB_ZB : IOD_ZZXGM_YBSB_ZB
    {
        /// <summary>
        /// Built with each BLL instance and used by all four methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZXGM_YBSB_ZB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZXGM_YBSB_ZB();

        public OD_ZZXGM_YBSB_ZB()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB GetModel(int BXH, int LC)
        {
            // The keys are passed unchanged, and the DAL's result is returned as it comes.
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is mapped; if the DataSet has no tables, this indexer throws.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Always true once the DAL returns. A failure shows up only as a thrown exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_ZB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results are skipped, so 3 rows with one null result give 2 models. An
                    // empty table gives an empty list.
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
