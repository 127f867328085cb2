/*
 * A business-layer pass-through for TS_SD_FLZL_04 whose methods call a private data-access object
 * of the same name. Filtered lists come from the first table of the DataSet that GetList returns,
 * each row mapped to a model, with null results left out.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SD_FLZL_04
    /// </summary>
    public class TS_SD_FLZL_04 : ITS_SD_FLZL_04
    {
        /// <summary>
        /// Created once for each instance of this class; all calls below go through it.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SD_FLZL_04 dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SD_FLZL_04();
        public TS_SD_FLZL_04()
        { }
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }
        /// <summary>
        /// Fetches a single record, which needs both BXH and LC, whereas Delete takes BXH alone.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_SD_FLZL_04 GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SD_FLZL_04> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is converted into models.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_SD_FLZL_04> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_SD_FLZL_04> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_SD_FLZL_04>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_SD_FLZL_04 model = dal.DataRowToModel(dt.Rows[n]);
                // If a row maps to null it is skipped, so four rows with one null give three
                // models.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_FLZL_04> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Always true after a normal return; errors arrive only as exceptions.
            return true;
        }
    }
}
