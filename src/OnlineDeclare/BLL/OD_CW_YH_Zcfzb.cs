/*
 * Thin layer in front of one data-access object: Delete and DeleteAddTran forward their arguments,
 * and GetModelList converts the first table of the queried DataSet into models through
 * DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_YH_Zcfzb
    /// </summary>
    public class OD_CW_YH_Zcfzb : IOD_CW_YH_Zcfzb
    {
        /// <summary>
        /// Shared by every method; the initializer creates it before the empty constructor body
        /// runs.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_YH_Zcfzb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_YH_Zcfzb();

        public OD_CW_YH_Zcfzb()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Zcfzb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads only the first table, so GetList must return a DataSet with at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Zcfzb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True comes back whenever the forwarded call returns normally; nothing it reports is
            // passed on.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Zcfzb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Zcfzb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Zcfzb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YH_Zcfzb model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results are left out: a 4-row table whose first row maps to null gives
                    // the last 3 models, in the same order.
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
