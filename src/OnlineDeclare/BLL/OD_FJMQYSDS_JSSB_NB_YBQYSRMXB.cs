/*
 * Passes deletes, lookups and batch saves through to the DAL class of the same name and converts
 * its DataSet query output into a list of typed models. GetModelList reads the first table and
 * hands it to DataTableToList, which leans on the DAL's row mapper and keeps row order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_FJMQYSDS_JSSB_NB_YBQYSRMXB
    /// </summary>
    public class OD_FJMQYSDS_JSSB_NB_YBQYSRMXB : IOD_FJMQYSDS_JSSB_NB_YBQYSRMXB
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB();

        public OD_FJMQYSDS_JSSB_NB_YBQYSRMXB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is used, and if the DataSet holds none the indexer throws.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True here only means the DAL call returned without throwing.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_YBQYSRMXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Skipping nulls keeps the list free of empty entries, so its length can fall
                    // short of the row count.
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
