/*
 * Thin layer over the DAL for OD_SD_ND_ZB_FZJG. It forwards delete by BXH, lookup by BXH and LC,
 * and batch delete-then-add, and it converts the first table of a query DataSet into typed models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_ND_ZB_FZJG
    /// </summary>
    public class OD_SD_ND_ZB_FZJG : IOD_SD_ND_ZB_FZJG
    {
        /// <summary>
        /// Assigned once when the wrapper is built and shared by every call on it.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_ND_ZB_FZJG dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_ND_ZB_FZJG();

        public OD_SD_ND_ZB_FZJG()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_ZB_FZJG GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_ZB_FZJG> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter passes through unchanged; a DataSet with no tables makes this index
            // throw.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_ZB_FZJG> lst)
        {
            // Always true after the DAL call returns, since its outcome is not read; failures
            // appear only as exceptions.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        /// <summary>
        /// Skips rows that map to null and keeps the rest in order. Two rows with one null give one
        /// model, and an empty table gives an empty list.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_ZB_FZJG> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_ZB_FZJG> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_ZB_FZJG>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_ZB_FZJG model = dal.DataRowToModel(dt.Rows[n]);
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
