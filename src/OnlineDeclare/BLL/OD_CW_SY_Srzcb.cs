/*
 * Wraps one DAL object of the same name, created when the field initialises. Reads turn the first
 * table from dal.GetList into models through dal.DataRowToModel, one row at a time. DeleteAddTran
 * forwards a key and a list to the DAL and reports success unless that call throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_SY_Srzcb
    /// </summary>
    public class OD_CW_SY_Srzcb : IOD_CW_SY_Srzcb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_SY_Srzcb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_SY_Srzcb();

        public OD_CW_SY_Srzcb()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Srzcb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is used; a DataSet with no tables makes this
            // line throw.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Srzcb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is fixed here; the DAL's own result does not reach the caller.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Srzcb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Srzcb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Srzcb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Srzcb model = dal.DataRowToModel(dt.Rows[n]);
                    // Nulls are dropped, so the returned list can hold fewer models than the table
                    // has rows.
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
