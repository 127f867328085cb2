/*
 * Reads and writes table TS_CXS_CZJZSYMXB, looked up by czsyuuid, as Model.TS_CXS_CZJZSYMXB
 * objects through calls on DbHelperSQL. GetList and GetModel return DataSets whose rows
 * DataRowToModel maps field by field. GetAddSql builds the insert used by Add, which runs it
 * alone, and by DeleteAddTran, which queues it after a delete of one key and sends the batch in
 * one call; Delete runs that key delete alone. The twenty-six lower-case column names appear in
 * both selects, the insert and the mapping, so a change must touch all four in the same order.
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
    /// 数据访问类:TS_CXS_CZJZSYMXB
    /// </summary>
    public class TS_CXS_CZJZSYMXB
    {
        /// <summary>
        /// A column is copied only when its cell is not null and prints as non-empty text, so a
        /// DBNull cell leaves that model field at its initial value. A null row returns an unfilled
        /// model, and a row lacking any of the twenty-six columns throws on the indexer.
        /// </summary>
        public Model.TS_CXS_CZJZSYMXB DataRowToModel(DataRow row)
        {
            Model.TS_CXS_CZJZSYMXB model = new Model.TS_CXS_CZJZSYMXB();
            if (row != null)
            {
                if ((row["bgbm"] != null) && (row["bgbm"].ToString() != ""))
                {
                    model.bgbm = row["bgbm"].ToString();
                }
                if ((row["czfnsrmc"] != null) && (row["czfnsrmc"].ToString() != ""))
                {
                    model.czfnsrmc = row["czfnsrmc"].ToString();
                }
                if ((row["czfnsrsbh"] != null) && (row["czfnsrsbh"].ToString() != ""))
                {
                    model.czfnsrsbh = row["czfnsrsbh"].ToString();
                }
                if ((row["czmj"] != null) && (row["czmj"].ToString() != ""))
                {
                    // The five decimal columns are czmj, htzjzsr, jmshj, sbzjsr and sl_1. Each
                    // goes through ToString and decimal.Parse under the current culture, so a cell
                    // of 80.25 returns 80.25m, while non-numeric text throws FormatException.
                    model.czmj = decimal.Parse(row["czmj"].ToString());
                }
                if ((row["czsyuuid"] != null) && (row["czsyuuid"].ToString() != ""))
                {
                    model.czsyuuid = row["czsyuuid"].ToString();
                }
                if ((row["fyxxuuid"] != null) && (row["fyxxuuid"].ToString() != ""))
                {
                    model.fyxxuuid = row["fyxxuuid"].ToString();
                }
                if ((row["htydzlqq"] != null) && (row["htydzlqq"].ToString() != ""))
                {
                    // The other twenty-one columns, htydzlqq among them, are kept as the cell's
                    // ToString output without parsing or trimming.
                    model.htydzlqq = row["htydzlqq"].ToString();
                }
                if ((row["htydzlqz"] != null) && (row["htydzlqz"].ToString() != ""))
                {
                    model.htydzlqz = row["htydzlqz"].ToString();
                }
                if ((row["htzjzsr"] != null) && (row["htzjzsr"].ToString() != ""))
                {
                    model.htzjzsr = decimal.Parse(row["htzjzsr"].ToString());
                }
                if ((row["jmshj"] != null) && (row["jmshj"].ToString() != ""))
                {
                    model.jmshj = decimal.Parse(row["jmshj"].ToString());
                }
                if ((row["jmxzdmxx"] != null) && (row["jmxzdmxx"].ToString() != ""))
                {
                    model.jmxzdmxx = row["jmxzdmxx"].ToString();
                }
                if ((row["lrr_dm"] != null) && (row["lrr_dm"].ToString() != ""))
                {
                    model.lrr_dm = row["lrr_dm"].ToString();
                }
                if ((row["lrrq"] != null) && (row["lrrq"].ToString() != ""))
                {
                    model.lrrq = row["lrrq"].ToString();
                }
                if ((row["pkbz"] != null) && (row["pkbz"].ToString() != ""))
                {
                    model.pkbz = row["pkbz"].ToString();
                }
                if ((row["sbzjsr"] != null) && (row["sbzjsr"].ToString() != ""))
                {
                    model.sbzjsr = decimal.Parse(row["sbzjsr"].ToString());
                }
                if ((row["sbzjsszlqq"] != null) && (row["sbzjsszlqq"].ToString() != ""))
                {
                    model.sbzjsszlqq = row["sbzjsszlqq"].ToString();
                }
                if ((row["sbzjsszlqz"] != null) && (row["sbzjsszlqz"].ToString() != ""))
                {
                    model.sbzjsszlqz = row["sbzjsszlqz"].ToString();
                }
                if ((row["sjgsdq"] != null) && (row["sjgsdq"].ToString() != ""))
                {
                    model.sjgsdq = row["sjgsdq"].ToString();
                }
                if ((row["sl_1"] != null) && (row["sl_1"].ToString() != ""))
                {
                    model.sl_1 = decimal.Parse(row["sl_1"].ToString());
                }
                if ((row["xgr_dm"] != null) && (row["xgr_dm"].ToString() != ""))
                {
                    model.xgr_dm = row["xgr_dm"].ToString();
                }
                if ((row["xgrq"] != null) && (row["xgrq"].ToString() != ""))
                {
                    model.xgrq = row["xgrq"].ToString();
                }
                if ((row["yczsyuuid"] != null) && (row["yczsyuuid"].ToString() != ""))
                {
                    model.yczsyuuid = row["yczsyuuid"].ToString();
                }
                if ((row["yxbz"] != null) && (row["yxbz"].ToString() != ""))
                {
                    model.yxbz = row["yxbz"].ToString();
                }
                if ((row["yxqq"] != null) && (row["yxqq"].ToString() != ""))
                {
                    model.yxqq = row["yxqq"].ToString();
                }
                if ((row["yxqz"] != null) && (row["yxqz"].ToString() != ""))
                {
                    model.yxqz = row["yxqz"].ToString();
                }
                if ((row["zspm_dm"] != null) && (row["zspm_dm"].ToString() != ""))
                {
                    model.zspm_dm = row["zspm_dm"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// With an empty or whitespace strWhere every row is returned. Any other text is appended
        /// after "where" as given, and a null strWhere throws at Trim before any query is sent.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bgbm,czfnsrmc,czfnsrsbh,czmj,czsyuuid,fyxxuuid,htydzlqq,htydzlqz,htzjzsr,jmshj,jmxzdmxx,lrr_dm,lrrq,pkbz,sbzjsr,sbzjsszlqq,sbzjsszlqz,sjgsdq,sl_1,xgr_dm,xgrq,yczsyuuid,yxbz,yxqq,yxqz,zspm_dm ");
            builder.Append(" FROM TS_CXS_CZJZSYMXB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert without running it: Key holds the SQL text and Value a new
        /// SqlParameter[] stored as object, which Add casts back. Each call makes fresh parameter
        /// objects, so every queued insert in DeleteAddTran owns its own set; a SqlParameter cannot
        /// belong to two commands' collections at once.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CXS_CZJZSYMXB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_CZJZSYMXB(");
            builder.Append("bgbm,czfnsrmc,czfnsrsbh,czmj,czsyuuid,fyxxuuid,htydzlqq,htydzlqz,htzjzsr,jmshj,jmxzdmxx,lrr_dm,lrrq,pkbz,sbzjsr,sbzjsszlqq,sbzjsszlqz,sjgsdq,sl_1,xgr_dm,xgrq,yczsyuuid,yxbz,yxqq,yxqz,zspm_dm)");
            builder.Append(" values (");
            builder.Append("@bgbm,@czfnsrmc,@czfnsrsbh,@czmj,@czsyuuid,@fyxxuuid,@htydzlqq,@htydzlqz,@htzjzsr,@jmshj,@jmxzdmxx,@lrr_dm,@lrrq,@pkbz,@sbzjsr,@sbzjsszlqq,@sbzjsszlqz,@sjgsdq,@sl_1,@xgr_dm,@xgrq,@yczsyuuid,@yxbz,@yxqq,@yxqz,@zspm_dm)");
            // Position matters here: index 0 is bgbm and index 25 is zspm_dm, in the order of the
            // insert text. The assignments below must keep that order when a column is added.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bgbm", SqlDbType.VarChar, 500), new SqlParameter("@czfnsrmc", SqlDbType.VarChar, 500), new SqlParameter("@czfnsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@czmj", SqlDbType.Decimal, 9), new SqlParameter("@czsyuuid", SqlDbType.VarChar, 500), new SqlParameter("@fyxxuuid", SqlDbType.VarChar, 500), new SqlParameter("@htydzlqq", SqlDbType.VarChar, 500), new SqlParameter("@htydzlqz", SqlDbType.VarChar, 500), new SqlParameter("@htzjzsr", SqlDbType.Decimal, 9), new SqlParameter("@jmshj", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdmxx", SqlDbType.VarChar, 500), new SqlParameter("@lrr_dm", SqlDbType.VarChar, 500), new SqlParameter("@lrrq", SqlDbType.VarChar, 500), new SqlParameter("@pkbz", SqlDbType.VarChar, 500), new SqlParameter("@sbzjsr", SqlDbType.Decimal, 9), new SqlParameter("@sbzjsszlqq", SqlDbType.VarChar, 500), new SqlParameter("@sbzjsszlqz", SqlDbType.VarChar, 500), new SqlParameter("@sjgsdq", SqlDbType.VarChar, 500), new SqlParameter("@sl_1", SqlDbType.Decimal, 9), new SqlParameter("@xgr_dm", SqlDbType.VarChar, 500), new SqlParameter("@xgrq", SqlDbType.VarChar, 500), new SqlParameter("@yczsyuuid", SqlDbType.VarChar, 500), new SqlParameter("@yxbz", SqlDbType.VarChar, 500), new SqlParameter("@yxqq", SqlDbType.VarChar, 500), new SqlParameter("@yxqz", SqlDbType.VarChar, 500), new SqlParameter("@zspm_dm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bgbm;
            parameters[1].Value = model.czfnsrmc;
            parameters[2].Value = model.czfnsrsbh;
            parameters[3].Value = model.czmj;
            parameters[4].Value = model.czsyuuid;
            parameters[5].Value = model.fyxxuuid;
            parameters[6].Value = model.htydzlqq;
            parameters[7].Value = model.htydzlqz;
            parameters[8].Value = model.htzjzsr;
            parameters[9].Value = model.jmshj;
            parameters[10].Value = model.jmxzdmxx;
            parameters[11].Value = model.lrr_dm;
            parameters[12].Value = model.lrrq;
            parameters[13].Value = model.pkbz;
            parameters[14].Value = model.sbzjsr;
            parameters[15].Value = model.sbzjsszlqq;
            parameters[16].Value = model.sbzjsszlqz;
            parameters[17].Value = model.sjgsdq;
            parameters[18].Value = model.sl_1;
            parameters[19].Value = model.xgr_dm;
            parameters[20].Value = model.xgrq;
            parameters[21].Value = model.yczsyuuid;
            parameters[22].Value = model.yxbz;
            parameters[23].Value = model.yxqq;
            parameters[24].Value = model.yxqz;
            parameters[25].Value = model.zspm_dm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes every row whose czsyuuid matches, however many there are. Returns true only when
        /// DbHelperSQL.ExecuteSql returns a positive number, and false otherwise.
        /// </summary>
        public bool Delete(string czsyuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_CZJZSYMXB ");
            builder.Append(" where czsyuuid=@czsyuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@czsyuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = czsyuuid;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends a single insert on its own. cmd.Value is cast to SqlParameter[] because GetAddSql
        /// always stores that type, and true means ExecuteSql returned a positive number.
        /// </summary>
        public bool Add(Model.TS_CXS_CZJZSYMXB model)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Queries by czsyuuid and maps only the first row of the first table. If several rows
        /// share the key, the rest are ignored, and with no match the result is null.
        /// </summary>
        public Model.TS_CXS_CZJZSYMXB GetModel(string czsyuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bgbm,czfnsrmc,czfnsrsbh,czmj,czsyuuid,fyxxuuid,htydzlqq,htydzlqz,htzjzsr,jmshj,jmxzdmxx,lrr_dm,lrrq,pkbz,sbzjsr,sbzjsszlqq,sbzjsszlqz,sjgsdq,sl_1,xgr_dm,xgrq,yczsyuuid,yxbz,yxqq,yxqz,zspm_dm from TS_CXS_CZJZSYMXB ");
            builder.Append(" where czsyuuid=@czsyuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@czsyuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = czsyuuid;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Builds the batch in a fixed order: the delete first, then one insert per model in list
        /// order, so that, run in list order, the delete cannot remove the rows inserted after it.
        /// The batch goes to ExecuteSqlTran in one call. An empty lst only deletes the key's rows,
        /// and a null lst throws in the foreach before anything is sent. Each model keeps its own
        /// czsyuuid, which is not compared with the argument.
        /// </summary>
        public void DeleteAddTran(string czsyuuid, List<Model.TS_CXS_CZJZSYMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CXS_CZJZSYMXB ");
                builder.Append(" where czsyuuid=@czsyuuid ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@czsyuuid", SqlDbType.VarChar, 500) };
                parameters[0].Value = czsyuuid;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CXS_CZJZSYMXB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
