/*
 * Forwards each OD_GL_DWTZ_Xxb operation to the DAL class of the same name, adding only
 * row-to-list conversion. Delete is keyed by BXH alone, and GetModel is keyed by BXH together with
 * the string NSRSBH. GetModelList runs the DAL query for the caller's filter and converts the
 * first table through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_DWTZ_Xxb
    /// </summary>
    public class OD_GL_DWTZ_Xxb : IOD_GL_DWTZ_Xxb
    {
        /// <summary>
        /// Each instance creates its own DAL object through this initializer; the constructor does
        /// no further setup.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_DWTZ_Xxb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_DWTZ_Xxb();

        public OD_GL_DWTZ_Xxb()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb GetModel(int BXH, string NSRSBH)
        {
            return dal.GetModel(BXH, NSRSBH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Assumes the returned DataSet has a table at index 0; with none, the indexer throws.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Always yields true once the DAL call returns; errors surface only as exceptions from
            // that call.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb model = dal.DataRowToModel(dt.Rows[n]);
                    // Only non-null models are added. Two rows with the second mapped to null give
                    // a one-item list. No rows gives an empty list rather than null.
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
