/*
 * Implements ITS_CW_SYDWKJZD_WH_Czbzsrzcb by delegating to the DataAccess class of the same name.
 * Each query's DataSet is narrowed to its first table, whose rows are mapped into model objects,
 * and DeleteAddTran is forwarded with its arguments unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CW_SYDWKJZD_WH_Czbzsrzcb
    /// </summary>
    public class TS_CW_SYDWKJZD_WH_Czbzsrzcb : ITS_CW_SYDWKJZD_WH_Czbzsrzcb
    {
        /// <summary>
        /// A single data-access object per instance, used by all three methods.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CW_SYDWKJZD_WH_Czbzsrzcb dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CW_SYDWKJZD_WH_Czbzsrzcb();
        public TS_CW_SYDWKJZD_WH_Czbzsrzcb()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Czbzsrzcb> GetModelList(string strWhere)
        {
            // strWhere passes through unchanged; only Tables[0] is used, and a DataSet without
            // tables throws here.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Czbzsrzcb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Czbzsrzcb> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Czbzsrzcb>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Czbzsrzcb model = dal.DataRowToModel(dt.Rows[n]);
                // Rows the mapper returns null for are skipped in row order: 3 rows, one null,
                // give 2 models; zero rows give an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Czbzsrzcb> lst)
        {
            // True whenever the forwarded call returns normally; an exception from it propagates.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
