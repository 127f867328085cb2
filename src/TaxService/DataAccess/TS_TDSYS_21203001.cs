/*
 * Reads and writes rows of table TS_TDSYS_21203001 through DbHelperSQL, mapping each row to and
 * from Model.TS_TDSYS_21203001 over thirteen lowercase columns. Reads run a select through
 * DbHelperSQL.Query and map rows with DataRowToModel. Single rows are addressed by bxh and lc.
 * DeleteAddTran deletes every row of one bxh and queues inserts built by GetAddSql for a single
 * call to DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_TDSYS_21203001
    /// </summary>
    public class TS_TDSYS_21203001
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns the result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDSYS_21203001");
        }
        /// <summary>
        /// Copies each non-empty cell into a new model, skipping nulls and DBNull, and returns a
        /// default model for a null row. The mapping follows the select's column order, so lc is
        /// read in the middle rather than next to bxh. Integer and decimal cells are parsed from
        /// their text, so a non-numeric cell throws.
        /// </summary>
        public Model.TS_TDSYS_21203001 DataRowToModel(DataRow row)
        {
            Model.TS_TDSYS_21203001 model = new Model.TS_TDSYS_21203001();
            if (row != null)
            {
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                // dwse, jmse and jmsmj are parsed as decimals; for example, a jmse cell holding
                // 36.00 becomes "36.00" and then 36.00m.
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["jmsmj"] != null) && (row["jmsmj"].ToString() != ""))
                {
                    model.jmsmj = decimal.Parse(row["jmsmj"].ToString());
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jmxzmc"] != null) && (row["jmxzmc"].ToString() != ""))
                {
                    model.jmxzmc = row["jmxzmc"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sqq"] != null) && (row["sqq"].ToString() != ""))
                {
                    model.sqq = row["sqq"].ToString();
                }
                if ((row["sqz"] != null) && (row["sqz"].ToString() != ""))
                {
                    model.sqz = row["sqz"].ToString();
                }
                if ((row["tdbh"] != null) && (row["tdbh"].ToString() != ""))
                {
                    model.tdbh = row["tdbh"].ToString();
                }
                if ((row["tddj"] != null) && (row["tddj"].ToString() != ""))
                {
                    model.tddj = row["tddj"].ToString();
                }
                if ((row["xmdm"] != null) && (row["xmdm"].ToString() != ""))
                {
                    model.xmdm = row["xmdm"].ToString();
                }
                if ((row["xmmc"] != null) && (row["xmmc"].ToString() != ""))
                {
                    model.xmmc = row["xmmc"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after where. Blank text returns all rows, and a null value
        /// throws at Trim before the query.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,dwse,jmse,jmsmj,jmxzdm,jmxzmc,lc,sqq,sqz,tdbh,tddj,xmdm,xmmc ");
            builder.Append(" FROM TS_TDSYS_21203001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDSYS_21203001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDSYS_21203001(");
            builder.Append("bxh,dwse,jmse,jmsmj,jmxzdm,jmxzmc,lc,sqq,sqz,tdbh,tddj,xmdm,xmmc)");
            builder.Append(" values (");
            builder.Append("@bxh,@dwse,@jmse,@jmsmj,@jmxzdm,@jmxzmc,@lc,@sqq,@sqz,@tdbh,@tddj,@xmdm,@xmmc)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@jmsmj", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@tdbh", SqlDbType.VarChar, 500), new SqlParameter("@tddj", SqlDbType.VarChar, 500), new SqlParameter("@xmdm", SqlDbType.VarChar, 500), new SqlParameter("@xmmc", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.dwse;
            parameters[2].Value = model.jmse;
            parameters[3].Value = model.jmsmj;
            parameters[4].Value = model.jmxzdm;
            parameters[5].Value = model.jmxzmc;
            parameters[6].Value = model.lc;
            parameters[7].Value = model.sqq;
            parameters[8].Value = model.sqz;
            parameters[9].Value = model.tdbh;
            parameters[10].Value = model.tddj;
            parameters[11].Value = model.xmdm;
            parameters[12].Value = model.xmmc;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the row with the given bxh and lc, and returns true only when at least one row
        /// was affected.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDSYS_21203001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first matching row mapped through DataRowToModel, or null when the first
        /// result table is empty.
        /// </summary>
        public Model.TS_TDSYS_21203001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,dwse,jmse,jmsmj,jmxzdm,jmxzmc,lc,sqq,sqz,tdbh,tddj,xmdm,xmmc from TS_TDSYS_21203001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Deletes every row whose bxh equals inBXH, whatever its lc, then inserts each model in
        /// lst; all commands go to DbHelperSQL.ExecuteSqlTran as one queue. The items' own bxh
        /// values are not checked against inBXH, so an item with a different bxh is inserted under
        /// its own value and is not covered by the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_TDSYS_21203001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDSYS_21203001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty lst leaves only the delete in the queue, and a null lst throws here before
            // anything is run.
            foreach (Model.TS_TDSYS_21203001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
