/*
 * Passes OD_SD_YJA_GDZCJSZJYHMXB deletes, lookups by BXH and LC, and batch delete-then-add
 * straight to one DAL object. It also turns the first table of a DAL query DataSet into a typed
 * list through DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_YJA_GDZCJSZJYHMXB
    /// </summary>
    public class OD_SD_YJA_GDZCJSZJYHMXB : IOD_SD_YJA_GDZCJSZJYHMXB
    {
        /// <summary>
        /// Lives as long as this wrapper and is shared by all of its methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJA_GDZCJSZJYHMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJA_GDZCJSZJYHMXB();

        public OD_SD_YJA_GDZCJSZJYHMXB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables[0] is indexed directly, so any other tables are ignored and a DataSet with
            // none throws.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB> lst)
        {
            // Because the DAL outcome is discarded, callers see true whenever no exception
            // escapes.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        /// <summary>
        /// Builds a new list in row order and leaves out rows the DAL maps to null. Four rows with
        /// one null give three models; zero rows give an empty list.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB model = dal.DataRowToModel(dt.Rows[n]);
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
