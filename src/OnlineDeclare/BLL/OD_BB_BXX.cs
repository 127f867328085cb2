/*
 * Read-only business object for OD_BB_BXX records. Single lookups by BDH or by name return the DAL
 * model directly. The list queries, for all records or filtered by UISZDM, read the first table of
 * the DAL's DataSet and convert it through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_BXX
    /// </summary>
    public class OD_BB_BXX : IOD_BB_BXX
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_BXX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_BXX();

        public OD_BB_BXX()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX GetModel(int BDH)
        {
            return dal.GetModel(BDH);
        }

        /// <summary>
        /// Takes Tables[0] of the DAL result, so the DataSet must hold at least one table.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX> GetModelListAll()
        {
            DataSet ds = dal.GetModelListAll();
            return DataTableToList(ds.Tables[0]);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX GetModelByName(string BMC)
        {
            return dal.GetModelByName(BMC);
        }

        /// <summary>
        /// The UISZDM filter is applied by the DAL; this method only converts the rows it returns.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX> GetModelList(int UISZDM)
        {
            DataSet ds = dal.GetModelList(UISZDM);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Each row goes through dal.DataRowToModel, and null results are skipped. An empty table
        /// yields an empty list rather than null, so callers can iterate without a null check.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX model = dal.DataRowToModel(dt.Rows[n]);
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
