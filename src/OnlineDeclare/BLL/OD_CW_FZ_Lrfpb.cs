/*
 * Gives typed list access to rows held through a DAL object of the same name, plus a combined
 * delete-and-add call. GetModelList hands strWhere to dal.GetList and converts the first table;
 * DataTableToList does the conversion by calling dal.DataRowToModel once per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_FZ_Lrfpb
    /// </summary>
    public class OD_CW_FZ_Lrfpb : IOD_CW_FZ_Lrfpb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Lrfpb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Lrfpb();

        public OD_CW_FZ_Lrfpb()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Lrfpb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables[0] is the only table used; a DataSet with no tables makes this line throw.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Lrfpb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // No DAL return value is checked, so a result of true says only that the call did not
            // throw.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Lrfpb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Lrfpb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Lrfpb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Lrfpb model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are dropped, and a table with zero rows gives an empty
                    // list.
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
