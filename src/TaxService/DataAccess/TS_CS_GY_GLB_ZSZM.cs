/*
 * Converts rows of the TS_CS_GY_GLB_ZSZM table, which has a text ZSPM_DM column and a decimal FDSL
 * column, into model objects and prepares insert commands for it. GetList runs a select through
 * DbHelperSQL and DataRowToModel turns one returned row into a model. GetAddSql pairs a
 * parameterised insert with its parameter array but does not run it.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_CS_GY_GLB_ZSZM
    /// </summary>
    public class TS_CS_GY_GLB_ZSZM
    {
        /// <summary>
        /// A column whose value prints as empty text, as DBNull does, is skipped and keeps the
        /// model's default value; a stored FDSL of 17.5 prints as "17.5" and parses back to 17.5.
        /// </summary>
        public Model.TS_CS_GY_GLB_ZSZM DataRowToModel(DataRow row)
        {
            Model.TS_CS_GY_GLB_ZSZM model = new Model.TS_CS_GY_GLB_ZSZM();
            if (row != null)
            {
                if ((row["ZSPM_DM"] != null) && (row["ZSPM_DM"].ToString() != ""))
                {
                    model.ZSPM_DM = row["ZSPM_DM"].ToString();
                }
                if ((row["FDSL"] != null) && (row["FDSL"].ToString() != ""))
                {
                    model.FDSL = decimal.Parse(row["FDSL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after where exactly as given, so it must be a complete SQL
        /// condition; blank text returns every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ZSPM_DM,FDSL ");
            builder.Append(" FROM TS_CS_GY_GLB_ZSZM ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CS_GY_GLB_ZSZM model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CS_GY_GLB_ZSZM(");
            builder.Append("ZSPM_DM,FDSL)");
            builder.Append(" values (");
            builder.Append("@ZSPM_DM,@FDSL)");
            // The parameter array is returned boxed as object, so the caller must cast it back to
            // SqlParameter[] before use.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ZSPM_DM", SqlDbType.VarChar, 500), new SqlParameter("@FDSL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.ZSPM_DM;
            parameters[1].Value = model.FDSL;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
    }
}
