/*
 * Business layer for OD_HG_JHXZ that adds, updates and reads records through one DAL object,
 * addressing them by a long ID instead of BXH. List queries come back as a DataSet, and
 * DataTableToList maps its first table into models row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_HG_JHXZ
    /// </summary>
    public class OD_HG_JHXZ : IOD_HG_JHXZ
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_HG_JHXZ dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_HG_JHXZ();

        public OD_HG_JHXZ()
        {
        }

        public long Add(Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ model)
        {
            // The DAL's long result is returned unchanged.
            return dal.Add(model);
        }

        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ model)
        {
            // The DAL's bool is returned as is.
            return dal.Update(model);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is converted; the filter text reaches the DAL unchanged.
            return DataTableToList(ds.Tables[0]);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ GetModel(long ID)
        {
            // Keyed by a long ID, unlike the int keys used by the other wrappers here.
            return dal.GetModel(ID);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_HG_JHXZ model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are dropped; an empty table gives an empty list.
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
