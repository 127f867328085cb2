/*
 * Layers OD_SSQYDC_QYB record access over a DAL object of the same name. Delete, GetModel and
 * DeleteAddTran hand their arguments straight on. GetModelList takes the first table of the
 * DataSet returned for strWhere and maps it with DataTableToList, one DataRowToModel call per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SSQYDC_QYB
    /// </summary>
    public class OD_SSQYDC_QYB : IOD_SSQYDC_QYB
    {
        /// <summary>
        /// Each business object gets its own DAL instance, which all methods here share.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SSQYDC_QYB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SSQYDC_QYB();

        public OD_SSQYDC_QYB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Index 0 is read directly, so the DataSet must contain at least one table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// The DAL's outcome is not read, so true is returned whenever no exception occurs.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows are mapped in order. Null results are skipped, so 4 rows with 2 nulls
                    // give 2 models. An empty table gives an empty list.
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB model = dal.DataRowToModel(dt.Rows[n]);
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
