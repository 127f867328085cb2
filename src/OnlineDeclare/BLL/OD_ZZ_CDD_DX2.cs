/*
 * Business-layer class for OD_ZZ_CDD_DX2 records that sends each operation to a DAL object of the
 * same name. DeleteAddTran hands its number and list to the DAL. GetModelList maps the first table
 * of the DAL's DataSet into models, one DAL call per row, through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_CDD_DX2
    /// </summary>
    public class OD_ZZ_CDD_DX2 : IOD_ZZ_CDD_DX2
    {
        /// <summary>
        /// Created with each BLL instance and used by all methods here.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_CDD_DX2 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_CDD_DX2();

        public OD_ZZ_CDD_DX2()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Always true once the DAL call returns; errors reach callers only as exceptions.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only table 0 is converted, and a DataSet without tables makes this indexer throw.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2 model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results are skipped, so 2 rows with one null result give one model. No
                    // rows give an empty list.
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
