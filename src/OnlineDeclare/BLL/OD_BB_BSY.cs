/*
 * Business object for OD_BB_BSY records. It passes each lookup, add, update and delete straight to
 * its own DAL instance and returns the DAL's result unchanged. List queries read the first table
 * of the DataSet the DAL returns and turn its rows into models through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_BSY
    /// </summary>
    public class OD_BB_BSY : IOD_BB_BSY
    {
        /// <summary>
        /// Each business object creates its own DAL object and keeps it for its lifetime.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_BSY dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_BSY();

        public OD_BB_BSY()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY GetModel(string NSRSBH, int BDH, string SSSQ)
        {
            return dal.GetModel(NSRSBH, BDH, SSSQ);
        }

        /// <summary>
        /// Same as GetModel but without SSSQ; only the taxpayer number and BDH are passed to the
        /// DAL.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY GetModelByBDH(string NSRSBH, int BDH)
        {
            return dal.GetModelByBDH(NSRSBH, BDH);
        }

        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model)
        {
            return dal.Add(model);
        }

        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// strWhere is handed to the DAL unchanged, and only Tables[0] of the result is read.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        /// <summary>
        /// Converts row by row through the DAL. Rows for which DataRowToModel returns null are
        /// dropped, so three rows with one null give two models. An empty table gives an empty
        /// list, never null.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model = dal.DataRowToModel(dt.Rows[n]);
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
