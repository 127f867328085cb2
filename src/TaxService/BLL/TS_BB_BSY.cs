/*
 * Passes create, delete, update and lookup calls for TS_BB_BSY records straight to a data-access
 * object of the same name. It also builds typed lists from the DataSet that object returns. Each
 * instance creates its own data-access object and keeps no other state, so the methods can be
 * called in any order. The only logic of its own is in list building, which drops any row the data
 * layer maps to null.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_BB_BSY
    /// </summary>
    public class TS_BB_BSY : ITS_BB_BSY
    {
        /// <summary>
        /// Created along with the instance and never replaced, so every method on one instance
        /// shares the same data-access object.
        /// </summary>
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_BB_BSY dal = new Pelbevio.eTax.TaxService.DataAccess.TS_BB_BSY();
        public TS_BB_BSY()
        { }
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_BB_BSY model)
        {
            return dal.Add(model);
        }
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_BB_BSY model)
        {
            return dal.Update(model);
        }
        public Pelbevio.eTax.TaxService.Model.TS_BB_BSY GetModel(string DJXH, int BDH, string SSSQ)
        {
            return dal.GetModel(DJXH, BDH, SSSQ);
        }
        public Pelbevio.eTax.TaxService.Model.TS_BB_BSY GetModel(string DJXH, int BDH, string SSSQ, string XMDM)
        {
            return dal.GetModel(DJXH, BDH, SSSQ, XMDM);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_BB_BSY> GetModelList(string p)
        {
            // The string goes to GetList unchanged, and only the first table of the returned
            // DataSet is read.
            DataSet ds = dal.GetList(p);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_BB_BSY> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_BB_BSY> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_BB_BSY>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_BB_BSY model = dal.DataRowToModel(dt.Rows[n]);
                // Rows that map to null are skipped, so three rows with one null result give a
                // two-item list. An empty table gives an empty list, not null.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
