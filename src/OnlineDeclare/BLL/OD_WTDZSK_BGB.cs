/*
 * Forwards deletes, lookups by BXH and LC, and delete-then-add calls for OD_WTDZSK_BGB to a DAL
 * object of the same name. GetModelList converts the first table of the DAL's DataSet into models
 * via DataTableToList, which maps each row through the same DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_WTDZSK_BGB
    /// </summary>
    public class OD_WTDZSK_BGB : IOD_WTDZSK_BGB
    {
        /// <summary>
        /// The single DAL instance behind every method, built together with this object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_WTDZSK_BGB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_WTDZSK_BGB();

        public OD_WTDZSK_BGB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Index 0 is read directly, so the DataSet must contain a table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// True is returned on every normal return, since the DAL call's result is not checked.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        /// <summary>
        /// The table must be non-null. Zero rows give an empty list. Rows mapped to null are
        /// skipped, so 3 rows with one null give 2 models.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB model = dal.DataRowToModel(dt.Rows[n]);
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
