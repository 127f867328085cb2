/*
 * Maps table TS_DKDJMX_29901002 to and from Model.TS_DKDJMX_29901002 through DbHelperSQL. Reads go
 * through GetList or GetModel, and each returned DataRow is converted field by field in
 * DataRowToModel. Writes go through DeleteAddTran, which puts a delete for one bxh ahead of one
 * insert per model from GetAddSql and sends the whole list to DbHelperSQL.ExecuteSqlTran. A
 * command is carried as a KeyValuePair whose Key is the SQL text and whose Value is the
 * SqlParameter[] for it, so commands can be queued before they run.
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
    /// 数据访问类:TS_DKDJMX_29901002
    /// </summary>
    public class TS_DKDJMX_29901002
    {
        /// <summary>
        /// Passes the column name BXH and this table name to DbHelperSQL.GetMaxID and returns
        /// whatever number it gives back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_DKDJMX_29901002");
        }
        /// <summary>
        /// A null row gives back a model with no fields set. Every column read here must be in the
        /// result set, because the DataRow indexer throws ArgumentException for an unknown column
        /// name; the select lists in GetList and GetModel contain all of them.
        /// </summary>
        public Model.TS_DKDJMX_29901002 DataRowToModel(DataRow row)
        {
            Model.TS_DKDJMX_29901002 model = new Model.TS_DKDJMX_29901002();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, whose ToString() is "", so numeric
                // columns that are NULL are skipped and keep the model's starting value. For
                // example "42" becomes 42, while NULL is never parsed; text such as "4.0" would
                // make int.Parse throw FormatException.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                // String columns are not guarded, so a NULL here becomes "" on the model rather
                // than null.
                model.ccxm = row["ccxm"].ToString();
                if ((row["ccxmbz"] != null) && (row["ccxmbz"].ToString() != ""))
                {
                    // decimal.Parse reads the text that ToString() produced under the same current
                    // culture, so for example a stored 12.50 comes back as 12.50.
                    model.ccxmbz = decimal.Parse(row["ccxmbz"].ToString());
                }
                model.djxh = row["djxh"].ToString();
                model.dkdjbs = row["dkdjbs"].ToString();
                model.dkdjxm = row["dkdjxm"].ToString();
                if ((row["dkdjynse"] != null) && (row["dkdjynse"].ToString() != ""))
                {
                    model.dkdjynse = decimal.Parse(row["dkdjynse"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                model.jmsxm = row["jmsxm"].ToString();
                model.jmxzdm = row["jmxzdm"].ToString();
                if ((row["jsyj"] != null) && (row["jsyj"].ToString() != ""))
                {
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                model.mc = row["mc"].ToString();
                model.pzxh = row["pzxh"].ToString();
                model.sbh = row["sbh"].ToString();
                if ((row["sdkdjse"] != null) && (row["sdkdjse"].ToString() != ""))
                {
                    model.sdkdjse = decimal.Parse(row["sdkdjse"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                model.sqq = row["sqq"].ToString();
                model.sqz = row["sqz"].ToString();
                model.zspm = row["zspm"].ToString();
                model.zsxm = row["zsxm"].ToString();
                model.zszm = row["zszm"].ToString();
            }
            return model;
        }

        /// <summary>
        /// strWhere is added after " where " exactly as given. An empty or all-blank string selects
        /// every row, and a null string throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,ccxm,ccxmbz,djxh,dkdjbs,dkdjxm,dkdjynse,jmse,jmsxm,jmxzdm,jsyj,lc,mc,pzxh,sbh,sdkdjse,sl,sqq,sqz,zspm,zsxm,zszm ");
            builder.Append(" FROM TS_DKDJMX_29901002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The column list, the @-placeholder list, the parameter array and the index assignments
        /// below must all stay in the same order. Adding a column means editing all four.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_DKDJMX_29901002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_DKDJMX_29901002(");
            builder.Append("bxh,ccxm,ccxmbz,djxh,dkdjbs,dkdjxm,dkdjynse,jmse,jmsxm,jmxzdm,jsyj,lc,mc,pzxh,sbh,sdkdjse,sl,sqq,sqz,zspm,zsxm,zszm)");
            builder.Append(" values (");
            builder.Append("@bxh,@ccxm,@ccxmbz,@djxh,@dkdjbs,@dkdjxm,@dkdjynse,@jmse,@jmsxm,@jmxzdm,@jsyj,@lc,@mc,@pzxh,@sbh,@sdkdjse,@sl,@sqq,@sqz,@zspm,@zsxm,@zszm)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@ccxm", SqlDbType.VarChar, 500), new SqlParameter("@ccxmbz", SqlDbType.Decimal, 9), new SqlParameter("@djxh", SqlDbType.VarChar, 500), new SqlParameter("@dkdjbs", SqlDbType.VarChar, 500), new SqlParameter("@dkdjxm", SqlDbType.VarChar, 500), new SqlParameter("@dkdjynse", SqlDbType.Decimal, 9), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@jmsxm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jsyj", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@mc", SqlDbType.VarChar, 500), new SqlParameter("@pzxh", SqlDbType.VarChar, 500), new SqlParameter("@sbh", SqlDbType.VarChar, 500), new SqlParameter("@sdkdjse", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@sqq", SqlDbType.VarChar, 500), new SqlParameter("@sqz", SqlDbType.VarChar, 500), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zsxm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500) };
            // Each index points into the array above, for example [11] is @lc, so a value goes to
            // the wrong column if the array order and these indices drift apart.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.ccxm;
            parameters[2].Value = model.ccxmbz;
            parameters[3].Value = model.djxh;
            parameters[4].Value = model.dkdjbs;
            parameters[5].Value = model.dkdjxm;
            parameters[6].Value = model.dkdjynse;
            parameters[7].Value = model.jmse;
            parameters[8].Value = model.jmsxm;
            parameters[9].Value = model.jmxzdm;
            parameters[10].Value = model.jsyj;
            parameters[11].Value = model.lc;
            parameters[12].Value = model.mc;
            parameters[13].Value = model.pzxh;
            parameters[14].Value = model.sbh;
            parameters[15].Value = model.sdkdjse;
            parameters[16].Value = model.sl;
            parameters[17].Value = model.sqq;
            parameters[18].Value = model.sqz;
            parameters[19].Value = model.zspm;
            parameters[20].Value = model.zsxm;
            parameters[21].Value = model.zszm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Looks up the row by both bxh and lc and converts only the first row returned, or returns
        /// null when nothing matches. The query has no ORDER BY, so if more than one row matched,
        /// which one comes first is not fixed.
        /// </summary>
        public Model.TS_DKDJMX_29901002 GetModel(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,ccxm,ccxmbz,djxh,dkdjbs,dkdjxm,dkdjynse,jmse,jmsxm,jmxzdm,jsyj,lc,mc,pzxh,sbh,sdkdjse,sl,sqq,sqz,zspm,zsxm,zszm from TS_DKDJMX_29901002 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Removes every row whose bxh equals inBXH, whatever its lc, and then inserts each model
        /// in list order. Each insert uses the model's own bxh, not inBXH. For example, with inBXH
        /// = 5 and items whose bxh is 6, rows under 5 are removed and new rows appear under 6. An
        /// empty list sends only the delete, and a null list throws in the foreach before anything
        /// runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_DKDJMX_29901002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_DKDJMX_29901002 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_DKDJMX_29901002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
