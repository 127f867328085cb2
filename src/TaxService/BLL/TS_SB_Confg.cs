/*
 * Business-layer access to TS_SB_Confg rows identified by a DJXH and Name pair. Add, Update,
 * Delete and GetModel relay their argument and return the data-access result. Filtered reads are
 * converted into model lists, and two DeleteAddTran variants each take a single model and report
 * true once the relayed call returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SB_Confg
    /// </summary>
    public class TS_SB_Confg : ITS_SB_Confg
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SB_Confg dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SB_Confg();
        public TS_SB_Confg()
        { }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_SB_Confg config)
        {
            return dal.Add(config);
        }
        /// <summary>
        /// Takes the same DJXH and Name pair that GetModel takes.
        /// </summary>
        public bool Delete(string DJXH, string Name)
        {
            return dal.Delete(DJXH, Name);
        }
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_SB_Confg config)
        {
            return dal.Update(config);
        }
        public Pelbevio.eTax.TaxService.Model.TS_SB_Confg GetModel(string DJXH, string Name)
        {
            return dal.GetModel(DJXH, Name);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SB_Confg> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Expects at least one table in the returned DataSet and converts only the first.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_SB_Confg> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_SB_Confg> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_SB_Confg>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_SB_Confg model = dal.DataRowToModel(dt.Rows[n]);
                // Null models are not added, so the list may hold fewer entries than the table has
                // rows.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(Pelbevio.eTax.TaxService.Model.TS_SB_Confg model)
        {
            dal.DeleteAddTran(model);
            return true;
        }
        public bool DeleteAddTranWithNsrsbh(Pelbevio.eTax.TaxService.Model.TS_SB_Confg model)
        {
            dal.DeleteAddTranWithNsrsbh(model);
            // Like DeleteAddTran, it ignores any outcome of the data-access call and returns true.
            return true;
        }
    }
}
