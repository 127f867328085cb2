/*
 * Forwards delete and lookup calls for OD_JMQYQSSDS_FZQCSYMXB records to a single DAL object. It
 * builds model lists by fetching a DataSet for a filter and mapping the first table's rows through
 * the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_JMQYQSSDS_FZQCSYMXB
    /// </summary>
    public class OD_JMQYQSSDS_FZQCSYMXB : IOD_JMQYQSSDS_FZQCSYMXB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_JMQYQSSDS_FZQCSYMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_JMQYQSSDS_FZQCSYMXB();

        public OD_JMQYQSSDS_FZQCSYMXB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read, so the DataSet must hold at least one table; strWhere
            // reaches the DAL unchanged.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true whenever the DAL call finishes without throwing; nothing from it is
            // checked.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are dropped: three rows with the middle one mapping to null
                    // give a two-item list in row order.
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
