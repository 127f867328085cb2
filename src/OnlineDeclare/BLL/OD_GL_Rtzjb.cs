/*
 * Delegates OD_GL_Rtzjb operations to one DAL instance, addressing single records by BXH and LC.
 * GetModelList sends a filter to the DAL. DataTableToList then converts the first returned table,
 * keeping only the non-null models that DataRowToModel produces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_Rtzjb
    /// </summary>
    public class OD_GL_Rtzjb : IOD_GL_Rtzjb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Rtzjb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Rtzjb();

        public OD_GL_Rtzjb()
        {
        }

        /// <summary>
        /// Both keys are required; there is no BXH-only delete here.
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            return dal.Delete(BXH, LC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true once the DAL returns; errors reach the caller as exceptions.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are skipped; an empty table gives an empty list, not null.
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
