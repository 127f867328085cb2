/*
 * Business wrapper over the same-named data-access class: Delete keyed by BXH alone, GetModel
 * keyed by BXH and LC, a list read by strWhere, and DeleteAddTran for one BXH. Only the list read
 * does work beyond delegation.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_WTDZSK_MXBGB
    /// </summary>
    public class TS_WTDZSK_MXBGB : ITS_WTDZSK_MXBGB
    {
        /// <summary>
        /// Shared by every method of this instance.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_WTDZSK_MXBGB dal = new Pelbevio.eTax.TaxService.DataAccess.TS_WTDZSK_MXBGB();
        public TS_WTDZSK_MXBGB()
        { }
        /// <summary>
        /// Delete needs only BXH here, while GetModel also takes LC.
        /// </summary>
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }
        public Pelbevio.eTax.TaxService.Model.TS_WTDZSK_MXBGB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_WTDZSK_MXBGB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Any tables after the first are ignored; none at all throws.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_WTDZSK_MXBGB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_WTDZSK_MXBGB> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_WTDZSK_MXBGB>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_WTDZSK_MXBGB model = dal.DataRowToModel(dt.Rows[n]);
                // Null mappings are filtered out; the rest keep table order.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_WTDZSK_MXBGB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is reported whenever the call returns normally.
            return true;
        }
    }
}
