/*
 * Model.OD_ZDSY_2019ZYCPYSSXXB_BY records are replaced and queried through a same-named DAL
 * object, and this class offers no Delete. GetModelList gets a DataSet by filter, keeps only its
 * first table and turns rows into models with DataTableToList. DataTableToList delegates each row
 * to the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_ZDSY_2019ZYCPYSSXXB_BY
    /// </summary>
    public class OD_ZDSY_2019ZYCPYSSXXB_BY : IOD_ZDSY_2019ZYCPYSSXXB_BY
    {
        /// <summary>
        /// Each object owns one readonly DAL instance, created at construction and used by every
        /// method here.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019ZYCPYSSXXB_BY dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_ZDSY_2019ZYCPYSSXXB_BY();

        public OD_ZDSY_2019ZYCPYSSXXB_BY()
        {
        }

        public bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_BY> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // The result of dal.DeleteAddTran is not examined, so reaching this return always
            // gives true.
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_BY> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere is forwarded without change, and tables after the first in the DataSet are
            // not read.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_BY> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_BY> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_BY>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019ZYCPYSSXXB_BY model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows whose mapping is null are skipped, so 4 rows with 1 null give 3 models
                    // in row order. An empty table returns an empty list, not null.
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
