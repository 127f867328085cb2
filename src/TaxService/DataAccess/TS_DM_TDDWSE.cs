/*
 * Reads table TS_DM_TDDWSE by TDDJ_DM or by a free WHERE text, converting each row in
 * DataRowToModel. It also replaces the table's whole contents with a given list. DeleteAddTran
 * queues a table-wide delete followed by one insert per model from GetAddSql, then hands the list
 * to DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_DM_TDDWSE
    /// </summary>
    public class TS_DM_TDDWSE
    {
        /// <summary>
        /// Column names are read in upper case here while the model fields are lower case. NULL or
        /// empty values leave the matching field at its starting value.
        /// </summary>
        public Model.TS_DM_TDDWSE DataRowToModel(DataRow row)
        {
            Model.TS_DM_TDDWSE model = new Model.TS_DM_TDDWSE();
            if (row != null)
            {
                if ((row["TDDJ_DM"] != null) && (row["TDDJ_DM"].ToString() != ""))
                {
                    model.tddj_dm = row["TDDJ_DM"].ToString();
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["DWSE"].ToString());
                }
                if ((row["XYBZ"] != null) && (row["XYBZ"].ToString() != ""))
                {
                    model.xybz = row["XYBZ"].ToString();
                }
                if ((row["YXBZ"] != null) && (row["YXBZ"].ToString() != ""))
                {
                    model.yxbz = row["YXBZ"].ToString();
                }
                if ((row["SWJG_DM"] != null) && (row["SWJG_DM"].ToString() != ""))
                {
                    model.swjg_dm = row["SWJG_DM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Blank strWhere selects all rows, and null throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select TDDJ_DM,DWSE,XYBZ,YXBZ,SWJG_DM ");
            builder.Append(" FROM TS_DM_TDDWSE ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The order of the parameter array must match the placeholder order. Index 1 is the only
        /// decimal column, DWSE.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_DM_TDDWSE model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_DM_TDDWSE(");
            builder.Append("TDDJ_DM,DWSE,XYBZ,YXBZ,SWJG_DM)");
            builder.Append(" values (");
            builder.Append("@TDDJ_DM,@DWSE,@XYBZ,@YXBZ,@SWJG_DM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@TDDJ_DM", SqlDbType.VarChar, 500), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@XYBZ", SqlDbType.VarChar, 500), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500), new SqlParameter("@SWJG_DM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.tddj_dm;
            parameters[1].Value = model.dwse;
            parameters[2].Value = model.xybz;
            parameters[3].Value = model.yxbz;
            parameters[4].Value = model.swjg_dm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// DM is compared with TDDJ_DM. The first matching row is returned, or null when there is
        /// none.
        /// </summary>
        public Model.TS_DM_TDDWSE GetModel(string DM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select TDDJ_DM,DWSE,XYBZ,YXBZ,SWJG_DM from TS_DM_TDDWSE ");
            builder.Append(" where TDDJ_DM=@DM ");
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
        /// The delete has no WHERE, so every existing row is targeted before the list is inserted.
        /// An empty list therefore sends a command list holding only the delete, and a null list
        /// throws in the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(List<Model.TS_DM_TDDWSE> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            // An empty SqlParameter[] is passed so that every queued Value has the same array type
            // as the inserts from GetAddSql.
            cmdLst.Add(new KeyValuePair<string, object>("delete from TS_DM_TDDWSE", new SqlParameter[0]));
            foreach (Model.TS_DM_TDDWSE item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
