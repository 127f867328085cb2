/*
 * Handles TS_SB_SFXY models with two operations. One is a filtered list read, where the first
 * table of the returned DataSet is converted row by row. The other is DeleteAddTran, which
 * forwards a djxh string and a list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SB_SFXY
    /// </summary>
    public class TS_SB_SFXY : ITS_SB_SFXY
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SB_SFXY dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SB_SFXY();
        public TS_SB_SFXY()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SB_SFXY> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only table 0 is used; a DataSet without tables throws here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_SB_SFXY> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_SB_SFXY> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_SB_SFXY>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_SB_SFXY model = dal.DataRowToModel(dt.Rows[n]);
                // Null models are skipped, so a 3-row table can yield fewer than 3 items.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string djxh, List<Pelbevio.eTax.TaxService.Model.TS_SB_SFXY> lst)
        {
            dal.DeleteAddTran(djxh, lst);
            // True is returned whenever dal.DeleteAddTran finishes without an exception.
            return true;
        }
    }
}
