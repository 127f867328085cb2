/*
 * Passes each OD_GL_G102000 operation straight to the DAL class of the same name, adding only the
 * mapping of result rows into typed lists. Delete takes BXH. GetModel is overloaded for BXH alone
 * and for BXH with LC. GetModelList sends the filter text to the DAL and converts its first table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_G102000
    /// </summary>
    public class OD_GL_G102000 : IOD_GL_G102000
    {
        /// <summary>
        /// Initialised per instance by the field initializer; the constructor does nothing further.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_G102000 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_G102000();

        public OD_GL_G102000()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G102000 GetModel(int BXH)
        {
            return dal.GetModel(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G102000> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The DataSet must have a table at index 0, since only that one is converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G102000> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Reports true for every call that returns normally, so errors appear only as
            // exceptions.
            return true;
        }

        /// <summary>
        /// This GetModel overload keys by BXH and LC and forwards the DAL's result directly.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G102000 GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G102000> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G102000> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G102000>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G102000 model = dal.DataRowToModel(dt.Rows[n]);
                    // A null mapping leaves its row out. Three rows with a null first one give two
                    // models in order. An empty table gives an empty list, never null.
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
