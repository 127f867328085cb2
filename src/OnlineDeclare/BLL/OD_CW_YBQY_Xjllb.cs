/*
 * Provides a delete by BXH, typed reads, and a delete-and-add save, all carried out by a DAL
 * object of the same name. Delete passes the DAL's own result back. DeleteAddTran gives the DAL
 * the caller's IList as it is, and reads turn the first table from dal.GetList into models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_YBQY_Xjllb
    /// </summary>
    public class OD_CW_YBQY_Xjllb : IOD_CW_YBQY_Xjllb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_YBQY_Xjllb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_YBQY_Xjllb();

        public OD_CW_YBQY_Xjllb()
        {
        }

        public bool Delete(int BXH)
        {
            // Returns the DAL's boolean directly, so false is reported here, unlike in
            // DeleteAddTran.
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Xjllb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables[0] must exist in the DataSet; any later tables are not read.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, IList<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Xjllb> lst)
        {
            // The same IList object goes to the DAL without a copy, and true follows whenever no
            // exception is thrown.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Xjllb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Xjllb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Xjllb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_YBQY_Xjllb model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that map to null are left out, so five rows with one null give four
                    // models, in row order.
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
