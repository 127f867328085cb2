/*
 * Wraps the OD_GL_GX_Gxdxxx DAL, where single records are addressed by the pair BXH and LC.
 * Deletes and reads pass straight through. GetModelList hands a filter string to the DAL and
 * converts the first table it gets back into models via DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_GX_Gxdxxx
    /// </summary>
    public class OD_GL_GX_Gxdxxx : IOD_GL_GX_Gxdxxx
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_GX_Gxdxxx dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_GX_Gxdxxx();

        public OD_GL_GX_Gxdxxx()
        {
        }

        /// <summary>
        /// Deletion here needs both BXH and LC, matching the two-key GetModel below.
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            return dal.Delete(BXH, LC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the result is read.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned once the DAL call returns; errors arrive as exceptions.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx model = dal.DataRowToModel(dt.Rows[n]);
                    // A row the DAL maps to null is left out; the others keep their table order.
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
