/*
 * Wraps the matching DAL class. GetModel looks up one model by two integer keys, GetModelList maps
 * the rows of the first result table to models, and DeleteAddTran hands a key and list to the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_A_N_105020
    /// </summary>
    public class OD_SD_A_N_105020 : IOD_SD_A_N_105020
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_105020 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_A_N_105020();

        public OD_SD_A_N_105020()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 GetModel(int BXH, int LC)
        {
            // Returns whatever the DAL finds for this pair of keys, unchanged.
            return dal.GetModel(BXH, LC);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True whenever the DAL call returns; exceptions reach the caller.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020>();
            // Maps rows inline rather than through a separate helper. Only the first table is
            // read, and it must exist.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105020 model = dal.DataRowToModel(row);
                // A null mapping is skipped: 3 rows with one null give 2 models.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
