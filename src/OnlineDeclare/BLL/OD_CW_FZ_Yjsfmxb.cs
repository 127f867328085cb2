/*
 * Delegates storage work to a DAL object of the same name, held in a readonly field for the whole
 * life of this instance. GetModelList runs dal.GetList with strWhere as given and turns the first
 * table into models; DeleteAddTran gives the DAL a key together with a model list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_CW_FZ_Yjsfmxb
    /// </summary>
    public class OD_CW_FZ_Yjsfmxb : IOD_CW_FZ_Yjsfmxb
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Yjsfmxb dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_CW_FZ_Yjsfmxb();

        public OD_CW_FZ_Yjsfmxb()
        {
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yjsfmxb> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is read here, so any additional tables in the DataSet are never
            // converted.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yjsfmxb> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned regardless of what the DAL reports, provided its call does not
            // throw.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yjsfmxb> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yjsfmxb> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yjsfmxb>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Yjsfmxb model = dal.DataRowToModel(dt.Rows[n]);
                    // Null mappings are filtered out here, and a table with no rows still yields
                    // an empty list, never null.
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
