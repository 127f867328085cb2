/*
 * Forwards each OD_GL_Dwzfkxqkb operation to a DAL object of the same name, and its only own logic
 * is building typed lists from query results. Delete and GetModel both take the pair BXH and LC.
 * GetModelList runs the DAL query with the caller's filter text and hands the first table to
 * DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_Dwzfkxqkb
    /// </summary>
    public class OD_GL_Dwzfkxqkb : IOD_GL_Dwzfkxqkb
    {
        /// <summary>
        /// The field initializer runs for every new instance, so each one holds a separate DAL
        /// object.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Dwzfkxqkb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Dwzfkxqkb();

        public OD_GL_Dwzfkxqkb()
        {
        }

        public bool Delete(int BXH, int LC)
        {
            return dal.Delete(BXH, LC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // GetList must supply at least one table, because only Tables[0] is converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The result is fixed at true whenever DeleteAddTran on the DAL returns without
            // throwing.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb model = dal.DataRowToModel(dt.Rows[n]);
                    // Skips rows the DAL maps to null. Three rows with a null middle one yield two
                    // models in row order. An empty table yields an empty list.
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
