/*
 * Reads rows through its own DAL instance of the same name, maps each row to a model, and passes a
 * key plus a model list to that DAL's DeleteAddTran. Each BLL object owns one DAL object, created
 * when the field initialises and shared by every method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_FZ_Chpl
    /// </summary>
    public class OD_CW_FZ_Chpl : IOD_CW_FZ_Chpl
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Chpl dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Chpl();

        public OD_CW_FZ_Chpl()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Chpl> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Chpl> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL result is not checked here, so true only means that no exception was thrown.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Chpl> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Chpl> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Chpl>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Chpl model = dal.DataRowToModel(dt.Rows[n]);
                    // A null from DataRowToModel drops that row. An empty table gives an empty
                    // list, so callers never receive null.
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
