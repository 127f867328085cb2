/*
 * Read-only business object for OD_BB_CheckRule records. Its only query asks the DAL for the rows
 * matching a UISZDM value, reads the first table of the returned DataSet, and turns its rows into
 * models through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_CheckRule
    /// </summary>
    public class OD_BB_CheckRule : IOD_BB_CheckRule
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_CheckRule dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_CheckRule();

        public OD_BB_CheckRule()
        {
        }

        /// <summary>
        /// Only Tables[0] of the DAL's DataSet is read.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_CheckRule> GetModelList(int UISZDM)
        {
            DataSet ds = dal.GetModelList(UISZDM);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Rows the DAL maps to null are left out, and no rows give an empty list, never null.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_CheckRule> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_CheckRule> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_CheckRule>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_CheckRule model = dal.DataRowToModel(dt.Rows[n]);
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
