/*
 * Passes delete, lookup and batch-save calls to the DAL class of the same name and turns its
 * DataSet query results into typed models. Single-record lookup here takes BXH alone rather than
 * BXH and LC.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_Bgb
    /// </summary>
    public class OD_GL_Bgb : IOD_GL_Bgb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Bgb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Bgb();

        public OD_GL_Bgb()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb GetModel(int BXH)
        {
            // Only BXH is forwarded, and what comes back when nothing matches is up to the DAL.
            return dal.GetModel(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The first table is the only one converted, and with no tables this index throws.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // true is returned whenever the DAL call returns normally.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are skipped, so the list can be shorter than the row count.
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
