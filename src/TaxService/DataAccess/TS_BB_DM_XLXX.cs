/*
 * Reads TS_BB_DM_XLXX, which has the single string column MC, through DbHelperSQL. Every query
 * result is passed row by row to DataRowToModel. Values can be checked one at a time by MC, loaded
 * as a whole list, or filtered by a caller-written predicate. GetAddSql prepares an insert without
 * running it.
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
    /// 数据访问类:TS_BB_DM_XLXX
    /// </summary>
    public class TS_BB_DM_XLXX
    {
        /// <summary>
        /// A null row, or an MC that is DBNull or empty, leaves the model's MC at its default. A
        /// row lacking the MC column throws.
        /// </summary>
        public Model.TS_BB_DM_XLXX DataRowToModel(DataRow row)
        {
            Model.TS_BB_DM_XLXX model = new Model.TS_BB_DM_XLXX();
            if (row != null)
            {
                if ((row["MC"] != null) && (row["MC"].ToString() != ""))
                {
                    model.MC = row["MC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere goes after " where " unchanged. Blank text returns all rows, and null throws
        /// from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select MC ");
            builder.Append(" FROM TS_BB_DM_XLXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The parameter array is stored as object in the pair and must be cast back to
        /// SqlParameter[] when it is executed.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_DM_XLXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_DM_XLXX(");
            builder.Append("MC)");
            builder.Append(" values (");
            builder.Append("@MC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MC", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.MC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Since MC is both the filter and the only column returned, a non-null result only
        /// confirms that the value exists. It returns null when the value is absent.
        /// </summary>
        public Model.TS_BB_DM_XLXX GetModelMC(string MC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select MC from TS_BB_DM_XLXX ");
            builder.Append(" where MC=@MC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MC", SqlDbType.VarChar, 500) };
            parameters[0].Value = MC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Loads every MC with no ordering. An empty table gives an empty list.
        /// </summary>
        public List<Model.TS_BB_DM_XLXX> GetModelListAll()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select MC from TS_BB_DM_XLXX ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            List<Model.TS_BB_DM_XLXX> list = new List<Model.TS_BB_DM_XLXX>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
    }
}
