/*
 * Turns filtered queries against a same-named data-access object into typed model lists and
 * forwards delete-and-add requests for one BXH. GetModelList feeds the first result table to
 * DataTableToList; the data-access object is the only state.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CW_GT_Yssdb
    /// </summary>
    public class TS_CW_GT_Yssdb : ITS_CW_GT_Yssdb
    {
        /// <summary>
        /// Readonly and made once per instance, so every call shares this data-access object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CW_GT_Yssdb dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CW_GT_Yssdb();
        public TS_CW_GT_Yssdb()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CW_GT_Yssdb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first DataSet table is read; strWhere reaches the data layer unmodified.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CW_GT_Yssdb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CW_GT_Yssdb> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CW_GT_Yssdb>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CW_GT_Yssdb model = dal.DataRowToModel(dt.Rows[n]);
                // A row that maps to null is dropped, so three rows with one null give two models
                // in row order. An empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_GT_Yssdb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Because the data-access outcome is not checked, true is returned whenever that call
            // does not throw.
            return true;
        }
    }
}
