/*
 * Implements ITS_CW_SYDWKJZD_WW_Zcfzb by forwarding to the same-named DataAccess class. Query rows
 * in the first DataSet table become model objects, and DeleteAddTran passes straight through.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CW_SYDWKJZD_WW_Zcfzb
    /// </summary>
    public class TS_CW_SYDWKJZD_WW_Zcfzb : ITS_CW_SYDWKJZD_WW_Zcfzb
    {
        /// <summary>
        /// One instance per object, shared by all methods below.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CW_SYDWKJZD_WW_Zcfzb dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CW_SYDWKJZD_WW_Zcfzb();
        public TS_CW_SYDWKJZD_WW_Zcfzb()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WW_Zcfzb> GetModelList(string strWhere)
        {
            // strWhere is forwarded unchanged; Tables[0] is the only table read and throws when
            // the DataSet holds none.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WW_Zcfzb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WW_Zcfzb> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WW_Zcfzb>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WW_Zcfzb model = dal.DataRowToModel(dt.Rows[n]);
                // Null results are left out in row order: 3 rows with one null yield 2 models, and
                // an empty table yields an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WW_Zcfzb> lst)
        {
            // Returns true whenever this call returns; an exception from it propagates.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
