/*
 * Wraps a private DAL object of the same name. GetModelList passes strWhere through unchanged,
 * takes the first table of the returned DataSet and builds models row by row. DeleteAddTran sends
 * an int key and a model list on to the DAL in a single call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_FZ_Dqtzp
    /// </summary>
    public class OD_CW_FZ_Dqtzp : IOD_CW_FZ_Dqtzp
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Dqtzp dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Dqtzp();

        public OD_CW_FZ_Dqtzp()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables[0] must exist in the DataSet, or this indexer throws before any mapping
            // starts.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The value from the DAL is discarded; true comes back whenever no exception is
            // thrown.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Dqtzp model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results are left out, so the list can be shorter than the table: five
                    // rows with two nulls give three models.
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
