/*
 * Maps rows from a DAL object of the same name into models and forwards delete-and-add saves to
 * it. DeleteAddTran takes an IList and passes that same list object straight to the DAL without
 * copying it. The DAL instance is created once per BLL object and is used by every method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_YBQY_Syzqybdb
    /// </summary>
    public class OD_CW_YBQY_Syzqybdb : IOD_CW_YBQY_Syzqybdb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_YBQY_Syzqybdb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_YBQY_Syzqybdb();

        public OD_CW_YBQY_Syzqybdb()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Syzqybdb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is converted; any other tables are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, IList<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Syzqybdb> lst)
        {
            // The caller's own list object is handed to the DAL, so any changes the DAL makes to
            // the list are visible to the caller.
            dal.DeleteAddTran(inBXH, lst);
            // True is returned unless an exception is thrown, since the DAL result is not checked.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Syzqybdb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Syzqybdb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Syzqybdb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Syzqybdb model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are dropped, and an empty table yields an empty list.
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
