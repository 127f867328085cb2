/*
 * Acts as a thin layer over a DAL object of the same name, which it creates once per instance.
 * Reads flow from dal.GetList into DataTableToList, which relies on dal.DataRowToModel to map each
 * row. Writes go straight to dal.DeleteAddTran with the caller's key and list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_FZ_Gdzcpl
    /// </summary>
    public class OD_CW_FZ_Gdzcpl : IOD_CW_FZ_Gdzcpl
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Gdzcpl dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Gdzcpl();

        public OD_CW_FZ_Gdzcpl()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Any tables after the first one in the DataSet are not looked at.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned unconditionally once the DAL call completes, so errors only show up
            // as exceptions.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl model = dal.DataRowToModel(dt.Rows[n]);
                    // Skipping nulls keeps the result free of empty entries, and row order is kept
                    // for the models that remain.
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
