/*
 * Passes batch writes and queries for OD_ZZ_Cpxstj records to the matching data-access class, and
 * turns the first table of each query's DataSet into a list of models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_Cpxstj
    /// </summary>
    public class OD_ZZ_Cpxstj : IOD_ZZ_Cpxstj
    {
        /// <summary>
        /// One data-access instance is created with this object and shared by every method below.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_Cpxstj dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_Cpxstj();

        public OD_ZZ_Cpxstj()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj> lst)
        {
            // The data layer's return value is dropped, so this yields true whenever no exception
            // is thrown.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj> GetModelList(string strWhere)
        {
            // strWhere reaches the data layer unchanged, and only Tables[0] of the result is read.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are skipped, so three rows with the middle one null give two
                    // models in row order; no rows give an empty list, never null.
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
