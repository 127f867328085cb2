/*
 * Forwards OD_GL_Glgxb calls to a DAL object, addressing single records by BXH and LC together. A
 * filter query returns a DataSet. DataTableToList walks its first table in order and keeps each
 * non-null model that DataRowToModel returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_Glgxb
    /// </summary>
    public class OD_GL_Glgxb : IOD_GL_Glgxb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Glgxb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_Glgxb();

        public OD_GL_Glgxb()
        {
        }

        /// <summary>
        /// Both keys are required; no BXH-only delete is offered here.
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            return dal.Delete(BXH, LC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter string reaches the DAL unchanged, and only the first table is used.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true once the DAL call returns; errors come as exceptions.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results are left out of the list.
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
