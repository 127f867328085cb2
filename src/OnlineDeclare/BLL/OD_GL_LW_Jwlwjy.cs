/*
 * Relays OD_GL_LW_Jwlwjy operations to a DAL object, with single records keyed by BXH and LC.
 * GetModelList is the only method with logic of its own: it sends filter text to the DAL and hands
 * the first returned table to DataTableToList, which maps rows one by one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_LW_Jwlwjy
    /// </summary>
    public class OD_GL_LW_Jwlwjy : IOD_GL_LW_Jwlwjy
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_LW_Jwlwjy dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_LW_Jwlwjy();

        public OD_GL_LW_Jwlwjy()
        {
        }

        /// <summary>
        /// Both BXH and LC are needed to delete, matching GetModel below.
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            return dal.Delete(BXH, LC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables after the first are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true once the DAL call returns; failure appears only as an exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy model = dal.DataRowToModel(dt.Rows[n]);
                    // Nulls from DataRowToModel are dropped, and row order is kept.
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
