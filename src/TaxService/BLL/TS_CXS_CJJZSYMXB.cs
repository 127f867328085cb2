/*
 * Delegates TS_CXS_CJJZSYMXB operations to its data-access class, using a string cjsyuuid as the
 * key for Delete, GetModel and DeleteAddTran. Add and Delete return the data layer's own boolean.
 * GetModelList builds models from the first table of a filtered DataSet, skipping null rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CXS_CJJZSYMXB
    /// </summary>
    public class TS_CXS_CJJZSYMXB : ITS_CXS_CJJZSYMXB
    {
        /// <summary>
        /// Created with each BLL object and shared by all of its methods.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CXS_CJJZSYMXB dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CXS_CJJZSYMXB();
        public TS_CXS_CJJZSYMXB()
        { }
        public bool Delete(string cjsyuuid)
        {
            // Unlike DeleteAddTran, this returns the data layer's own result rather than a fixed
            // value.
            return dal.Delete(cjsyuuid);
        }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB model)
        {
            // The model is passed down unchanged, and the data layer's boolean is returned.
            return dal.Add(model);
        }
        public Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB GetModel(string cjsyuuid)
        {
            return dal.GetModel(cjsyuuid);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables other than index 0 are ignored.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB model = dal.DataRowToModel(dt.Rows[n]);
                // Rows mapping to null are omitted. For example, 3 rows with 1 null give a list of
                // 2, and an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string cjsyuuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB> lst)
        {
            dal.DeleteAddTran(cjsyuuid, lst);
            // The data layer's outcome is not inspected; true comes back unless the call throws.
            return true;
        }
    }
}
