/*
 * Passes OD_GL_GX_Gxjyb operations to a DAL object, with records addressed by BXH alone. Its one
 * step of its own is in GetModelList, which sends the filter text to the DAL and lets
 * DataTableToList map the first returned table row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_GX_Gxjyb
    /// </summary>
    public class OD_GL_GX_Gxjyb : IOD_GL_GX_Gxjyb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_GX_Gxjyb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_GX_Gxjyb();

        public OD_GL_GX_Gxjyb()
        {
        }

        /// <summary>
        /// Delete and GetModel both take only BXH, unlike the BXH-and-LC variants elsewhere in this
        /// layer.
        /// </summary>
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb GetModel(int BXH)
        {
            return dal.GetModel(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables beyond the first are not looked at.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true once the DAL returns; failure surfaces only as an exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are skipped, e.g. 4 rows with 1 null give a list of 3.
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
