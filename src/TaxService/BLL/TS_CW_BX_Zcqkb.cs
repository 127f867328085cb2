/*
 * Business-layer pass-through over a data-access object of the same name. It forwards a single-key
 * delete, a lookup by a key pair and a delete-then-add batch, and it maps the rows of a filtered
 * query's first table into a typed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CW_BX_Zcqkb
    /// </summary>
    public class TS_CW_BX_Zcqkb : ITS_CW_BX_Zcqkb
    {
        /// <summary>
        /// Readonly and created per instance, so one data-access object serves every method call on
        /// that instance.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CW_BX_Zcqkb dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CW_BX_Zcqkb();
        public TS_CW_BX_Zcqkb()
        { }
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }
        public Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zcqkb GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zcqkb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only index 0 is read, so the DataSet must contain at least one table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zcqkb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zcqkb> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zcqkb>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zcqkb model = dal.DataRowToModel(dt.Rows[n]);
                // Nulls from the mapper are not added, so the list may hold fewer items than rows;
                // an empty table yields an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zcqkb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True whenever DeleteAddTran returns normally.
            return true;
        }
    }
}
