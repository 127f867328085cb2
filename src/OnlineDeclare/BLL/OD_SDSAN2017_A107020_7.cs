/*
 * Sends batch replacements for OD_SDSAN2017_A107020_7 to a private data-access instance and turns
 * query output into model lists. GetModelList converts each row of the first result table with the
 * same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SDSAN2017_A107020_7
    /// </summary>
    public class OD_SDSAN2017_A107020_7 : IOD_SDSAN2017_A107020_7
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SDSAN2017_A107020_7 dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SDSAN2017_A107020_7();

        public OD_SDSAN2017_A107020_7()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_7> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true on any normal return from the data layer, since that call's outcome is
            // not examined.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_7> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_7> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_7>();
            // The first table is read without a check, so a result with no tables fails here.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_7 model = dal.DataRowToModel(row);
                // A row mapping to null is left out, so 4 rows with one null yield 3 models; no
                // rows yield an empty list.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
