/*
 * Business object for OD_BB_BXXSel records, keyed by taxpayer number, UISZDM and SSSQ. Lookups,
 * adds and deletes go straight to its own DAL instance. The list query turns the first table of
 * the DAL's DataSet into models through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_BXXSel
    /// </summary>
    public class OD_BB_BXXSel : IOD_BB_BXXSel
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_BXXSel dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_BXXSel();

        public OD_BB_BXXSel()
        {
        }

        /// <summary>
        /// All three keys are passed to the DAL, and the rows of Tables[0] come back as models.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel> GetModelList(string NSRSBH, int UISZDM, string SSSQ)
        {
            DataSet ds = dal.GetModelList(NSRSBH, UISZDM, SSSQ);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Adds BDH to the three list keys to pick a single record.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel GetModel(string NSRSBH, int UISZDM, int BDH, string SSSQ)
        {
            return dal.GetModel(NSRSBH, UISZDM, BDH, SSSQ);
        }

        /// <summary>
        /// Passes the same three keys as GetModelList, without BDH, and returns the DAL's result
        /// unchanged.
        /// </summary>
        public bool Delete(string NSRSBH, int UISZDM, string SSSQ)
        {
            return dal.Delete(NSRSBH, UISZDM, SSSQ);
        }

        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Converts row by row, dropping rows the DAL maps to null. A table with no rows gives an
        /// empty list, not null.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel model = dal.DataRowToModel(dt.Rows[n]);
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
