/*
 * Connects callers to the matching DAL class. A filter string goes to the DAL's GetList, the first
 * result table is turned row by row into models by DataTableToList, and DeleteAddTran passes a key
 * and list through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_N_103000
    /// </summary>
    public class OD_SD_A_N_103000 : IOD_SD_A_N_103000
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_103000 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_103000();

        public OD_SD_A_N_103000()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_103000> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter string is passed on unchanged; any checking of it happens in the DAL.
            // Only the first table of the result is used.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_103000> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_103000> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_103000>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_103000 model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model from the DAL is dropped, so 3 rows with one null give a 2-item
                    // list in table order.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_103000> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Always true once the DAL call returns.
            return true;
        }
    }
}
