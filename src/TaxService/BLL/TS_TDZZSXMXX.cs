/*
 * Passes filtered queries, single reads keyed by TDZZSXMBH and batch replacement keyed by DJXH for
 * TS_TDZZSXMXX records to a data-access object. It has no single-record delete. Query rows become
 * models through a private loop.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_TDZZSXMXX
    /// </summary>
    public class TS_TDZZSXMXX : ITS_TDZZSXMXX
    {
        /// <summary>
        /// Created once per instance, so every call on one instance shares this data-access object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_TDZZSXMXX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_TDZZSXMXX();
        public TS_TDZZSXMXX()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is read, so GetList must return at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX model = dal.DataRowToModel(dt.Rows[n]);
                // Rows that DataRowToModel maps to null are dropped, so 3 rows with one null give
                // 2 models, and an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// Looks up by the single string key TDZZSXMBH, which differs from the DJXH key used for
        /// batch replacement.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX GetModel(string TDZZSXMBH)
        {
            return dal.GetModel(TDZZSXMBH);
        }
        public bool DeleteAddTran(string DJXH, List<Pelbevio.eTax.TaxService.Model.TS_TDZZSXMXX> lst)
        {
            // The data-access result is not used, and true is returned whenever this call does not
            // throw.
            dal.DeleteAddTran(DJXH, lst);
            return true;
        }
    }
}
