/*
 * Exposes add, update, delete and lookup for OD_SB_Confg entries through one DAL instance, with
 * Delete and GetModel both addressed by NSRSBH and Name. Batch changes go through DeleteAddTran
 * for a single model or TranDeleteAdd for a list, and GetModelList maps the first table of a
 * filtered DataSet into models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SB_Confg
    /// </summary>
    public class OD_SB_Confg : IOD_SB_Confg
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_Confg dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_Confg();

        public OD_SB_Confg()
        {
        }

        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg config)
        {
            return dal.Add(config);
        }

        public bool Delete(string NSRSBH, string Name)
        {
            return dal.Delete(NSRSBH, Name);
        }

        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg config)
        {
            return dal.Update(config);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg GetModel(string NSRSBH,string Name)
        {
            return dal.GetModel(NSRSBH, Name);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteAddTran(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg model)
        {
            dal.DeleteAddTran(model);
            // Returns true whenever the DAL call does not throw; its outcome is not examined.
            return true;
        }

        public void TranDeleteAdd(List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg> lstConfig)
        {
            // Unlike DeleteAddTran, this passes a whole list and returns nothing, so exceptions
            // are the only failure signal.
            dal.TranDeleteAdd(lstConfig);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are left out; an empty table gives an empty list.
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
