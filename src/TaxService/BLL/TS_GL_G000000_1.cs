/*
 * Forwards calls to a private data-access object. Delete takes only a BXH, while GetModel needs
 * both BXH and LC. GetModelList builds typed models from the first table of a DataSet, and
 * DeleteAddTran sends a BXH with a model list in one call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_GL_G000000_1
    /// </summary>
    public class TS_GL_G000000_1 : ITS_GL_G000000_1
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_GL_G000000_1 dal = new Pelbevio.eTax.TaxService.DataAccess.TS_GL_G000000_1();
        public TS_GL_G000000_1()
        { }
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }
        public Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1 GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read, so a DataSet with no tables makes this indexer throw.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1 model = dal.DataRowToModel(dt.Rows[n]);
                // Rows mapped to null are skipped, so the result may be shorter than the row
                // count; an empty table gives an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1> lst)
        {
            // Returns true once the data-access call returns; errors show only as exceptions.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }
    }
}
