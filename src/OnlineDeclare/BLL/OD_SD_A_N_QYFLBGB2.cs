/*
 * Forwards record operations to a matching data-access object and turns the rows it returns into a
 * list of typed models. GetModelList fetches a DataSet and hands its first table to
 * DataTableToList, which has the same dal map each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_N_QYFLBGB2
    /// </summary>
    public class OD_SD_A_N_QYFLBGB2 : IOD_SD_A_N_QYFLBGB2
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_QYFLBGB2 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_QYFLBGB2();

        public OD_SD_A_N_QYFLBGB2()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2 GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is read, so it must contain at least one table.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Nothing returned by dal.DeleteAddTran is checked, so true is returned whenever that
            // call completes without throwing.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB2 model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are skipped, so the result can be shorter than the table, and an
                    // empty table gives an empty list rather than null.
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
