/*
 * Passes each OD_GL_DWTZ_Sfxx operation straight to a DAL object of the same name and converts
 * query results into typed lists. Delete takes only BXH, while GetModel takes BXH and LC.
 * GetModelList sends the caller's filter text to the DAL and maps the first result table through
 * DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_DWTZ_Sfxx
    /// </summary>
    public class OD_GL_DWTZ_Sfxx : IOD_GL_DWTZ_Sfxx
    {
        /// <summary>
        /// Initialised per instance by the field initializer; instances do not share this DAL
        /// object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_DWTZ_Sfxx dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_DWTZ_Sfxx();

        public OD_GL_DWTZ_Sfxx()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read, so GetList must return a DataSet with at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True comes back for any call that returns normally; a failing DAL call can only be
            // seen as a thrown exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx model = dal.DataRowToModel(dt.Rows[n]);
                    // A null mapping drops that row. For example, four rows with one null give
                    // three models, kept in row order. Zero rows skip the loop and return an empty
                    // list.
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
