/*
 * Reads TS_BB_DM_HBDM, a table of two string columns, HBSZ_DM and MC, through DbHelperSQL. Each
 * query result is passed row by row to DataRowToModel. Rows can be fetched by MC value, as the
 * whole table, or through a caller-written filter. GetAddSql prepares an insert statement and its
 * parameters without running it.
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
    /// 数据访问类:TS_BB_DM_HBDM
    /// </summary>
    public class TS_BB_DM_HBDM
    {
        /// <summary>
        /// DBNull or empty values are skipped, so that property stays at its default. A null row
        /// gives an empty model, and a column missing from the row throws.
        /// </summary>
        public Model.TS_BB_DM_HBDM DataRowToModel(DataRow row)
        {
            Model.TS_BB_DM_HBDM model = new Model.TS_BB_DM_HBDM();
            if (row != null)
            {
                if ((row["HBSZ_DM"] != null) && (row["HBSZ_DM"].ToString() != ""))
                {
                    model.HBSZ_DM = row["HBSZ_DM"].ToString();
                }
                if ((row["MC"] != null) && (row["MC"].ToString() != ""))
                {
                    model.MC = row["MC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after " where " unchanged. Blank text returns all rows, and null
        /// throws from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select HBSZ_DM,MC ");
            builder.Append(" FROM TS_BB_DM_HBDM ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The parameter array is stored as object in the pair and must be cast back to
        /// SqlParameter[] before it is executed.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_DM_HBDM model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_DM_HBDM(");
            builder.Append("HBSZ_DM,MC)");
            builder.Append(" values (");
            builder.Append("@HBSZ_DM,@MC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@HBSZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@MC", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.HBSZ_DM;
            parameters[1].Value = model.MC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Looks up by the MC column rather than by HBSZ_DM, returning the first match or null when
        /// none exists.
        /// </summary>
        public Model.TS_BB_DM_HBDM GetModelMC(string MC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select HBSZ_DM,MC from TS_BB_DM_HBDM ");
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
        /// Loads every row with no filter or ordering. An empty table yields an empty list, not
        /// null.
        /// </summary>
        public List<Model.TS_BB_DM_HBDM> GetModelListAll()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select HBSZ_DM,MC from TS_BB_DM_HBDM ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            List<Model.TS_BB_DM_HBDM> list = new List<Model.TS_BB_DM_HBDM>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
    }
}
