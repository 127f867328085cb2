/*
 * Keeps TS_SB_JZSQ, a table with the single column NSRSBH, through DbHelperSQL. It supports add,
 * delete, lookup and update keyed by that value. Add runs the insert GetAddSql prepares right
 * away. GetModel passes its first result row to DataRowToModel.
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
    /// 数据访问类:TS_SB_JZSQ
    /// </summary>
    public class TS_SB_JZSQ
    {
        /// <summary>
        /// Returns a model whose NSRSBH stays at its default when the row is null or the column
        /// prints empty.
        /// </summary>
        public Model.TS_SB_JZSQ DataRowToModel(DataRow row)
        {
            Model.TS_SB_JZSQ model = new Model.TS_SB_JZSQ();
            if (row != null)
            {
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after "where". Blank text returns all rows, and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select NSRSBH ");
            builder.Append(" FROM TS_SB_JZSQ ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SB_JZSQ model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SB_JZSQ(");
            builder.Append("NSRSBH)");
            builder.Append(" values (");
            builder.Append("@NSRSBH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.NSRSBH;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Casts the prepared value back to SqlParameter[] and runs the insert on its own. Returns
        /// true when ExecuteSql reports a count above zero. Whether a duplicate NSRSBH is accepted
        /// depends on the table itself.
        /// </summary>
        public bool Add(Model.TS_SB_JZSQ model)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes every row holding this NSRSBH. false means no row matched.
        /// </summary>
        public bool Delete(string NSRSBH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SB_JZSQ ");
            builder.Append(" where NSRSBH=@NSRSBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500) };
            parameters[0].Value = NSRSBH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null when no row holds the value, so a non-null result is enough to test
        /// presence.
        /// </summary>
        public Model.TS_SB_JZSQ GetModel(string NSRSBH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select NSRSBH from TS_SB_JZSQ ");
            builder.Append(" where NSRSBH=@NSRSBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500) };
            parameters[0].Value = NSRSBH;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public bool Update(Model.TS_SB_JZSQ model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_SB_JZSQ set ");
            builder.Append("NSRSBH=@NSRSBH");
            builder.Append(" where NSRSBH=@NSRSBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.NSRSBH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
