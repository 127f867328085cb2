/*
 * Business wrapper for TS_YSBXX: GetModel by SFZRDPZUUID, ND and YS, a list by strWhere, and
 * DeleteAddTran keyed by DJXH, ND and YF with a model list. Each call goes to the same-named
 * data-access object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_YSBXX
    /// </summary>
    public class TS_YSBXX : ITS_YSBXX
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_YSBXX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_YSBXX();
        public TS_YSBXX()
        { }
        /// <summary>
        /// All three keys are passed through as strings without checks.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_YSBXX GetModel(string SFZRDPZUUID, string ND, string YS)
        {
            return dal.GetModel(SFZRDPZUUID, ND, YS);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_YSBXX> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads only the first table of the DataSet; none at all throws.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_YSBXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_YSBXX> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_YSBXX>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_YSBXX model = dal.DataRowToModel(dt.Rows[n]);
                // Rows mapped to null do not enter the list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string DJXH, string ND, string YF, List<Pelbevio.eTax.TaxService.Model.TS_YSBXX> lst)
        {
            dal.DeleteAddTran(DJXH, ND, YF, lst);
            // True once the data-access call returns; failures arrive only as exceptions.
            return true;
        }
    }
}
