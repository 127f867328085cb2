/*
 * Lists extraction-rule records for an integer UISZDM value. The value is passed unchanged to the
 * same-named DAL, which returns a DataSet. The first table of that DataSet is mapped row by row
 * with the DAL's DataRowToModel, keeping row order and omitting rows that map to null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_ExtractRule
    /// </summary>
    public class OD_BB_ExtractRule : IOD_BB_ExtractRule
    {
        /// <summary>
        /// Created with the BLL object and shared by both methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_ExtractRule dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_ExtractRule();

        public OD_BB_ExtractRule()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule> GetModelList(int UISZDM)
        {
            DataSet ds = dal.GetModelList(UISZDM);
            // Reads only Tables[0], which must exist or an exception is thrown.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// An empty table gives an empty list; for example, three rows with no null mappings give
        /// three rules in table order.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule model = dal.DataRowToModel(dt.Rows[n]);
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
