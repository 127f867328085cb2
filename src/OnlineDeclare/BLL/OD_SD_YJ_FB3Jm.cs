/*
 * Gives OD_SD_YJ_FB3Jm records a thin business layer over a DAL object of the same name. Delete,
 * GetModel and DeleteAddTran forward their arguments unchanged. GetModelList sends strWhere to the
 * DAL, takes the first table of the DataSet it returns, and maps each row to a model through
 * DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_YJ_FB3Jm
    /// </summary>
    public class OD_SD_YJ_FB3Jm : IOD_SD_YJ_FB3Jm
    {
        /// <summary>
        /// The one DAL instance behind every method here.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJ_FB3Jm dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJ_FB3Jm();

        public OD_SD_YJ_FB3Jm()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Returns true on every path that completes. The DAL call's own result plays no part.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm>();
            int rowsCount = dt.Rows.Count;
            // With no rows the loop never runs, and an empty list is returned rather than null.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm model = dal.DataRowToModel(dt.Rows[n]);
                    // A row the DAL cannot map comes back null and is skipped, so 5 rows with 2
                    // nulls give 3 models.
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
