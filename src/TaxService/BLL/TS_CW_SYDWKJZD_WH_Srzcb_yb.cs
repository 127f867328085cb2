/*
 * Implements ITS_CW_SYDWKJZD_WH_Srzcb_yb by forwarding to the same-named DataAccess class. The
 * first table of the returned DataSet is turned into model objects, and DeleteAddTran is passed
 * through as is.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_CW_SYDWKJZD_WH_Srzcb_yb
    /// </summary>
    public class TS_CW_SYDWKJZD_WH_Srzcb_yb : ITS_CW_SYDWKJZD_WH_Srzcb_yb
    {
        /// <summary>
        /// One instance per object, reused by query, mapping and DeleteAddTran.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_CW_SYDWKJZD_WH_Srzcb_yb dal = new Pelbevio.eTax.TaxService.DataAccess.TS_CW_SYDWKJZD_WH_Srzcb_yb();
        public TS_CW_SYDWKJZD_WH_Srzcb_yb()
        { }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Srzcb_yb> GetModelList(string strWhere)
        {
            // strWhere goes to the data layer unchanged; only the first table is read, which
            // throws if the DataSet holds none.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Srzcb_yb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Srzcb_yb> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Srzcb_yb>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Srzcb_yb model = dal.DataRowToModel(dt.Rows[n]);
                // Null mappings are dropped and order is kept, so 5 rows with two nulls give 3
                // models, and no rows give an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_WH_Srzcb_yb> lst)
        {
            // Returns true on any normal return of this call; only an exception from it prevents
            // that.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
