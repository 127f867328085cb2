/*
 * Delegates to the matching DAL class. GetModel fetches one model by two integer keys,
 * GetModelList turns the first table of a query result into models, and DeleteAddTran passes a key
 * and a model list to the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_N_105030
    /// </summary>
    public class OD_SD_A_N_105030 : IOD_SD_A_N_105030
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_105030 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_105030();

        public OD_SD_A_N_105030()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 GetModel(int BXH, int LC)
        {
            // Passes both keys unchanged and returns the DAL's result as is.
            return dal.GetModel(BXH, LC);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Reports true whenever the DAL returns, so failure shows up only as an exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030>();
            // Only the first table of the DataSet is read. Row order is kept, and rows the DAL
            // maps to null are left out: 4 rows with one null give 3 models.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 model = dal.DataRowToModel(row);
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
