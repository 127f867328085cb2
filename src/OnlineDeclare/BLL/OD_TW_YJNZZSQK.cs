/*
 * Forwards record operations for OD_TW_YJNZZSQK to a DAL object of the same name and converts
 * query results into a typed list. GetModelList gets a DataSet for strWhere, and DataTableToList
 * builds models from its first table by calling the DAL's DataRowToModel on each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_TW_YJNZZSQK
    /// </summary>
    public class OD_TW_YJNZZSQK : IOD_TW_YJNZZSQK
    {
        /// <summary>
        /// A single DAL instance per business object, shared by all of its methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_TW_YJNZZSQK dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_TW_YJNZZSQK();

        public OD_TW_YJNZZSQK()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// The outcome of the DAL call is not read, so the result is true on every completed call.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        /// <summary>
        /// A null table fails at Rows. An empty one gives an empty list. Rows mapped to null are
        /// skipped, so 3 rows with one null give 2 models in order.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK model = dal.DataRowToModel(dt.Rows[n]);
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
