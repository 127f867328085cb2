/*
 * Offers reads, a delete by BXH, and a delete-and-add save over a DAL object of the same name.
 * DeleteAddTran accepts any IList and copies it into a new List before passing it to the DAL.
 * Delete returns the DAL's own result, while the read path maps the first table row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_YBQY_Lrb
    /// </summary>
    public class OD_CW_YBQY_Lrb : IOD_CW_YBQY_Lrb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_YBQY_Lrb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_YBQY_Lrb();

        public OD_CW_YBQY_Lrb()
        {
        }

        public bool Delete(int BXH)
        {
            // The DAL's boolean passes through unchanged.
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Lrb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read here; any further tables in the DataSet are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, IList<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Lrb> lst)
        {
            // The new List holds the same model objects, but the DAL receives a separate list, so
            // adding or removing items there leaves the caller's list unchanged.
            dal.DeleteAddTran(inBXH, new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Lrb>(lst));
            // True comes back whenever the DAL call does not throw.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Lrb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Lrb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Lrb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Lrb model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are skipped: four rows with one null give three models.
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
