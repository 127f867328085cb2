/*
 * Routes record operations for OD_SSQYDC_XXB to a DAL object of the same name. Deletes and lookups
 * are forwarded as they are. GetModelList pulls a DataSet for strWhere and converts its first
 * table in DataTableToList, which maps each row through the same DAL and keeps the non-null
 * models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SSQYDC_XXB
    /// </summary>
    public class OD_SSQYDC_XXB : IOD_SSQYDC_XXB
    {
        /// <summary>
        /// The one DAL instance used by every method, created together with this object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SSQYDC_XXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SSQYDC_XXB();

        public OD_SSQYDC_XXB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// True is reported on every normal return, because the DAL call's result is not examined.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        /// <summary>
        /// The table must not be null. Zero rows give an empty list. A row mapped to null is
        /// dropped, so 3 rows with one null give 2 models in row order.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB model = dal.DataRowToModel(dt.Rows[n]);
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
