/*
 * Delegates every operation to one data-access object of the same name, converting only list query
 * results from a DataTable into typed models. Delete works on a BXH alone, GetModel on BXH and LC
 * together, and DeleteAddTran passes a BXH and a model list in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_FLZL_01JR
    /// </summary>
    public class OD_SD_FLZL_01JR : IOD_SD_FLZL_01JR
    {
        /// <summary>
        /// Built by the field initializer for each instance and used by all methods; readonly, so
        /// never reassigned.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_FLZL_01JR dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_FLZL_01JR();

        public OD_SD_FLZL_01JR()
        {
        }

        public bool Delete(Int32 BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01JR GetModel(Int32 BXH, Int32 LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01JR> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter string is forwarded unchanged, and only the first table is mapped;
            // Tables[0] throws on a DataSet with no tables.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01JR> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True comes back whenever dal.DeleteAddTran returns without throwing.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01JR> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01JR> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01JR>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_01JR model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are skipped, so three rows with one null give two; an empty
                    // table gives an empty list.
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
