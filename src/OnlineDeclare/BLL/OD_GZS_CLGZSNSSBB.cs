/*
 * Passes OD_GZS_CLGZSNSSBB reads, deletes and batch writes to a DAL object of the same name. It
 * also offers one-key and two-key ways to fetch a single record. GetModelList sends filter text to
 * the DAL, then DataTableToList builds a model for each row of the first table and skips nulls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_GZS_CLGZSNSSBB
    /// </summary>
    public class OD_GZS_CLGZSNSSBB : IOD_GZS_CLGZSNSSBB
    {
        /// <summary>
        /// Made with each BLL instance and shared by all of its methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_GZS_CLGZSNSSBB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_GZS_CLGZSNSSBB();

        public OD_GZS_CLGZSNSSBB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB GetModel(int BXH)
        {
            // Looks up by BXH alone; the overload below adds LC.
            return dal.GetModel(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true once the DAL call returns; failure surfaces only as an exception.
            return true;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB GetModel(int BXH, int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_GZS_CLGZSNSSBB model = dal.DataRowToModel(dt.Rows[n]);
                    // A null model is skipped, e.g. 3 rows with 1 null give 2 models.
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
