/*
 * Read-only business front for TS_YSBTJ: GetModel by a YSBTJUUID string or a list by strWhere,
 * both through the data-access object. The list read turns the first result table into models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_YSBTJ
    /// </summary>
    public class TS_YSBTJ : ITS_YSBTJ
    {
        /// <summary>
        /// The single data-access object behind both reads.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_YSBTJ dal = new Pelbevio.eTax.TaxService.DataAccess.TS_YSBTJ();
        public TS_YSBTJ()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_YSBTJ GetModel(string YSBTJUUID)
        {
            return dal.GetModel(YSBTJUUID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_YSBTJ> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Needs at least one table in the DataSet; only the first is used.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_YSBTJ> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_YSBTJ> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_YSBTJ>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_YSBTJ model = dal.DataRowToModel(dt.Rows[n]);
                // Null models are left out, so an all-null table yields an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
