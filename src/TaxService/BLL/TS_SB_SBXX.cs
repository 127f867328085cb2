/*
 * Business layer over DeclarationInfo records backed by the TS_SB_SBXX data-access object. Add
 * returns a long from the data-access layer, and Delete takes a long BXH. Three lookups fetch one
 * record: by DJXH, SZLB and SSSQ, by those three plus XMDM, or by a BXH string. Filtered lists are
 * converted row by row, and GetDataSetByBxxLst returns the raw DataSet without conversion.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.BLL
{
    /// <summary>
    /// TS_SB_SBXX
    /// </summary>
    public class TS_SB_SBXX : ITS_SB_SBXX
    {
        private readonly Pelbevio.eTax.TaxService.DataAccess.TS_SB_SBXX dal = new Pelbevio.eTax.TaxService.DataAccess.TS_SB_SBXX();
        public TS_SB_SBXX()
        { }
        /// <summary>
        /// The long from dal.Add is returned unchanged; this class does not interpret it.
        /// </summary>
        public long Add(DeclarationInfo obj)
        {
            return dal.Add(obj);
        }
        public bool Delete(long BXH)
        {
            return dal.Delete(BXH);
        }
        public bool Update(DeclarationInfo sbxx)
        {
            return dal.Update(sbxx);
        }
        public DeclarationInfo GetModel(string DJXH, string SZLB, string SSSQ)
        {
            return dal.GetModel(DJXH, SZLB, SSSQ);
        }
        /// <summary>
        /// Overload adding XMDM to the three-part key; which overload runs depends only on the
        /// argument count.
        /// </summary>
        public DeclarationInfo GetModel(string DJXH, string SZLB, string SSSQ, string XMDM)
        {
            return dal.GetModel(DJXH, SZLB, SSSQ, XMDM);
        }
        public DeclarationInfo GetModelQJLSH(string BXH)
        {
            return dal.GetModelQJLSH(BXH);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DeclarationInfo> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.DeclarationInfo> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.DeclarationInfo> modelList = new List<Pelbevio.eTax.TaxService.Model.DeclarationInfo>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.DeclarationInfo model = dal.DataRowToModel(dt.Rows[n]);
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// Returns the data-access DataSet as is, so callers read its tables themselves rather than
        /// receiving models.
        /// </summary>
        public DataSet GetDataSetByBxxLst(string Nsrsbh, List<Pelbevio.eTax.TaxService.Model.TS_BB_BXX> bmclst, string SSSQ)
        {
            return dal.GetDataSetByBxxLst(Nsrsbh, bmclst, SSSQ);
        }
    }
}
