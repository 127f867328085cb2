/*
 * Reads and writes OD_SB_Confg rows, each pairing a NAME and an NSRSBH with a VALUE, sent as
 * VarChar(200) parameters through DbHelperSQL. Lookups, deletes and value updates all match NSRSBH
 * and NAME together, so that pair picks out a setting. GetDeleteSql and GetAddSql build
 * parameterized commands without running them. DeleteAddTran and TranDeleteAdd queue those
 * commands as delete-then-insert pairs for DbHelperSQL.ExecuteSqlTran, so a setting is replaced
 * whether or not it existed before. DataRowToModel turns query rows back into model objects.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SB_Confg
    {
        /// <summary>
        /// Returns true when ExecuteSql reports at least one affected row. Nothing here looks for
        /// an existing row with the same NSRSBH and NAME, so use DeleteAddTran to replace a value
        /// instead of adding a second row.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SB_Confg(");
            strSql.Append("NAME,NSRSBH,VALUE)");
            strSql.Append(" values (");
            strSql.Append("@NAME,@NSRSBH,@VALUE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NAME", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@VALUE", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.Name;
            parameters[1].Value = model.NSRSBH;
            parameters[2].Value = model.Value;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Removes every row matching both NSRSBH and NAME and returns false when none matched. It
        /// runs the same SQL that GetDeleteSql builds.
        /// </summary>
        public bool Delete(string NSRSBH, string Name)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SB_Confg ");
            strSql.Append(" where NSRSBH=@NSRSBH and NAME=@NAME ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@NAME", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = Name;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Changes only VALUE in rows found by NAME and NSRSBH. It returns false when nothing
        /// matches and never inserts, so a setting that may not exist yet needs DeleteAddTran.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg config)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_SB_Confg set ");
            strSql.Append("VALUE=@VALUE");
            strSql.Append(" where NAME=@NAME and NSRSBH=@NSRSBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@VALUE", SqlDbType.VarChar, 200), new SqlParameter("@NAME", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200) };
            parameters[0].Value = config.Value;
            parameters[1].Value = config.Name;
            parameters[2].Value = config.NSRSBH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns null when no row matches, otherwise the first row returned. With no ORDER BY,
        /// the database chooses which one comes first if several rows share the pair.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg GetModel(string NSRSBH,string Name)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NAME,NSRSBH,VALUE from OD_SB_Confg ");
            strSql.Append(" where NSRSBH=@NSRSBH and NAME=@NAME ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@NAME", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = Name;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete is queued before the insert, so the pair removes any rows for this NSRSBH and
        /// NAME and then writes one row holding the new VALUE.
        /// </summary>
        public void DeleteAddTran(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg model)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(model.NSRSBH, model.Name));
            cmdList.Add(this.GetAddSql(model));
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Queues one delete-insert pair per item, in list order, and runs them all in a single
        /// ExecuteSqlTran call. If two items share NSRSBH and Name, the later pair deletes the row
        /// the earlier one inserted: items (A, X, 1) then (A, X, 2) leave one row with VALUE 2. An
        /// empty list passes an empty command list, and a null list throws at the foreach.
        /// </summary>
        public void TranDeleteAdd(List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg> lstConfig)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg g in lstConfig)
            {
                cmdList.Add(this.GetDeleteSql(g.NSRSBH, g.Name));
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended after " where " as SQL text, so it must be a complete condition.
        /// Blank or whitespace-only text returns every row, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NAME,NSRSBH,VALUE ");
            strSql.Append(" FROM OD_SB_Confg ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row must have NAME, NSRSBH and VALUE columns, because the DataRow string indexer
        /// throws for a missing column. A database NULL arrives as DBNull, which passes the null
        /// checks and becomes an empty string through ToString. A null row gives an empty model,
        /// not null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg();
            if (row != null)
            {
                if (row["NAME"] != null)
                {
                    model.Name = row["NAME"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if (row["VALUE"] != null)
                {
                    model.Value = row["VALUE"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but does not run it. The key holds the SQL text and the
        /// value holds the SqlParameter array. Each call creates new parameter objects, because a
        /// SqlParameter can belong to only one command's parameter collection at a time.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(string NSRSBH, string Name)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SB_Confg ");
            strSql.Append(" where NSRSBH=@NSRSBH and NAME=@NAME ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@NAME", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = Name;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Insert counterpart of GetDeleteSql, mirroring the SQL and parameters in Add; keep both
        /// in step when columns change.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SB_Confg(");
            strSql.Append("NAME,NSRSBH,VALUE)");
            strSql.Append(" values (");
            strSql.Append("@NAME,@NSRSBH,@VALUE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NAME", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@VALUE", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.Name;
            parameters[1].Value = model.NSRSBH;
            parameters[2].Value = model.Value;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
