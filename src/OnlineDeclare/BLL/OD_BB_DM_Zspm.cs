/*
 * Reads Zspm records through a same-named DAL object. Three single-record lookups forward
 * unchanged: GetModelByMC and GetModelMC both take a ZSPMMC value but call different DAL methods,
 * and GetModelByDM takes a ZSPMDM code. GetModelListAll converts the first table of the DAL's
 * DataSet into models with the DAL's DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLL
{
    /// <summary>
    /// OD_BB_DM_Zspm
    /// </summary>
    public class OD_BB_DM_Zspm : IOD_BB_DM_Zspm
    {
        /// <summary>
        /// One DAL instance per BLL object, shared by all four lookups.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Zspm dal = new Pelbevio.eTax.OnlineDeclare.DAL.OD_BB_DM_Zspm();

        public OD_BB_DM_Zspm()
        {
        }

        /// <summary>
        /// Any difference between this method and GetModelMC lies in the DAL methods they call;
        /// this layer adds none.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelByMC(string ZSPMMC)
        {
            return dal.GetModelByMC(ZSPMMC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelMC(string ZSPMMC)
        {
            return dal.GetModelMC(ZSPMMC);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm GetModelByDM(string ZSPMDM)
        {
            return dal.GetModelByDM(ZSPMDM);
        }

        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm> GetModelListAll()
        {
            DataSet ds = dal.GetModelListAll();
            // The DataSet must hold a first table; Tables[0] throws otherwise.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Maps rows in order and drops null mappings; an empty table returns an empty list.
        /// Example: rows mapping to A and null give [A].
        /// </summary>
        public List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm> modelList = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm model = dal.DataRowToModel(dt.Rows[n]);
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
