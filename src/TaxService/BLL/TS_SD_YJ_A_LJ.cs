/*
 * Business wrapper over its data-access class, keyed by the strings DJXH and LB plus the number LC
 * rather than by BXH, and with no Delete method. Reads and replace writes go straight through;
 * GetModelList maps the first table's rows to models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SD_YJ_A_LJ
    /// </summary>
    public class TS_SD_YJ_A_LJ : ITS_SD_YJ_A_LJ
    {
        /// <summary>
        /// Made together with the instance and readonly, so every method here goes through this one
        /// data-access object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SD_YJ_A_LJ dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SD_YJ_A_LJ();
        public TS_SD_YJ_A_LJ()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ GetModel(string DJXH, string LB, int LC)
        {
            // All three keys are handed to the data layer in the same order they arrive.
            return dal.GetModel(DJXH, LB, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ> GetModelList(string strWhere)
        {
            // The filter string reaches GetList as is; only the first table of the returned set is
            // used.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ model = dal.DataRowToModel(dt.Rows[n]);
                // Null mappings are not kept, so the list can be shorter than the table; no rows
                // give an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string DJXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ> lst)
        {
            dal.DeleteAddTran(DJXH, lst);
            // True once the call returns without throwing; a failure only reaches the caller as an
            // exception.
            return true;
        }
    }
}
