/*
 * Provides a pass-through business layer for OD_TW_QDJXSEQK records over a DAL class of the same
 * name. Delete, lookup by BXH and LC, and delete-then-add keyed by inBXH are forwarded directly.
 * GetModelList converts the first table of the DAL's DataSet into models through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_TW_QDJXSEQK
    /// </summary>
    public class OD_TW_QDJXSEQK : IOD_TW_QDJXSEQK
    {
        /// <summary>
        /// Constructed with the business object; every method below goes through it.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_TW_QDJXSEQK dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_TW_QDJXSEQK();

        public OD_TW_QDJXSEQK()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables after the first are not read, and an empty DataSet would fail at this index.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Returns true whenever the DAL call completes. Failures surface only as exceptions.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row is mapped by the DAL in order. A null result is skipped, so 5 rows
                    // with one null give 4 models. Zero rows give an empty list.
                    Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK model = dal.DataRowToModel(dt.Rows[n]);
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
