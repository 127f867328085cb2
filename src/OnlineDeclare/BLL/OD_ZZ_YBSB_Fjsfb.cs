/*
 * Business-layer class that passes each call through to the DAL class of the same name. GetModel
 * fetches one model by the BXH and LC pair, GetModelList gets a filtered list through
 * DataTableToList, and DeleteAddTran hands a key and list of models to the DAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZZ_YBSB_Fjsfb
    /// </summary>
    public class OD_ZZ_YBSB_Fjsfb : IOD_ZZ_YBSB_Fjsfb
    {
        /// <summary>
        /// One DAL object per instance, shared by every method here and never replaced.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_YBSB_Fjsfb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZZ_YBSB_Fjsfb();

        public OD_ZZ_YBSB_Fjsfb()
        {
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Fjsfb GetModel(int BXH, int LC)
        {
            // The DAL's result for this BXH and LC pair is returned as is, without any check.
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Fjsfb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is mapped; a DataSet without tables makes this
            // throw.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Fjsfb> lst)
        {
            // Reports true once the DAL call returns without throwing; the DAL's own outcome is
            // not read.
            dal.DeleteAddTran(inBXH, lst);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Fjsfb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Fjsfb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Fjsfb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Fjsfb model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are skipped, so two rows with one null give a single
                    // model.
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
