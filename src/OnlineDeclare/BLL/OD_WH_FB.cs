/*
 * Relays record operations for OD_WH_FB to a DAL object of the same name. GetModelList fetches a
 * DataSet for strWhere and converts its first table through DataTableToList. That method maps each
 * row with the same DAL and drops any null results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_WH_FB
    /// </summary>
    public class OD_WH_FB : IOD_WH_FB
    {
        /// <summary>
        /// One DAL instance per business object, shared by all methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_WH_FB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_WH_FB();

        public OD_WH_FB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read, so GetList must return at least one.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Returns true whenever the DAL call finishes, because its outcome is not examined.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    // Null models are skipped, so 3 rows with one null give 2 models in row order.
                    // An empty table gives an empty list, not null.
                    Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB model = dal.DataRowToModel(dt.Rows[n]);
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
