/*
 * Acts as a thin layer over one data-access object, whose own logic is mapping a queried DataTable
 * into typed models. Deletion uses BXH alone, a single record is found by BXH and LC, and
 * DeleteAddTran passes a BXH with a model list in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_FLZL_02SY
    /// </summary>
    public class OD_SD_FLZL_02SY : IOD_SD_FLZL_02SY
    {
        /// <summary>
        /// One instance built by the initializer and used by all methods; readonly, so never
        /// replaced.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_FLZL_02SY dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_FLZL_02SY();

        public OD_SD_FLZL_02SY()
        {
        }

        public bool Delete(Int32 BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02SY GetModel(Int32 BXH, Int32 LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02SY> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter goes to dal.GetList unchanged; only the first table is mapped, and
            // Tables[0] throws if there is none.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02SY> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned whenever the data-layer call ends without an exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02SY> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02SY> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02SY>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02SY model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model is skipped, so five rows with one null give four models; an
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
