/*
 * Maps query results from a DAL object of the same name into model lists and forwards combined
 * delete-and-add saves to it. The DAL instance is made once per BLL object and shared by both the
 * read path and the write path. Conversion depends on dal.DataRowToModel for each individual row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_FZ_Yfzgxcmxb
    /// </summary>
    public class OD_CW_FZ_Yfzgxcmxb : IOD_CW_FZ_Yfzgxcmxb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Yfzgxcmxb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Yfzgxcmxb();

        public OD_CW_FZ_Yfzgxcmxb()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yfzgxcmxb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the DataSet's first table is converted to models; any other tables are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yfzgxcmxb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The outcome of the DAL call is not passed back; true follows whenever no exception
            // is thrown.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yfzgxcmxb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yfzgxcmxb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yfzgxcmxb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yfzgxcmxb model = dal.DataRowToModel(dt.Rows[n]);
                    // A row that maps to null is skipped: four rows with one null give three
                    // models, in table order.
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
