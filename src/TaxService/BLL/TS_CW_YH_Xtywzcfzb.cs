/*
 * Wraps a data-access object for TS_CW_YH_Xtywzcfzb: its rows come back as a list of models, and
 * DeleteAddTran forwards a key and a list to it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CW_YH_Xtywzcfzb
    /// </summary>
    public class TS_CW_YH_Xtywzcfzb : ITS_CW_YH_Xtywzcfzb
    {
        /// <summary>
        /// Readonly and built with each instance, so one data-access object serves every call made
        /// on this object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CW_YH_Xtywzcfzb dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CW_YH_Xtywzcfzb();
        public TS_CW_YH_Xtywzcfzb()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xtywzcfzb> GetModelList(string strWhere)
        {
            // The filter string is not checked or altered here, and only the first table of the
            // returned set is converted.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xtywzcfzb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xtywzcfzb> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xtywzcfzb>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xtywzcfzb model = dal.DataRowToModel(dt.Rows[n]);
                // A null from DataRowToModel drops that row, so the list may be shorter than the
                // table, for example 5 rows with two nulls give 3.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_YH_Xtywzcfzb> lst)
        {
            // The true result only reflects that the call returned; an exception from the data
            // layer is passed upward.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
