/*
 * Forwards every request to the DAL class of the same name and turns its DataSet query results
 * into a typed model list. One readonly dal instance serves all calls. GetModelList reads the
 * first result table, and DataTableToList maps it through the DAL, skipping rows that map to null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_FSSRSB_YJTKFXZBJSBB
    /// </summary>
    public class OD_FSSRSB_YJTKFXZBJSBB : IOD_FSSRSB_YJTKFXZBJSBB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_FSSRSB_YJTKFXZBJSBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_FSSRSB_YJTKFXZBJSBB();

        public OD_FSSRSB_YJTKFXZBJSBB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // A DataSet with no tables makes Tables[0] throw instead of returning an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Success is assumed once the DAL returns, and no result from it is examined.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB>();
            int rowsCount = dt.Rows.Count;
            // Zero rows skip the loop, so the caller gets an empty list rather than null.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_YJTKFXZBJSBB model = dal.DataRowToModel(dt.Rows[n]);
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
