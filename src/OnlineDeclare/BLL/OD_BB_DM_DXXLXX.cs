/*
 * Lists every DXXLXX record: GetModelListAll asks the same-named DAL for a DataSet and converts
 * its first table into models. The conversion loop calls the DAL's DataRowToModel per row, keeps
 * row order and omits rows that map to null. The class holds no state besides its DAL instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_DXXLXX
    /// </summary>
    public class OD_BB_DM_DXXLXX : IOD_BB_DM_DXXLXX
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_DXXLXX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_DXXLXX();

        public OD_BB_DM_DXXLXX()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX> GetModelListAll()
        {
            DataSet ds = dal.GetModelListAll();
            // Tables[0] assumes the DAL returns at least one table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// An empty table returns an empty list rather than null; for example, four rows with one
        /// null mapping give three models.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX model = dal.DataRowToModel(dt.Rows[n]);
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
