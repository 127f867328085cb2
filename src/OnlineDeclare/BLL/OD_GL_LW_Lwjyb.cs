/*
 * Business layer for OD_GL_LW_Lwjyb, where deletes and reads are keyed by BXH alone. Each call
 * goes straight to a private DAL object. Query results return as a DataSet, and DataTableToList
 * turns its first table into a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_LW_Lwjyb
    /// </summary>
    public class OD_GL_LW_Lwjyb : IOD_GL_LW_Lwjyb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_LW_Lwjyb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_LW_Lwjyb();

        public OD_GL_LW_Lwjyb()
        {
        }

        /// <summary>
        /// Single-key delete; no LC is taken anywhere in this class.
        /// </summary>
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb GetModel(int BXH)
        {
            return dal.GetModel(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter goes to the DAL as given; only the first table is converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True comes back whenever the DAL call finishes without throwing.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that map to null are left out, e.g. 2 rows with 1 null give 1 model.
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
