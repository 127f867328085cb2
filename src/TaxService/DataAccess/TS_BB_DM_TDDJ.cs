/*
 * Reads TS_BB_DM_TDDJ, which has the single string column DM, through DbHelperSQL. GetModel binds
 * the DM value as a parameter and maps any hit through DataRowToModel. GetList accepts a
 * caller-written filter. GetAddSql prepares an insert without running it.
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
    /// 数据访问类:TS_BB_DM_TDDJ
    /// </summary>
    public class TS_BB_DM_TDDJ
    {
        /// <summary>
        /// A null row, or a DM that is DBNull or empty, leaves the new model's DM at its default. A
        /// row without a DM column throws.
        /// </summary>
        public Model.TS_BB_DM_TDDJ DataRowToModel(DataRow row)
        {
            Model.TS_BB_DM_TDDJ model = new Model.TS_BB_DM_TDDJ();
            if (row != null)
            {
                if ((row["DM"] != null) && (row["DM"].ToString() != ""))
                {
                    model.DM = row["DM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere follows " where " unchanged. Blank text lists every DM, and null throws from
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select DM ");
            builder.Append(" FROM TS_BB_DM_TDDJ ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text with its single parameter, stored as object so it must be cast
        /// to SqlParameter[] before use.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_DM_TDDJ model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_DM_TDDJ(");
            builder.Append("DM)");
            builder.Append(" values (");
            builder.Append("@DM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.DM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The only column read back is the one matched on, so a non-null result just confirms that
        /// the DM value exists in the table. It returns null when the value is absent.
        /// </summary>
        public Model.TS_BB_DM_TDDJ GetModel(string DM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select DM from TS_BB_DM_TDDJ ");
            builder.Append(" where DM=@DM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DM", SqlDbType.VarChar, 500) };
            parameters[0].Value = DM;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
    }
}
