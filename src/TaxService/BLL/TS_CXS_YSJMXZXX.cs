/*
 * Delegates TS_CXS_YSJMXZXX operations to its data-access class. Delete and GetModel use a string
 * uuid, while Delete_ysuuid removes by ysuuid. Both deletes, and Add, return the data layer's
 * boolean. GetModelList maps the first table of a filtered DataSet into models, omitting nulls.
 * DeleteAddTran passes a uuid and a list down.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CXS_YSJMXZXX
    /// </summary>
    public class TS_CXS_YSJMXZXX : ITS_CXS_YSJMXZXX
    {
        /// <summary>
        /// One data-access object per BLL instance, shared by every method.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CXS_YSJMXZXX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CXS_YSJMXZXX();
        public TS_CXS_YSJMXZXX()
        { }
        public bool Delete(string uuid)
        {
            // Takes a uuid; Delete_ysuuid below takes a ysuuid and calls a different data-layer
            // method.
            return dal.Delete(uuid);
        }
        public bool Delete_ysuuid(string ysuuid)
        {
            // Forwards the ysuuid to its own data-layer method and returns that method's result.
            return dal.Delete_ysuuid(ysuuid);
        }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX model)
        {
            // The model is passed down as is, and the data layer's flag is returned.
            return dal.Add(model);
        }
        public Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX GetModel(string uuid)
        {
            return dal.GetModel(uuid);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] contributes to the list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX model = dal.DataRowToModel(dt.Rows[n]);
                // Rows mapping to null are skipped. For example, 3 rows with 1 null give 2 models,
                // and an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string uuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX> lst)
        {
            dal.DeleteAddTran(uuid, lst);
            // Returns true for any call that completes without an exception.
            return true;
        }
    }
}
