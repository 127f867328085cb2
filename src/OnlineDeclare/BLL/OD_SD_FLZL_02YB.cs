/*
 * Delegates each operation to one data-access object and adds only the conversion of a queried
 * DataTable into typed models. Delete keys on BXH, GetModel on BXH and LC, and DeleteAddTran sends
 * a BXH with a list of models to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_FLZL_02YB
    /// </summary>
    public class OD_SD_FLZL_02YB : IOD_SD_FLZL_02YB
    {
        /// <summary>
        /// Created by the field initializer per instance and shared by every method below.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_FLZL_02YB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_FLZL_02YB();

        public OD_SD_FLZL_02YB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02YB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02YB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read; a DataSet holding no tables makes Tables[0] throw.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02YB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Yields true whenever dal.DeleteAddTran returns without throwing.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02YB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02YB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02YB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_02YB model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are skipped, so three rows with one null give two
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
