/*
 * Forwards OD_HG_WSDKQD calls to a DAL object. Deletes go by BXH and single reads by BXH and LC,
 * and two batch calls are offered: one takes a BXH and a list, the other only zt. GetModelList
 * returns the first result table mapped through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_HG_WSDKQD
    /// </summary>
    public class OD_HG_WSDKQD : IOD_HG_WSDKQD
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_HG_WSDKQD dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_HG_WSDKQD();

        public OD_HG_WSDKQD()
        {
        }

        public bool Delete(int BXH)
        {
            // Only BXH is given, unlike the two-key GetModel below.
            return dal.Delete(BXH);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD GetModel(int BXH,int LC)
        {
            return dal.GetModel(BXH, LC);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables after the first are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD> lst)
        {
            dal.DeleteAddTran(inBXH, lst);
            // Returns true once the DAL call returns; errors come as exceptions.
            return true;
        }

        public bool DeleteAddTranzt(int zt)
        {
            // Takes only zt and no list; like DeleteAddTran, it returns true once the DAL call
            // returns.
            dal.DeleteAddTranzt(zt);
            return true;
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the DAL maps to null are left out of the list.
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
