/*
 * Reads TS_BB_DM_HYDMMX, with the string columns DM, HYDM1 and MC, through DbHelperSQL. Each query
 * result is passed row by row to DataRowToModel. Rows can be fetched by DM, as the whole table, or
 * through a caller-written filter. GetAddSql prepares an insert statement and its three parameters
 * without running them.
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
    /// 数据访问类:TS_BB_DM_HYDMMX
    /// </summary>
    public class TS_BB_DM_HYDMMX
    {
        /// <summary>
        /// DBNull or empty values are skipped, so those properties keep their defaults. A null row
        /// gives an empty model, and any column missing from the row throws.
        /// </summary>
        public Model.TS_BB_DM_HYDMMX DataRowToModel(DataRow row)
        {
            Model.TS_BB_DM_HYDMMX model = new Model.TS_BB_DM_HYDMMX();
            if (row != null)
            {
                if ((row["DM"] != null) && (row["DM"].ToString() != ""))
                {
                    model.DM = row["DM"].ToString();
                }
                if ((row["HYDM1"] != null) && (row["HYDM1"].ToString() != ""))
                {
                    model.HYDM1 = row["HYDM1"].ToString();
                }
                if ((row["MC"] != null) && (row["MC"].ToString() != ""))
                {
                    model.MC = row["MC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after " where " as given and must be a valid predicate. Blank text
        /// returns all rows, and null throws from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select DM,HYDM1,MC ");
            builder.Append(" FROM TS_BB_DM_HYDMMX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The three VarChar(500) parameters are stored as object in the pair, so whoever runs the
        /// statement casts them back to SqlParameter[].
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_DM_HYDMMX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_DM_HYDMMX(");
            builder.Append("DM,HYDM1,MC)");
            builder.Append(" values (");
            builder.Append("@DM,@HYDM1,@MC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DM", SqlDbType.VarChar, 500), new SqlParameter("@HYDM1", SqlDbType.VarChar, 500), new SqlParameter("@MC", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.DM;
            parameters[1].Value = model.HYDM1;
            parameters[2].Value = model.MC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Filters on DM only and maps the first returned row. It returns null when no row has that
        /// DM.
        /// </summary>
        public Model.TS_BB_DM_HYDMMX GetModel(string DM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select DM,HYDM1,MC from TS_BB_DM_HYDMMX ");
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
        /// <summary>
        /// Loads every row without a filter or ORDER BY. The result is an empty list when the table
        /// is empty.
        /// </summary>
        public List<Model.TS_BB_DM_HYDMMX> GetModelListAll()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select DM,HYDM1,MC from TS_BB_DM_HYDMMX ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            List<Model.TS_BB_DM_HYDMMX> list = new List<Model.TS_BB_DM_HYDMMX>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
    }
}
