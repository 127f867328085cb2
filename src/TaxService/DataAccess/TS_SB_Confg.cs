/*
 * Reads and writes rows of table TS_SB_Confg, each holding a Name, NSRSBH, Value and DJXH, through
 * DbHelperSQL. A row is addressed by the pair DJXH and Name in Delete, Update, GetModel and
 * DeleteAddTran. The exception is DeleteAddTranWithNsrsbh, which clears by NSRSBH instead. Add and
 * both DeleteAddTran variants share the insert built by GetAddSql. The replace variants pair it
 * with a delete and send both to ExecuteSqlTran in one call.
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
    /// 数据访问类:TS_SB_Confg
    /// </summary>
    public class TS_SB_Confg
    {
        /// <summary>
        /// Copies the four text columns into a new model. DBNull or empty values are skipped and
        /// leave that member at its default. A null row returns a default model, and a row missing
        /// any of the four columns throws on the indexer.
        /// </summary>
        public Model.TS_SB_Confg DataRowToModel(DataRow row)
        {
            Model.TS_SB_Confg model = new Model.TS_SB_Confg();
            if (row != null)
            {
                if ((row["Name"] != null) && (row["Name"].ToString() != ""))
                {
                    model.Name = row["Name"].ToString();
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["Value"] != null) && (row["Value"].ToString() != ""))
                {
                    model.Value = row["Value"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.DJXH = row["DJXH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// A null strWhere throws on Trim. Blank text returns the whole table. Any other text is
        /// appended after where unchanged and must be a valid SQL condition.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Name,NSRSBH,Value,DJXH ");
            builder.Append(" FROM TS_SB_Confg ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert SQL as Key and the SqlParameter array as Value, without executing it.
        /// Add runs it directly, and the DeleteAddTran methods queue it behind a delete.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SB_Confg model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SB_Confg(");
            builder.Append("Name,NSRSBH,Value,DJXH)");
            builder.Append(" values (");
            builder.Append("@Name,@NSRSBH,@Value,@DJXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Name", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@Value", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.Name;
            parameters[1].Value = model.NSRSBH;
            parameters[2].Value = model.Value;
            parameters[3].Value = model.DJXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Reports true only when ExecuteSql returns a count above zero. Any other result gives
        /// false.
        /// </summary>
        public bool Add(Model.TS_SB_Confg config)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(config);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes rows matching both DJXH and Name. It returns false when ExecuteSql reports zero,
        /// for instance when no row has that pair.
        /// </summary>
        public bool Delete(string DJXH, string Name)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SB_Confg ");
            builder.Append(" where DJXH=@DJXH and Name=@Name ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@Name", SqlDbType.VarChar, 500) };
            parameters[0].Value = DJXH;
            parameters[1].Value = Name;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only NSRSBH and Value change. Name and DJXH select the row and are never rewritten, so
        /// an Update cannot move a setting to another key. Parameters are bound by name, so their
        /// order in the array does not matter.
        /// </summary>
        public bool Update(Model.TS_SB_Confg config)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_SB_Confg set ");
            builder.Append("NSRSBH=@NSRSBH,Value=@Value");
            builder.Append(" where DJXH=@DJXH and Name=@Name ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@Value", SqlDbType.VarChar, 500), new SqlParameter("@Name", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500) };
            parameters[0].Value = config.NSRSBH;
            parameters[1].Value = config.Value;
            parameters[2].Value = config.Name;
            parameters[3].Value = config.DJXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first row for the DJXH and Name pair, or null when there is none.
        /// </summary>
        public Model.TS_SB_Confg GetModel(string DJXH, string Name)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Name,NSRSBH,Value,DJXH from TS_SB_Confg ");
            builder.Append(" where DJXH=@DJXH and Name=@Name ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@Name", SqlDbType.VarChar, 500) };
            parameters[0].Value = DJXH;
            parameters[1].Value = Name;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the single setting keyed by the model's DJXH and Name. If none exists, the
        /// delete simply matches nothing and the insert still runs, so this doubles as an upsert.
        /// </summary>
        public void DeleteAddTran(Model.TS_SB_Confg model)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SB_Confg ");
            builder.Append(" where DJXH=@DJXH and Name=@Name ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@Name", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.DJXH;
            parameters[1].Value = model.Name;
            cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            // The insert comes after the delete, so the old row for the same pair is cleared first
            // within the list sent to ExecuteSqlTran.
            cmdLst.Add(this.GetAddSql(model));
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
        /// <summary>
        /// Deletes every row carrying the model's NSRSBH, whatever their Name or DJXH, then inserts
        /// only this one model. Worked example: if three settings share an NSRSBH, all three are
        /// removed and one row remains afterwards.
        /// </summary>
        public void DeleteAddTranWithNsrsbh(Model.TS_SB_Confg model)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SB_Confg ");
            // The delete keys on NSRSBH alone, unlike the DJXH and Name pair used everywhere else
            // in this class.
            builder.Append(" where NSRSBH=@NSRSBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.NSRSBH;
            cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            cmdLst.Add(this.GetAddSql(model));
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
