/*
 * Business-layer pass-through over a data-access object of the same name. It offers a delete by
 * one key, a lookup by a key pair, a delete-then-add batch, and a filtered list whose rows from
 * the returned DataSet become typed models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CW_BX_Zczlqkb
    /// </summary>
    public class TS_CW_BX_Zczlqkb : ITS_CW_BX_Zczlqkb
    {
        /// <summary>
        /// Constructed with the instance and readonly, so every call on it shares this data-access
        /// object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CW_BX_Zczlqkb dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CW_BX_Zczlqkb();
        public TS_CW_BX_Zczlqkb()
        { }
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }
        public Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zczlqkb GetModel(int BXH, int LC)
        {
            // Both keys go through unchanged; the data-access layer decides what is returned when
            // no record matches.
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zczlqkb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is converted; a DataSet with no tables throws here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zczlqkb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zczlqkb> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zczlqkb>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zczlqkb model = dal.DataRowToModel(dt.Rows[n]);
                // Rows mapped to null are dropped, so the list can be shorter than the table; zero
                // rows give an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_BX_Zczlqkb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True whenever the batch call returns without throwing.
            return true;
        }
    }
}
