/*
 * Thin business wrapper for OD_XF_JJJJ_JSJGBJQD over the DAL class of the same name. It offers
 * only a pass-through DeleteAddTran and a GetModelList that maps the first returned table to
 * models inline, with no separate DataTableToList helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_JJJJ_JSJGBJQD
    /// </summary>
    public class OD_XF_JJJJ_JSJGBJQD : IOD_XF_JJJJ_JSJGBJQD
    {
        /// <summary>
        /// Shared by both methods for the life of the instance; set once by the field initializer.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_JJJJ_JSJGBJQD dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_JJJJ_JSJGBJQD();

        public OD_XF_JJJJ_JSJGBJQD()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL result is ignored; this line is reached only when no exception was thrown.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_JSJGBJQD model = dal.DataRowToModel(row);
                // Rows mapped to null are skipped, so an empty or all-null table gives an empty
                // list, never null.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
