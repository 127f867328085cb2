/*
 * Passes OD_SB_Kkxx record operations to one DAL instance. Delete and GetModel are addressed by
 * NSRSBH together with dzsphm, Add and Update take a whole model, and GetModelList turns a
 * filter's DataSet into models through DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_SB_Kkxx
    /// </summary>
    public class OD_SB_Kkxx : IOD_SB_Kkxx
    {
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_Kkxx dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_SB_Kkxx();

        public OD_SB_Kkxx()
        {
        }

        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx obj)
        {
            // Returns the DAL's flag as-is.
            return dal.Add(obj);
        }

        public bool Delete(string NSRSBH, string dzsphm)
        {
            return dal.Delete(NSRSBH, dzsphm);
        }

        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx sbxx)
        {
            return dal.Update(sbxx);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx GetModel(string NSRSBH, string dzsphm)
        {
            return dal.GetModel(NSRSBH, dzsphm);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables[0] is read directly, so the DataSet from GetList must contain a table.
            return DataTableToList(ds.Tables[0]);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx>();
            int rowsCount = dt.Rows.Count;
            // With zero rows the loop is skipped and an empty, non-null list is returned.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Kkxx model = dal.DataRowToModel(dt.Rows[n]);
                    // A null from DataRowToModel drops that row: two rows with one null give one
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
