/*
 * Business-layer pass-through to the DAL class of the same name for delete, fetch, batch replace
 * and filtered listing. The shared dal instance does all the work. DataTableToList depends on its
 * DataRowToModel and keeps only non-null models, in the table's row order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_FSSRSB_SYTBSYJSBB
    /// </summary>
    public class OD_FSSRSB_SYTBSYJSBB : IOD_FSSRSB_SYTBSYJSBB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_FSSRSB_SYTBSYJSBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_FSSRSB_SYTBSYJSBB();

        public OD_FSSRSB_SYTBSYJSBB()
        {
        }

        public bool Delete(int BXH)
        {
            // The DAL's return value is passed back unchanged.
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read, and a DataSet without tables throws at this index.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // No DAL outcome is read, so true only means no exception was thrown.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB model = dal.DataRowToModel(dt.Rows[n]);
                    // Three rows with one null mapping, for instance, give a two-model list.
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
