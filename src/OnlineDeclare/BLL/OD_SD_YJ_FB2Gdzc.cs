/*
 * Relays record operations for OD_SD_YJ_FB2Gdzc to a DAL object of the same name. GetModelList
 * asks the DAL for a DataSet matching strWhere and converts its first table with DataTableToList.
 * That method calls back into the same DAL to map each row, so listing depends on both GetList and
 * DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_YJ_FB2Gdzc
    /// </summary>
    public class OD_SD_YJ_FB2Gdzc : IOD_SD_YJ_FB2Gdzc
    {
        /// <summary>
        /// Created when the business object is constructed and shared by all of its methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJ_FB2Gdzc dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJ_FB2Gdzc();

        public OD_SD_YJ_FB2Gdzc()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Any tables after the first in the DataSet are not read.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// The result is true on every return, because the DAL's outcome is not consulted. Failures
        /// arrive as exceptions.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        /// <summary>
        /// Rows are read in table order. A row mapped to null is skipped, so 2 rows with one null
        /// give 1 model. Zero rows give an empty list.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc model = dal.DataRowToModel(dt.Rows[n]);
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
