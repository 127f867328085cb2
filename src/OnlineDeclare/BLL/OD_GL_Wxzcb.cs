/*
 * Forwards OD_GL_Wxzcb calls to a DAL object. Deletes go by BXH alone, while single reads take BXH
 * and LC. GetModelList gets a DataSet for a filter string, and DataTableToList maps its first
 * table row by row into models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_Wxzcb
    /// </summary>
    public class OD_GL_Wxzcb : IOD_GL_Wxzcb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Wxzcb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Wxzcb();

        public OD_GL_Wxzcb()
        {
        }

        /// <summary>
        /// Takes only BXH, whereas GetModel below needs LC as well.
        /// </summary>
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Any tables after the first are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned whenever the DAL call completes without an exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapping to null are dropped, and the rest keep table order.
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
