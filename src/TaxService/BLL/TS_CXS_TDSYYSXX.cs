/*
 * Passes TS_CXS_TDSYYSXX operations to its data-access class. Records can be removed either by
 * ysuuid through Delete or by syuuid through Delete_syuuid, and both return the data layer's
 * boolean. Add and GetModel forward directly. GetModelList converts the first table of a filtered
 * DataSet into models, skipping nulls. DeleteAddTran forwards a ysuuid and a list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CXS_TDSYYSXX
    /// </summary>
    public class TS_CXS_TDSYYSXX : ITS_CXS_TDSYYSXX
    {
        /// <summary>
        /// Created per BLL instance and used by all of its methods.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CXS_TDSYYSXX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CXS_TDSYYSXX();
        public TS_CXS_TDSYYSXX()
        { }
        public bool Delete(string ysuuid)
        {
            // Removes by ysuuid; Delete_syuuid below takes a syuuid instead.
            return dal.Delete(ysuuid);
        }
        public bool Delete_syuuid(string syuuid)
        {
            // Takes a syuuid rather than a ysuuid and hands it to a separate data-layer method,
            // returning its result.
            return dal.Delete_syuuid(syuuid);
        }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX model)
        {
            // The model goes down unchanged, and the data layer's boolean is returned.
            return dal.Add(model);
        }
        public Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX GetModel(string ysuuid)
        {
            return dal.GetModel(ysuuid);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first DataSet table is mapped.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX model = dal.DataRowToModel(dt.Rows[n]);
                // Null mappings are not kept. For example, 2 rows with 1 null give a one-item
                // list, and an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(string ysuuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_TDSYYSXX> lst)
        {
            dal.DeleteAddTran(ysuuid, lst);
            // True is returned once the data-access call finishes without throwing.
            return true;
        }
    }
}
