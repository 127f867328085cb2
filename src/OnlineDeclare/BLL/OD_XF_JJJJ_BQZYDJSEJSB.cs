/*
 * Delegates all reading and writing of OD_XF_JJJJ_BQZYDJSEJSB data to a matching DAL class. The
 * DAL returns rows in a DataSet, and DataTableToList turns its first table into a model list.
 * Delete returns the DAL's result, while DeleteAddTran reports success by returning without an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_JJJJ_BQZYDJSEJSB
    /// </summary>
    public class OD_XF_JJJJ_BQZYDJSEJSB : IOD_XF_JJJJ_BQZYDJSEJSB
    {
        /// <summary>
        /// Each BLL instance owns a fresh DAL object, fixed by readonly after construction.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_JJJJ_BQZYDJSEJSB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_JJJJ_BQZYDJSEJSB();

        public OD_XF_JJJJ_BQZYDJSEJSB()
        {
        }

        public bool Delete(int BXH)
        {
            // The DAL's boolean is returned unchanged, so false can come back from here.
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables beyond index 0 in the returned DataSet are never looked at.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Success is assumed once the DAL returns; any failure shows up only as a thrown
            // exception.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB>();
            int rowsCount = dt.Rows.Count;
            // With zero rows, the method skips the loop and returns the freshly created empty
            // list.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BQZYDJSEJSB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models from the DAL are left out, so the list length can be less than
                    // rowsCount.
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
