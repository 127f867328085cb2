/*
 * Maps rows of table TS_CS_GY_GLB_ZSPM, with the columns ZSPM_DM, SL_1 and XGR_DM, to
 * Model.TS_CS_GY_GLB_ZSPM objects. GetList queries the table with an optional caller-written
 * condition, and DataRowToModel converts one returned row. GetAddSql only prepares an insert
 * command and does not run it.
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
    /// 数据访问类:TS_CS_GY_GLB_ZSPM
    /// </summary>
    public class TS_CS_GY_GLB_ZSPM
    {
        /// <summary>
        /// Each column is copied only when its text is non-empty, so NULL leaves the default; SL_1
        /// is parsed with decimal.Parse under the current culture and throws FormatException on
        /// non-numeric text.
        /// </summary>
        public Model.TS_CS_GY_GLB_ZSPM DataRowToModel(DataRow row)
        {
            Model.TS_CS_GY_GLB_ZSPM model = new Model.TS_CS_GY_GLB_ZSPM();
            if (row != null)
            {
                if ((row["ZSPM_DM"] != null) && (row["ZSPM_DM"].ToString() != ""))
                {
                    model.ZSPM_DM = row["ZSPM_DM"].ToString();
                }
                if ((row["SL_1"] != null) && (row["SL_1"].ToString() != ""))
                {
                    model.SL_1 = decimal.Parse(row["SL_1"].ToString());
                }
                if ((row["XGR_DM"] != null) && (row["XGR_DM"].ToString() != ""))
                {
                    model.XGR_DM = row["XGR_DM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// A non-blank strWhere is appended verbatim after where, and a null one throws
        /// NullReferenceException from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ZSPM_DM,SL_1,XGR_DM ");
            builder.Append(" FROM TS_CS_GY_GLB_ZSPM ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text paired with a new three-item SqlParameter array boxed as object,
        /// the same pair shape the other classes pass to DbHelperSQL.ExecuteSqlTran; indexes 0 to 2
        /// follow the column order.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CS_GY_GLB_ZSPM model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CS_GY_GLB_ZSPM(");
            builder.Append("ZSPM_DM,SL_1,XGR_DM)");
            builder.Append(" values (");
            builder.Append("@ZSPM_DM,@SL_1,@XGR_DM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ZSPM_DM", SqlDbType.VarChar, 500), new SqlParameter("@SL_1", SqlDbType.Decimal, 9), new SqlParameter("@XGR_DM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.ZSPM_DM;
            parameters[1].Value = model.SL_1;
            parameters[2].Value = model.XGR_DM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
    }
}
