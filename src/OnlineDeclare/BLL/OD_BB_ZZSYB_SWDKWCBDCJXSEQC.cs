/*
 * Lists every ZZSYB_SWDKWCBDCJXSEQC record. GetModelListAll takes the DataSet from the same-named
 * DAL and converts its first table into models. Each row is mapped through the DAL's
 * DataRowToModel, with row order kept and null results left out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_ZZSYB_SWDKWCBDCJXSEQC
    /// </summary>
    public class OD_BB_ZZSYB_SWDKWCBDCJXSEQC : IOD_BB_ZZSYB_SWDKWCBDCJXSEQC
    {
        /// <summary>
        /// One DAL instance per BLL object, shared by both methods.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_ZZSYB_SWDKWCBDCJXSEQC dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_ZZSYB_SWDKWCBDCJXSEQC();

        public OD_BB_ZZSYB_SWDKWCBDCJXSEQC()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC> GetModelListAll()
        {
            DataSet ds = dal.GetModelListAll();
            // Expects at least one table in the DataSet; Tables[0] throws if there is none.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Zero rows return an empty list; rows that map to null are skipped, so the count can be
        /// below the row count.
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ZZSYB_SWDKWCBDCJXSEQC model = dal.DataRowToModel(dt.Rows[n]);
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
