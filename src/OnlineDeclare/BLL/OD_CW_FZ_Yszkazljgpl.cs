/*
 * Turns rows from a DAL object of the same name into models and passes delete-and-add saves
 * straight through to it. The read path goes GetModelList, then dal.GetList, then DataTableToList,
 * then dal.DataRowToModel for each row. One DAL instance is created per BLL object and serves
 * every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_FZ_Yszkazljgpl
    /// </summary>
    public class OD_CW_FZ_Yszkazljgpl : IOD_CW_FZ_Yszkazljgpl
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Yszkazljgpl dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Yszkazljgpl();

        public OD_CW_FZ_Yszkazljgpl()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yszkazljgpl> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet becomes models; the rest are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yszkazljgpl> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Whatever the DAL returns is not passed on, so true means only that no exception
            // occurred.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yszkazljgpl> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yszkazljgpl> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yszkazljgpl>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yszkazljgpl model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that map to null are skipped, which keeps the result free of null
                    // entries while preserving the order of the remaining rows.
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
