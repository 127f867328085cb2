/*
 * Reads and writes table TS_CXS_CJJZSYMXB, looked up by CJSYUUID, as Model.TS_CXS_CJJZSYMXB
 * objects through calls on DbHelperSQL. GetList and GetModel fetch rows and hand them to
 * DataRowToModel, which maps the upper-case columns to the model's lower-case fields. Writes take
 * their insert text from GetAddSql: Add sends one insert on its own, Delete removes by key, and
 * DeleteAddTran queues a delete for one key ahead of a list of inserts and sends them in one call.
 * The nineteen column names are repeated in each select, the insert and the mapping, so they must
 * be kept in step.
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
    /// 数据访问类:TS_CXS_CJJZSYMXB
    /// </summary>
    public class TS_CXS_CJJZSYMXB
    {
        /// <summary>
        /// Each of the nineteen columns is copied only when the cell is not null and its text is
        /// non-empty, so DBNull cells leave the model's initial values. A null row returns an
        /// unfilled model rather than null, and a missing column throws on the indexer.
        /// </summary>
        public Model.TS_CXS_CJJZSYMXB DataRowToModel(DataRow row)
        {
            Model.TS_CXS_CJJZSYMXB model = new Model.TS_CXS_CJJZSYMXB();
            if (row != null)
            {
                if ((row["CJSYUUID"] != null) && (row["CJSYUUID"].ToString() != ""))
                {
                    model.cjsyuuid = row["CJSYUUID"].ToString();
                }
                if ((row["FYXXUUID"] != null) && (row["FYXXUUID"].ToString() != ""))
                {
                    model.fyxxuuid = row["FYXXUUID"].ToString();
                }
                if ((row["FCYZ"] != null) && (row["FCYZ"].ToString() != ""))
                {
                    // The five decimal columns are FCYZ, CZWYZ, CZFCMJ, JSBL and JMSHJ. Each is
                    // parsed from its text with the current culture, so a cell holding 12.5 comes
                    // back as 12.5m, and text that is not a number throws FormatException.
                    model.fcyz = decimal.Parse(row["FCYZ"].ToString());
                }
                if ((row["CZWYZ"] != null) && (row["CZWYZ"].ToString() != ""))
                {
                    model.czwyz = decimal.Parse(row["CZWYZ"].ToString());
                }
                if ((row["CZFCMJ"] != null) && (row["CZFCMJ"].ToString() != ""))
                {
                    model.czfcmj = decimal.Parse(row["CZFCMJ"].ToString());
                }
                if ((row["JSBL"] != null) && (row["JSBL"].ToString() != ""))
                {
                    model.jsbl = decimal.Parse(row["JSBL"].ToString());
                }
                if ((row["YXQQ"] != null) && (row["YXQQ"].ToString() != ""))
                {
                    // The other fourteen columns, including YXQQ, YXQZ, LRRQ and XGRQ, are copied
                    // as the cell's ToString text and not parsed into any other type.
                    model.yxqq = row["YXQQ"].ToString();
                }
                if ((row["YXQZ"] != null) && (row["YXQZ"].ToString() != ""))
                {
                    model.yxqz = row["YXQZ"].ToString();
                }
                if ((row["YCJSYUUID"] != null) && (row["YCJSYUUID"].ToString() != ""))
                {
                    model.ycjsyuuid = row["YCJSYUUID"].ToString();
                }
                if ((row["ZSPM_DM"] != null) && (row["ZSPM_DM"].ToString() != ""))
                {
                    model.zspm_dm = row["ZSPM_DM"].ToString();
                }
                if ((row["YXBZ"] != null) && (row["YXBZ"].ToString() != ""))
                {
                    model.yxbz = row["YXBZ"].ToString();
                }
                if ((row["BGBM"] != null) && (row["BGBM"].ToString() != ""))
                {
                    model.bgbm = row["BGBM"].ToString();
                }
                if ((row["LRR_DM"] != null) && (row["LRR_DM"].ToString() != ""))
                {
                    model.lrr_dm = row["LRR_DM"].ToString();
                }
                if ((row["LRRQ"] != null) && (row["LRRQ"].ToString() != ""))
                {
                    model.lrrq = row["LRRQ"].ToString();
                }
                if ((row["XGR_DM"] != null) && (row["XGR_DM"].ToString() != ""))
                {
                    model.xgr_dm = row["XGR_DM"].ToString();
                }
                if ((row["XGRQ"] != null) && (row["XGRQ"].ToString() != ""))
                {
                    model.xgrq = row["XGRQ"].ToString();
                }
                if ((row["SJGSDQ"] != null) && (row["SJGSDQ"].ToString() != ""))
                {
                    model.sjgsdq = row["SJGSDQ"].ToString();
                }
                if ((row["JMXZDMXX"] != null) && (row["JMXZDMXX"].ToString() != ""))
                {
                    model.jmxzdmxx = row["JMXZDMXX"].ToString();
                }
                if ((row["JMSHJ"] != null) && (row["JMSHJ"].ToString() != ""))
                {
                    model.jmshj = decimal.Parse(row["JMSHJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// An empty or whitespace strWhere returns the whole table. Other text is appended after
        /// "where" as given, and a null strWhere throws at Trim before any query is sent.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CJSYUUID,FYXXUUID,FCYZ,CZWYZ,CZFCMJ,JSBL,YXQQ,YXQZ,YCJSYUUID,ZSPM_DM,YXBZ,BGBM,LRR_DM,LRRQ,XGR_DM,XGRQ,SJGSDQ,JMXZDMXX,JMSHJ ");
            builder.Append(" FROM TS_CXS_CJJZSYMXB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert without running it, returning the SQL text as Key and a new
        /// SqlParameter[] as an object Value. A new array per call means no parameter object is
        /// shared between queued commands, which matters because a SqlParameter can sit in only one
        /// command's collection at a time.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CXS_CJJZSYMXB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_CJJZSYMXB(");
            builder.Append("CJSYUUID,FYXXUUID,FCYZ,CZWYZ,CZFCMJ,JSBL,YXQQ,YXQZ,YCJSYUUID,ZSPM_DM,YXBZ,BGBM,LRR_DM,LRRQ,XGR_DM,XGRQ,SJGSDQ,JMXZDMXX,JMSHJ)");
            builder.Append(" values (");
            builder.Append("@CJSYUUID,@FYXXUUID,@FCYZ,@CZWYZ,@CZFCMJ,@JSBL,@YXQQ,@YXQZ,@YCJSYUUID,@ZSPM_DM,@YXBZ,@BGBM,@LRR_DM,@LRRQ,@XGR_DM,@XGRQ,@SJGSDQ,@JMXZDMXX,@JMSHJ)");
            // Index i of this array must line up with the i-th name in the insert text, from 0 for
            // CJSYUUID through 18 for JMSHJ.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CJSYUUID", SqlDbType.VarChar, 500), new SqlParameter("@FYXXUUID", SqlDbType.VarChar, 500), new SqlParameter("@FCYZ", SqlDbType.Decimal, 9), new SqlParameter("@CZWYZ", SqlDbType.Decimal, 9), new SqlParameter("@CZFCMJ", SqlDbType.Decimal, 9), new SqlParameter("@JSBL", SqlDbType.Decimal, 9), new SqlParameter("@YXQQ", SqlDbType.VarChar, 500), new SqlParameter("@YXQZ", SqlDbType.VarChar, 500), new SqlParameter("@YCJSYUUID", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM_DM", SqlDbType.VarChar, 500), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500), new SqlParameter("@BGBM", SqlDbType.VarChar, 500), new SqlParameter("@LRR_DM", SqlDbType.VarChar, 500), new SqlParameter("@LRRQ", SqlDbType.VarChar, 500), new SqlParameter("@XGR_DM", SqlDbType.VarChar, 500), new SqlParameter("@XGRQ", SqlDbType.VarChar, 500), new SqlParameter("@SJGSDQ", SqlDbType.VarChar, 500), new SqlParameter("@JMXZDMXX", SqlDbType.VarChar, 500), new SqlParameter("@JMSHJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.cjsyuuid;
            parameters[1].Value = model.fyxxuuid;
            parameters[2].Value = model.fcyz;
            parameters[3].Value = model.czwyz;
            parameters[4].Value = model.czfcmj;
            parameters[5].Value = model.jsbl;
            parameters[6].Value = model.yxqq;
            parameters[7].Value = model.yxqz;
            parameters[8].Value = model.ycjsyuuid;
            parameters[9].Value = model.zspm_dm;
            parameters[10].Value = model.yxbz;
            parameters[11].Value = model.bgbm;
            parameters[12].Value = model.lrr_dm;
            parameters[13].Value = model.lrrq;
            parameters[14].Value = model.xgr_dm;
            parameters[15].Value = model.xgrq;
            parameters[16].Value = model.sjgsdq;
            parameters[17].Value = model.jmxzdmxx;
            parameters[18].Value = model.jmshj;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row whose CJSYUUID equals the argument. Returns true only when
        /// DbHelperSQL.ExecuteSql returns a positive number, and false for zero or less.
        /// </summary>
        public bool Delete(string cjsyuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_CJJZSYMXB ");
            builder.Append(" where CJSYUUID=@CJSYUUID ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CJSYUUID", SqlDbType.VarChar, 500) };
            parameters[0].Value = cjsyuuid;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs the single insert from GetAddSql directly. The cast of cmd.Value back to
        /// SqlParameter[] holds because GetAddSql always stores that type there, and the result is
        /// true only when ExecuteSql returns a positive number.
        /// </summary>
        public bool Add(Model.TS_CXS_CJJZSYMXB model)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up by CJSYUUID and maps only the first row of the first returned table. With no
        /// match it returns null, so callers must check before use.
        /// </summary>
        public Model.TS_CXS_CJJZSYMXB GetModel(string cjsyuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CJSYUUID,FYXXUUID,FCYZ,CZWYZ,CZFCMJ,JSBL,YXQQ,YXQZ,YCJSYUUID,ZSPM_DM,YXBZ,BGBM,LRR_DM,LRRQ,XGR_DM,XGRQ,SJGSDQ,JMXZDMXX,JMSHJ from TS_CXS_CJJZSYMXB ");
            builder.Append(" where CJSYUUID=@CJSYUUID ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CJSYUUID", SqlDbType.VarChar, 500) };
            parameters[0].Value = cjsyuuid;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Queues the delete for cjsyuuid ahead of the inserts and sends the whole list through one
        /// ExecuteSqlTran call. Only rows matching the argument are deleted first, so a model
        /// carrying another CJSYUUID is inserted beside whatever rows already hold that key. A null
        /// lst throws in the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(string cjsyuuid, List<Model.TS_CXS_CJJZSYMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CXS_CJJZSYMXB ");
                builder.Append(" where CJSYUUID=@CJSYUUID ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CJSYUUID", SqlDbType.VarChar, 500) };
                parameters[0].Value = cjsyuuid;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CXS_CJJZSYMXB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
