/*
 * Offers two operations on TS_SB_HKXX models. The first lists models by a filter string,
 * converting rows here and skipping null conversions. The second is AddTran, which hands a whole
 * list to the data-access object. There is no single-row read, update or delete in this class.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SB_HKXX
    /// </summary>
    public class TS_SB_HKXX : ITS_SB_HKXX
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SB_HKXX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SB_HKXX();
        public TS_SB_HKXX()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SB_HKXX> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Throws if the returned DataSet has no tables, as the first is indexed directly.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_SB_HKXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_SB_HKXX> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_SB_HKXX>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_SB_HKXX model = dal.DataRowToModel(dt.Rows[n]);
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool AddTran(List<Pelbevio.eTax.TaxService.Model.TS_SB_HKXX> lst)
        {
            dal.AddTran(lst);
            // Returns true whenever dal.AddTran returns normally; the list is passed on as given.
            return true;
        }
    }
}
