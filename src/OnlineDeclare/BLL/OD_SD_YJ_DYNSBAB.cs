/*
 * Passes record operations for OD_SD_YJ_DYNSBAB straight to a DAL object of the same name and
 * turns its query results into typed lists. GetModelList reads a DataSet through the DAL and hands
 * its first table to DataTableToList, which maps each row with the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_YJ_DYNSBAB
    /// </summary>
    public class OD_SD_YJ_DYNSBAB : IOD_SD_YJ_DYNSBAB
    {
        /// <summary>
        /// This single DAL instance is built with the business object and shared by all its
        /// methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJ_DYNSBAB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJ_DYNSBAB();

        public OD_SD_YJ_DYNSBAB()
        {
        }

        /// <summary>
        /// Both BXH and LC are passed on, and the DAL's result is returned unchanged.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            return dal.Delete(BXH, LC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Nothing is returned, so a failed delete-then-add shows up only as an exception from the
        /// DAL.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
        }

        /// <summary>
        /// A null table throws when Rows is read. Zero rows leave the list empty.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB model = dal.DataRowToModel(dt.Rows[n]);
                    // A row the DAL maps to null is dropped, so 4 rows with one null give a 3-item
                    // list.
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
