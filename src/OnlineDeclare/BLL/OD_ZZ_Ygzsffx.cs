/*
 * Wraps a data-access object of the same name, created with each instance and used by every
 * method. DeleteAddTran passes a key and a list of models straight to it. GetModelList asks it for
 * a DataSet by filter text and turns that set's first table into models, one row at a time,
 * through the data layer's row mapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_Ygzsffx
    /// </summary>
    public class OD_ZZ_Ygzsffx : IOD_ZZ_Ygzsffx
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_Ygzsffx dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_Ygzsffx();

        public OD_ZZ_Ygzsffx()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true whenever the data-layer call comes back; a failure reaches the caller
            // only as an exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the mapper returns as null are dropped, so the list can be shorter than
                    // the table.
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
