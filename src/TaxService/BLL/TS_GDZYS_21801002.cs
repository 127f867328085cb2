/*
 * Wraps a private data-access object. GetModel passes a bxh and lc pair through, and GetModelList
 * builds typed models from the first table of a DataSet. DeleteAddTran forwards a BXH and model
 * list to the same object in one call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_GDZYS_21801002
    /// </summary>
    public class TS_GDZYS_21801002 : ITS_GDZYS_21801002
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_GDZYS_21801002 dal = new Pelbevio.eTax.TaxService.DataAccess.TS_GDZYS_21801002();
        public TS_GDZYS_21801002()
        { }
        public Pelbevio.eTax.TaxService.Model.TS_GDZYS_21801002 GetModel(int bxh, int lc)
        {
            return dal.GetModel(bxh, lc);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_GDZYS_21801002> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is used; a DataSet without tables makes this indexer throw.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_GDZYS_21801002> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_GDZYS_21801002> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_GDZYS_21801002>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_GDZYS_21801002 model = dal.DataRowToModel(dt.Rows[n]);
                // Null results are not added, so six rows with two nulls give a four-item list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_GDZYS_21801002> lst)
        {
            // True means only that the data-access call returned without an exception.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
