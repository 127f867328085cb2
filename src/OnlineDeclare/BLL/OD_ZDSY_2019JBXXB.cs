/*
 * DeleteAddTran and GetModelList for Model.OD_ZDSY_2019JBXXB records forward to a same-named DAL
 * object; there is no Delete here. Queries read the first table of the DAL's DataSet and turn its
 * rows into models through DataTableToList, which calls the DAL's DataRowToModel on each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_2019JBXXB
    /// </summary>
    public class OD_ZDSY_2019JBXXB : IOD_ZDSY_2019JBXXB
    {
        /// <summary>
        /// Each object builds one DAL instance at construction, and every method uses that
        /// instance.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019JBXXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019JBXXB();

        public OD_ZDSY_2019JBXXB()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JBXXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The DAL call's result is discarded, so the caller receives true whenever the call
            // comes back.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JBXXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere reaches GetList unchanged, and only the first table is converted.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JBXXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JBXXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JBXXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JBXXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the DAL returns as null are skipped, so 2 rows with 1 null give one
                    // model; an empty table gives an empty list.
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
