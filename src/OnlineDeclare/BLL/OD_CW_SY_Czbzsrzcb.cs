/*
 * Provides model-list reads and a combined delete-and-add write over a DAL object of the same
 * name. GetModelList sends strWhere to dal.GetList unchanged and converts the first returned
 * table. DataTableToList asks the DAL to map each row and keeps only the non-null results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_SY_Czbzsrzcb
    /// </summary>
    public class OD_CW_SY_Czbzsrzcb : IOD_CW_SY_Czbzsrzcb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_SY_Czbzsrzcb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_SY_Czbzsrzcb();

        public OD_CW_SY_Czbzsrzcb()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Czbzsrzcb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables[0] must be present; any tables after it are not read.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Czbzsrzcb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL call's outcome is not inspected, so this returns true unless an exception
            // propagates.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Czbzsrzcb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Czbzsrzcb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Czbzsrzcb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_SY_Czbzsrzcb model = dal.DataRowToModel(dt.Rows[n]);
                    // For example, two rows where the second maps to null give a one-item list; an
                    // empty table gives an empty list.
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
