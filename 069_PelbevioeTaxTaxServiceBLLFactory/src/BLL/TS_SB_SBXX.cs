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
        public long Add(Pelbevio.eTax.TaxService.Model.TS_SB_SBXX obj)
        {
            return dal.Add(obj);
        }
        public bool Delete(long BXH)
        {
            return dal.Delete(BXH);
        }
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_SB_SBXX sbxx)
        {
            return dal.Update(sbxx);
        }
        public Pelbevio.eTax.TaxService.Model.TS_SB_SBXX GetModel(string DJXH, string SZLB, string SSSQ)
        {
            return dal.GetModel(DJXH, SZLB, SSSQ);
        }
        public Pelbevio.eTax.TaxService.Model.TS_SB_SBXX GetModel(string DJXH, string SZLB, string SSSQ, string XMDM)
        {
            return dal.GetModel(DJXH, SZLB, SSSQ, XMDM);
        }
        public Pelbevio.eTax.TaxService.Model.TS_SB_SBXX GetModelQJLSH(string BXH)
        {
            return dal.GetModelQJLSH(BXH);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Pelbevio.eTax.TaxService.Model.TS_SB_SBXX> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.TaxService.Model.TS_SB_SBXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.TaxService.Model.TS_SB_SBXX> modelList = new List<Pelbevio.eTax.TaxService.Model.TS_SB_SBXX>();
            int rowsCount = dt.Rows.Count;
            for (int n = 0; n < rowsCount; n++)
            {
                Pelbevio.eTax.TaxService.Model.TS_SB_SBXX model = dal.DataRowToModel(dt.Rows[n]);
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public DataSet GetDataSetByBxxLst(string Nsrsbh, List<Pelbevio.eTax.TaxService.Model.TS_BB_BXX> bmclst, string SSSQ)
        {
            return dal.GetDataSetByBxxLst(Nsrsbh, bmclst, SSSQ);
        }
    }
}
