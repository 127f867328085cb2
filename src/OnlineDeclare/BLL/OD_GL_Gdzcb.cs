/*
 * Business layer for OD_GL_Gdzcb that delegates every call to one DAL instance. Rows read through
 * GetModelList return as a DataSet. DataTableToList turns its first table into models in row
 * order, using the DAL's DataRowToModel for each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_Gdzcb
    /// </summary>
    public class OD_GL_Gdzcb : IOD_GL_Gdzcb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Gdzcb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Gdzcb();

        public OD_GL_Gdzcb()
        {
        }

        /// <summary>
        /// Delete takes only BXH, whereas reading one model below needs BXH and LC.
        /// </summary>
        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gdzcb GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gdzcb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gdzcb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True comes back whenever the DAL call finishes without throwing.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gdzcb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gdzcb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gdzcb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gdzcb model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that map to null are dropped; an empty table yields an empty list, not
                    // null.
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
