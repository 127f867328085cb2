/*
 * Model.OD_XF_XQC_SCJYQKB records are deleted, or deleted and re-added as a list, by forwarding to
 * a DAL object of the same name. Reads go from GetModelList to the DAL's GetList, and the first
 * table that comes back is handed to DataTableToList. That method maps each row through the DAL's
 * DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_XF_XQC_SCJYQKB
    /// </summary>
    public class OD_XF_XQC_SCJYQKB : IOD_XF_XQC_SCJYQKB
    {
        /// <summary>
        /// The DAL object is built when this object is built, is readonly, and is the only state
        /// used by the methods below.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_XQC_SCJYQKB dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_XF_XQC_SCJYQKB();

        public OD_XF_XQC_SCJYQKB()
        {
        }

        public bool Delete(int BXH)
        {
            return dal.Delete(BXH);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // The filter text is passed on as given, and any tables after the first in the DataSet
            // are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // True is returned whenever dal.DeleteAddTran comes back, since the method does not
            // look at what that call produced.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_XF_XQC_SCJYQKB model = dal.DataRowToModel(dt.Rows[n]);
                    // Null results from DataRowToModel are left out, so the list can be shorter
                    // than the row count; for example, 4 rows with 1 null give 3 models.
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
