/*
 * Reads the XXDM and XXMC pairs of the SQL table OD_BB_DM_DXXLXX, returning all rows with no
 * filter or sorting. DataRowToModel turns one row into a model and leaves its fields unset when
 * the row is null.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_DXXLXX
    {
        public DataSet GetModelListAll()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select XXDM,XXMC from OD_BB_DM_DXXLXX ");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Both columns are copied with ToString, so a DBNull becomes an empty string.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_DXXLXX();
            if (row != null)
            {
                if (row["XXDM"] != null)
                {
                    model.XXDM = row["XXDM"].ToString();
                }
                if (row["XXMC"] != null)
                {
                    model.XXMC = row["XXMC"].ToString();
                }
            }
            return model;
        }
    }
}
