/*
 * Wraps the DAL class of the same name for OD_XF_JJJJ_BJZBSBB records. GetModelList builds its
 * model list inline from the first table of the DAL's DataSet. DeleteAddTran forwards a key and
 * list unchanged. Unlike most classes here, it has no Delete or DataTableToList member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_JJJJ_BJZBSBB
    /// </summary>
    public class OD_XF_JJJJ_BJZBSBB : IOD_XF_JJJJ_BJZBSBB
    {
        /// <summary>
        /// Readonly and created per instance, so both methods always use the same DAL object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_JJJJ_BJZBSBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_JJJJ_BJZBSBB();

        public OD_XF_JJJJ_BJZBSBB()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Reports true once the DAL call returns; errors reach the caller only as exceptions.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB model = dal.DataRowToModel(row);
                // A null from DataRowToModel skips that row; an empty table yields an empty list
                // rather than null.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
