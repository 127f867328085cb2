/*
 * Looks up records by a string code and lists all records with no filter, delegating both to one
 * data-access object. The list path runs the returned DataTable through the data layer's row
 * mapper to build typed models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_YJFb2Hydm
    /// </summary>
    public class OD_SD_A_YJFb2Hydm : IOD_SD_A_YJFb2Hydm
    {
        /// <summary>
        /// Made once per instance by the initializer and shared by GetModel, GetModelList and
        /// DataTableToList.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_YJFb2Hydm dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_YJFb2Hydm();

        public OD_SD_A_YJFb2Hydm()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm GetModel(string inCode)
        {
            return dal.GetModel(inCode);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm> GetModelList()
        {
            DataSet ds = dal.GetModelList();
            // No filter is passed, and only the first table is read; with no tables, Tables[0]
            // throws.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_YJFb2Hydm model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that map to null are skipped, so three rows with one null give two
                    // models; zero rows give an empty list.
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
