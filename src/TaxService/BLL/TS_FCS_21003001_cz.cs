/*
 * Wraps a private data-access object for one record type. Delete and GetModel forward BXH and LC
 * and return its results as they are. GetModelList turns a DataSet into typed models, and
 * DeleteAddTran sends a BXH and model list to the same object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_FCS_21003001_cz
    /// </summary>
    public class TS_FCS_21003001_cz : ITS_FCS21003001_cz
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_FCS_21003001_cz dal = new Pelbevio.eTax.TaxService.DataAccess.TS_FCS_21003001_cz();
        public TS_FCS_21003001_cz()
        { }
        public bool Delete(int BXH, int LC)
        {
            return dal.Delete(BXH, LC);
        }
        public Pelbevio.eTax.TaxService.Model.TS_FCS_21003001_cz GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_FCS_21003001_cz> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is mapped; without any table the indexer throws.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_FCS_21003001_cz> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_FCS_21003001_cz> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_FCS_21003001_cz>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_FCS_21003001_cz model = dal.DataRowToModel(dt.Rows[n]);
                // Null mappings are dropped, so three rows that all map to null yield an empty
                // list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_FCS_21003001_cz> lst)
        {
            // True signals only that the data-access call finished without throwing.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
