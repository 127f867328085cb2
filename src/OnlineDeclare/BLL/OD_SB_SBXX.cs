/*
 * Routes OD_SB_SBXX operations to a single DAL object. Add returns a long from the DAL, Delete
 * takes a long BXH, records can be fetched by NSRSBH, SZLB and SSSQ or by GetModelQJLSH, and list
 * queries become models through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SB_SBXX
    /// </summary>
    public class OD_SB_SBXX : IOD_SB_SBXX
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_SBXX dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_SBXX();

        public OD_SB_SBXX()
        {
        }

        public long Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX obj)
        {
            // The long returned by the DAL is passed back unchanged.
            return dal.Add(obj);
        }

        public bool Delete(long BXH)
        {
            return dal.Delete(BXH);
        }

        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX sbxx)
        {
            return dal.Update(sbxx);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX GetModel(string NSRSBH, string SZLB, string SSSQ)
        {
            return dal.GetModel(NSRSBH, SZLB, SSSQ);
        }

        /// <summary>
        /// Takes BXH as a string, unlike Delete's long, and passes it to the DAL's GetModelQJLSH
        /// unchanged.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX GetModelQJLSH(string BXH)
        {
            return dal.GetModelQJLSH(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Returns the DAL's DataSet as-is, without model conversion, built from Nsrsbh, the
        /// OD_BB_BXX list and SSSQ.
        /// </summary>
        public DataSet GetDataSetByBxxLst(string Nsrsbh, List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX> bmclst, string SSSQ)
        {
            return dal.GetDataSetByBxxLst(Nsrsbh, bmclst, SSSQ);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are skipped, so the list length can be below the row count.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
    }
}
