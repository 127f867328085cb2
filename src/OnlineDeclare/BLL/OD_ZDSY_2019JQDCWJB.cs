/*
 * Model.OD_ZDSY_2019JQDCWJB records are read and replaced through a same-named DAL object, and no
 * Delete method is offered. GetModelList fetches a DataSet by filter and hands its first table to
 * DataTableToList. That method turns each row into a model with the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_2019JQDCWJB
    /// </summary>
    public class OD_ZDSY_2019JQDCWJB : IOD_ZDSY_2019JQDCWJB
    {
        /// <summary>
        /// A single readonly DAL instance is made per object and shared by all of the methods
        /// below.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019JQDCWJB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019JQDCWJB();

        public OD_ZDSY_2019JQDCWJB()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter string is passed on without change, and only Tables[0] is turned into
            // models.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // What the DAL call produces is not inspected, so this method returns true whenever
            // that call returns.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019JQDCWJB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are omitted while table order is kept, so 3 rows with 1 null
                    // yield 2 models; zero rows yield an empty list.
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
