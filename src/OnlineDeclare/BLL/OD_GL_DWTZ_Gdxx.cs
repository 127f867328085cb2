/*
 * Forwards delete, lookup and batch-save calls to the DAL class of the same name and converts its
 * query results into typed models. Here both Delete and GetModel take BXH together with LC. Lists
 * are built by DataTableToList from the first table of the DAL's DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GL_DWTZ_Gdxx
    /// </summary>
    public class OD_GL_DWTZ_Gdxx : IOD_GL_DWTZ_Gdxx
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_DWTZ_Gdxx dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GL_DWTZ_Gdxx();

        public OD_GL_DWTZ_Gdxx()
        {
        }

        public bool Delete(int BXH, int LC)
        {
            // Both keys go to the DAL delete, whose boolean is returned unchanged.
            return dal.Delete(BXH, LC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL outcome is not read, so true means only that no exception occurred.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are skipped, so four rows with one null yield three
                    // models.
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
