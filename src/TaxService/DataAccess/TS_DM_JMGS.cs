/*
 * Reads table TS_DM_JMGS rows into Model.TS_DM_JMGS by jmdm or by a free WHERE text, converting
 * each DataRow in DataRowToModel. It can also build a parameterised insert for one model as a
 * SQL-and-parameters pair.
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
    /// 数据访问类:TS_DM_JMGS
    /// </summary>
    public class TS_DM_JMGS
    {
        /// <summary>
        /// Every column is guarded, so NULL or empty text in any of them leaves that model field at
        /// its starting value instead of setting "" or throwing. For example, a NULL jmmjbs gives
        /// "" from ToString and is never parsed.
        /// </summary>
        public Model.TS_DM_JMGS DataRowToModel(DataRow row)
        {
            Model.TS_DM_JMGS model = new Model.TS_DM_JMGS();
            if (row != null)
            {
                if ((row["jmdm"] != null) && (row["jmdm"].ToString() != ""))
                {
                    model.jmdm = row["jmdm"].ToString();
                }
                if ((row["bz"] != null) && (row["bz"].ToString() != ""))
                {
                    model.bz = row["bz"].ToString();
                }
                if ((row["jmmjbs"] != null) && (row["jmmjbs"].ToString() != ""))
                {
                    model.jmmjbs = decimal.Parse(row["jmmjbs"].ToString());
                }
                if ((row["jmgsbs"] != null) && (row["jmgsbs"].ToString() != ""))
                {
                    model.jmgsbs = decimal.Parse(row["jmgsbs"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Empty or blank strWhere returns the whole table. The text is appended after " where "
        /// unchanged, and null throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select jmdm,bz,jmmjbs,jmgsbs ");
            builder.Append(" FROM TS_DM_JMGS ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The Value of the returned pair is the SqlParameter[] whose order matches the placeholder
        /// list. Indices 0 to 3 must stay aligned with jmdm, bz, jmmjbs and jmgsbs.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_DM_JMGS model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_DM_JMGS(");
            builder.Append("jmdm,bz,jmmjbs,jmgsbs)");
            builder.Append(" values (");
            builder.Append("@jmdm,@bz,@jmmjbs,@jmgsbs)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@jmdm", SqlDbType.VarChar, 500), new SqlParameter("@bz", SqlDbType.VarChar, 500), new SqlParameter("@jmmjbs", SqlDbType.Decimal, 9), new SqlParameter("@jmgsbs", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.jmdm;
            parameters[1].Value = model.bz;
            parameters[2].Value = model.jmmjbs;
            parameters[3].Value = model.jmgsbs;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// DM is matched against jmdm. Only the first row is converted, and null is returned when
        /// no row matches.
        /// </summary>
        public Model.TS_DM_JMGS GetModel(string DM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select jmdm,bz,jmmjbs,jmgsbs from TS_DM_JMGS ");
            builder.Append(" where jmdm=@DM ");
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
