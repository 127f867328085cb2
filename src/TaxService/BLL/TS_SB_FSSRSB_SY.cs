/*
 * Business-layer pass-through for TS_SB_FSSRSB_SY. Delete by BXH alone, GetModel by BXH and LC,
 * and DeleteAddTran go straight to the data-access object, while GetModelList adds the step of
 * turning the first returned table into models. No checks are made on keys, filters or lists
 * before they are handed on.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SB_FSSRSB_SY
    /// </summary>
    public class TS_SB_FSSRSB_SY : ITS_SB_FSSRSB_SY
    {
        /// <summary>
        /// Readonly and created at construction, so all methods of one instance use the same
        /// data-access object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SB_FSSRSB_SY dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SB_FSSRSB_SY();
        public TS_SB_FSSRSB_SY()
        { }
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }
        public Pelbevio.eTax.TaxService.Model.TS_SB_FSSRSB_SY GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SB_FSSRSB_SY> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_SB_FSSRSB_SY> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_SB_FSSRSB_SY> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_SB_FSSRSB_SY>();
            int rowsCount = dt.Rows.Count;
            // rowsCount is read once before the loop; the table is not changed inside it.
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_SB_FSSRSB_SY model = dal.DataRowToModel(dt.Rows[n]);
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SB_FSSRSB_SY> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Any outcome of the data-access call is dropped; true is returned.
            return true;
        }
    }
}
