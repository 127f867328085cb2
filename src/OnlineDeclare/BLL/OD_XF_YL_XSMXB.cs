/*
 * Work on Model.OD_XF_YL_XSMXB records is delegated to a same-named DAL object. Delete and
 * DeleteAddTran forward to it directly. GetModelList gets a DataSet by filter and converts its
 * first table through DataTableToList, which builds models one row at a time with the DAL's
 * DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_YL_XSMXB
    /// </summary>
    public class OD_XF_YL_XSMXB : IOD_XF_YL_XSMXB
    {
        /// <summary>
        /// The DAL object is created with this instance, cannot be replaced, and serves every
        /// method here.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_YL_XSMXB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_YL_XSMXB();

        public OD_XF_YL_XSMXB()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The method does not inspect what the DAL call produced; true is returned whenever
            // that call comes back.
            return true;
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter reaches GetList unaltered, and only the first DataTable of the DataSet is
            // mapped.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapping to null are dropped while the others keep their order; for
                    // example, 4 rows with 1 null give 3 models. Zero rows give an empty list.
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
