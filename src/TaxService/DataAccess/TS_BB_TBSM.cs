/*
 * Reads rows of TS_BB_TBSM, each holding a TBSM text and a BDH number, and turns them into
 * Model.TS_BB_TBSM objects. GetList hands back the raw DataSet for a free-form filter. GetModel
 * looks up one row by BDH through a parameter and converts it with DataRowToModel. No state is
 * kept between calls; each method builds its own SQL for DbHelperSQL.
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
    /// 数据访问类:TS_BB_TBSM
    /// </summary>
    public class TS_BB_TBSM
    {
        /// <summary>
        /// Empty or DBNull cells leave the matching property at its default, and a null row gives
        /// an unset model. A BDH cell that is not a number makes int.Parse throw.
        /// </summary>
        public Model.TS_BB_TBSM DataRowToModel(DataRow row)
        {
            Model.TS_BB_TBSM model = new Model.TS_BB_TBSM();
            if (row != null)
            {
                if ((row["TBSM"] != null) && (row["TBSM"].ToString() != ""))
                {
                    model.TBSM = row["TBSM"].ToString();
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// A blank strWhere selects every row. Any other value is appended after WHERE as written,
        /// so it must already be valid SQL.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select TBSM,BDH ");
            builder.Append(" FROM TS_BB_TBSM ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_TBSM model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_TBSM(");
            builder.Append("TBSM,BDH)");
            builder.Append(" values (");
            builder.Append("@TBSM,@BDH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@TBSM", SqlDbType.VarChar, 500), new SqlParameter("@BDH", SqlDbType.Int, 4) };
            parameters[0].Value = model.TBSM;
            parameters[1].Value = model.BDH;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// When several rows share the BDH, only the first row returned is mapped. When none match,
        /// the method returns null, so callers must check for null before using the result.
        /// </summary>
        public Model.TS_BB_TBSM GetModel(int BDH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select TBSM,BDH from TS_BB_TBSM ");
            builder.Append(" where BDH=@BDH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4) };
            parameters[0].Value = BDH;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
    }
}
