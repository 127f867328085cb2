/*
 * Looks up HBDM records through a same-named DAL object, either by an HBMC value or by an HBSZ_DM
 * code, or lists them all. The two single-record lookups return the DAL's result unchanged. The
 * full list is built here from the DAL's DataSet, mapping each row with DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_HBDM
    /// </summary>
    public class OD_BB_DM_HBDM : IOD_BB_DM_HBDM
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HBDM dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_HBDM();

        public OD_BB_DM_HBDM()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM GetModelMC(string HBMC)
        {
            return dal.GetModelMC(HBMC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM GetModelDM(string HBSZ_DM)
        {
            return dal.GetModelDM(HBSZ_DM);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM> GetModelListAll()
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HBDM>();
            // Enumerates Tables[0] directly, so a DataSet without tables throws here.
            foreach (DataRow row in dal.GetModelListAll().Tables[0].Rows)
            {
                // Adds whatever DataRowToModel returns, including null, so the list length always
                // equals the row count.
                modelList.Add(dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
