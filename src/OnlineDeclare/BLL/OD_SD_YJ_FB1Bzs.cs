/*
 * Wraps a DAL class of the same name for OD_SD_YJ_FB1Bzs. Delete, lookup by BXH and LC, and the
 * delete-then-add call keyed by inBXH are forwarded as they are. List queries return a DataSet
 * whose first table DataTableToList turns into models, with one DAL mapping call per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SD_YJ_FB1Bzs
    /// </summary>
    public class OD_SD_YJ_FB1Bzs : IOD_SD_YJ_FB1Bzs
    {
        /// <summary>
        /// Every method of this object works through this one DAL instance, made when the object is
        /// built.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJ_FB1Bzs dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SD_YJ_FB1Bzs();

        public OD_SD_YJ_FB1Bzs()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB1Bzs GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB1Bzs> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read, so the DataSet from GetList must hold at least one table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// True is returned whenever the DAL call finishes, since its outcome is not checked.
        /// </summary>
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB1Bzs> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB1Bzs> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB1Bzs> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB1Bzs>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB1Bzs model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are left out, so the list can be shorter than the table. An
                    // empty table gives an empty list.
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
