/*
 * Reads code and name pairs (XXCODE, XXNAME) from OD_BB_DM_HWLWFWCom, filtered by one XXTYPE
 * value, and maps a result row to a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_DM_HWLWFWCom
    {
        /// <summary>
        /// The type is sent as a VarChar parameter; a type that no row carries matches nothing, and
        /// the caller gets the DataSet itself to convert with DataRowToModel.
        /// </summary>
        public DataSet GetModelListAllByXXType(string XXTYPE)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select XXCODE,XXNAME from OD_BB_DM_HWLWFWCom ");
            strSql.Append(" where XXTYPE=@XXTYPE ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@XXTYPE", SqlDbType.VarChar, 200) };
            parameters[0].Value = XXTYPE;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HWLWFWCom();
            if (row != null)
            {
                // The column names are upper case while the model properties are XXCode and
                // XXName; DBNull becomes an empty string.
                if (row["XXCODE"] != null)
                {
                    model.XXCode = row["XXCODE"].ToString();
                }
                if (row["XXNAME"] != null)
                {
                    model.XXName = row["XXNAME"].ToString();
                }
            }
            return model;
        }
    }
}
