/*
 * Maps table TS_FCS_21001004 to and from Model.TS_FCS_21001004 through DbHelperSQL. Rows are
 * addressed by the pair bxh and lc: Delete and GetModel match both, while DeleteAddTran works on
 * every row sharing one bxh. Reads come back as DataSets whose column list matches DataRowToModel,
 * which copies one DataRow into a model and leaves fields at their defaults where a column is
 * empty. DeleteAddTran replaces a whole bxh group by queuing one delete, then one insert per model
 * built by GetAddSql, and handing the queue to DbHelperSQL.ExecuteSqlTran. The class holds no
 * state, so each call builds its own SQL and parameters.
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
    /// 数据访问类:TS_FCS_21001004
    /// </summary>
    public class TS_FCS_21001004
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged; no SQL is built here.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_FCS_21001004");
        }
        /// <summary>
        /// Copies one row into a new model, column by column. Every listed column must exist in the
        /// row's table, or the DataRow indexer throws. A DBNull value prints as an empty string, so
        /// null columns are skipped and the model keeps its default. A null row yields an empty
        /// model rather than null, so callers can't tell the two apart by the return value alone.
        /// </summary>
        public Model.TS_FCS_21001004 DataRowToModel(DataRow row)
        {
            Model.TS_FCS_21001004 model = new Model.TS_FCS_21001004();
            if (row != null)
            {
                // Integer columns are parsed from their text form. Text that isn't a whole number
                // makes int.Parse throw FormatException, which ends the whole conversion.
                if ((row["bdh"] != null) && (row["bdh"].ToString() != ""))
                {
                    model.bdh = int.Parse(row["bdh"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["czfmc"] != null) && (row["czfmc"].ToString() != ""))
                {
                    model.czfmc = row["czfmc"].ToString();
                }
                if ((row["czfsbh"] != null) && (row["czfsbh"].ToString() != ""))
                {
                    model.czfsbh = row["czfsbh"].ToString();
                }
                // Decimal columns also round-trip through text and decimal.Parse under the current
                // culture. For example, a stored 12.5 becomes "12.5" and then 12.5m; any parse
                // failure throws.
                if ((row["czmj"] != null) && (row["czmj"].ToString() != ""))
                {
                    model.czmj = decimal.Parse(row["czmj"].ToString());
                }
                if ((row["dlr"] != null) && (row["dlr"].ToString() != ""))
                {
                    model.dlr = row["dlr"].ToString();
                }
                if ((row["dlrsfzh"] != null) && (row["dlrsfzh"].ToString() != ""))
                {
                    model.dlrsfzh = row["dlrsfzh"].ToString();
                }
                if ((row["fcbh"] != null) && (row["fcbh"].ToString() != ""))
                {
                    model.fcbh = row["fcbh"].ToString();
                }
                if ((row["fcmc"] != null) && (row["fcmc"].ToString() != ""))
                {
                    model.fcmc = row["fcmc"].ToString();
                }
                if ((row["fcyt"] != null) && (row["fcyt"].ToString() != ""))
                {
                    model.fcyt = row["fcyt"].ToString();
                }
                if ((row["glbm"] != null) && (row["glbm"].ToString() != ""))
                {
                    model.glbm = row["glbm"].ToString();
                }
                // Columns such as htrqq and htrqz are kept as plain strings; no date parsing
                // happens here, so their format is whatever the database value prints as.
                if ((row["htrqq"] != null) && (row["htrqq"].ToString() != ""))
                {
                    model.htrqq = row["htrqq"].ToString();
                }
                if ((row["htrqz"] != null) && (row["htrqz"].ToString() != ""))
                {
                    model.htrqz = row["htrqz"].ToString();
                }
                if ((row["htzjsr"] != null) && (row["htzjsr"].ToString() != ""))
                {
                    model.htzjsr = decimal.Parse(row["htzjsr"].ToString());
                }
                if ((row["jd"] != null) && (row["jd"].ToString() != ""))
                {
                    model.jd = row["jd"].ToString();
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if ((row["jmxzdm"] != null) && (row["jmxzdm"].ToString() != ""))
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jmxzmc"] != null) && (row["jmxzmc"].ToString() != ""))
                {
                    model.jmxzmc = row["jmxzmc"].ToString();
                }
                if ((row["jmzjsr"] != null) && (row["jmzjsr"].ToString() != ""))
                {
                    model.jmzjsr = decimal.Parse(row["jmzjsr"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["nsrlb"] != null) && (row["nsrlb"].ToString() != ""))
                {
                    model.nsrlb = row["nsrlb"].ToString();
                }
                if ((row["nsrmc"] != null) && (row["nsrmc"].ToString() != ""))
                {
                    model.nsrmc = row["nsrmc"].ToString();
                }
                if ((row["nsrsbh"] != null) && (row["nsrsbh"].ToString() != ""))
                {
                    model.nsrsbh = row["nsrsbh"].ToString();
                }
                if ((row["qtdz"] != null) && (row["qtdz"].ToString() != ""))
                {
                    model.qtdz = row["qtdz"].ToString();
                }
                if ((row["qx"] != null) && (row["qx"].ToString() != ""))
                {
                    model.qx = row["qx"].ToString();
                }
                if ((row["sbrqq"] != null) && (row["sbrqq"].ToString() != ""))
                {
                    model.sbrqq = row["sbrqq"].ToString();
                }
                if ((row["sbrqz"] != null) && (row["sbrqz"].ToString() != ""))
                {
                    model.sbrqz = row["sbrqz"].ToString();
                }
                if ((row["sbzjsr"] != null) && (row["sbzjsr"].ToString() != ""))
                {
                    model.sbzjsr = decimal.Parse(row["sbzjsr"].ToString());
                }
                if ((row["sfzjhm"] != null) && (row["sfzjhm"].ToString() != ""))
                {
                    model.sfzjhm = row["sfzjhm"].ToString();
                }
                if ((row["sfzjlx"] != null) && (row["sfzjlx"].ToString() != ""))
                {
                    model.sfzjlx = row["sfzjlx"].ToString();
                }
                if ((row["sfzjmc"] != null) && (row["sfzjmc"].ToString() != ""))
                {
                    model.sfzjmc = row["sfzjmc"].ToString();
                }
                if ((row["sheng"] != null) && (row["sheng"].ToString() != ""))
                {
                    model.sheng = row["sheng"].ToString();
                }
                if ((row["shi"] != null) && (row["shi"].ToString() != ""))
                {
                    model.shi = row["shi"].ToString();
                }
                if ((row["tbrq"] != null) && (row["tbrq"].ToString() != ""))
                {
                    model.tbrq = row["tbrq"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds a select of all 34 model columns, using the same names DataRowToModel reads, so
        /// each returned row can be passed to it. strWhere is appended as written after where: an
        /// empty or all-space string returns the whole table, and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bdh,bxh,czfmc,czfsbh,czmj,dlr,dlrsfzh,fcbh,fcmc,fcyt,glbm,htrqq,htrqz,htzjsr,jd,jmse,jmxzdm,jmxzmc,jmzjsr,lc,nsrlb,nsrmc,nsrsbh,qtdz,qx,sbrqq,sbrqz,sbzjsr,sfzjhm,sfzjlx,sfzjmc,sheng,shi,tbrq ");
            builder.Append(" FROM TS_FCS_21001004 ");
            // Trim only decides whether to add the clause; the untrimmed strWhere is what gets
            // appended.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds, without running, the parameterized insert for one model. The result pairs the
        /// SQL text (key) with its SqlParameter array boxed as object (value), the shape
        /// DeleteAddTran collects for DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_FCS_21001004 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_FCS_21001004(");
            builder.Append("bdh,bxh,czfmc,czfsbh,czmj,dlr,dlrsfzh,fcbh,fcmc,fcyt,glbm,htrqq,htrqz,htzjsr,jd,jmse,jmxzdm,jmxzmc,jmzjsr,lc,nsrlb,nsrmc,nsrsbh,qtdz,qx,sbrqq,sbrqz,sbzjsr,sfzjhm,sfzjlx,sfzjmc,sheng,shi,tbrq)");
            builder.Append(" values (");
            builder.Append("@bdh,@bxh,@czfmc,@czfsbh,@czmj,@dlr,@dlrsfzh,@fcbh,@fcmc,@fcyt,@glbm,@htrqq,@htrqz,@htzjsr,@jd,@jmse,@jmxzdm,@jmxzmc,@jmzjsr,@lc,@nsrlb,@nsrmc,@nsrsbh,@qtdz,@qx,@sbrqq,@sbrqz,@sbzjsr,@sfzjhm,@sfzjlx,@sfzjmc,@sheng,@shi,@tbrq)");
            // Parameters are matched to values by array index, so index i here must line up with
            // the assignment to parameters[i] below. Adding or reordering a column means changing
            // the column list, the placeholder list, this array and the assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@czfmc", SqlDbType.VarChar, 500), new SqlParameter("@czfsbh", SqlDbType.VarChar, 500), new SqlParameter("@czmj", SqlDbType.Decimal, 9), new SqlParameter("@dlr", SqlDbType.VarChar, 500), new SqlParameter("@dlrsfzh", SqlDbType.VarChar, 500), new SqlParameter("@fcbh", SqlDbType.VarChar, 500), new SqlParameter("@fcmc", SqlDbType.VarChar, 500), new SqlParameter("@fcyt", SqlDbType.VarChar, 500), new SqlParameter("@glbm", SqlDbType.VarChar, 500), new SqlParameter("@htrqq", SqlDbType.VarChar, 500), new SqlParameter("@htrqz", SqlDbType.VarChar, 500), new SqlParameter("@htzjsr", SqlDbType.Decimal, 9), new SqlParameter("@jd", SqlDbType.VarChar, 500), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jmxzmc", SqlDbType.VarChar, 500), new SqlParameter("@jmzjsr", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@nsrlb", SqlDbType.VarChar, 500), new SqlParameter("@nsrmc", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@qtdz", SqlDbType.VarChar, 500), new SqlParameter("@qx", SqlDbType.VarChar, 500), new SqlParameter("@sbrqq", SqlDbType.VarChar, 500), new SqlParameter("@sbrqz", SqlDbType.VarChar, 500), new SqlParameter("@sbzjsr", SqlDbType.Decimal, 9), new SqlParameter("@sfzjhm", SqlDbType.VarChar, 500), new SqlParameter("@sfzjlx", SqlDbType.VarChar, 500), new SqlParameter("@sfzjmc", SqlDbType.VarChar, 500), new SqlParameter("@sheng", SqlDbType.VarChar, 500), new SqlParameter("@shi", SqlDbType.VarChar, 500), new SqlParameter("@tbrq", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bdh;
            parameters[1].Value = model.bxh;
            parameters[2].Value = model.czfmc;
            parameters[3].Value = model.czfsbh;
            parameters[4].Value = model.czmj;
            parameters[5].Value = model.dlr;
            parameters[6].Value = model.dlrsfzh;
            parameters[7].Value = model.fcbh;
            parameters[8].Value = model.fcmc;
            parameters[9].Value = model.fcyt;
            parameters[10].Value = model.glbm;
            parameters[11].Value = model.htrqq;
            parameters[12].Value = model.htrqz;
            parameters[13].Value = model.htzjsr;
            parameters[14].Value = model.jd;
            parameters[15].Value = model.jmse;
            parameters[16].Value = model.jmxzdm;
            parameters[17].Value = model.jmxzmc;
            parameters[18].Value = model.jmzjsr;
            parameters[19].Value = model.lc;
            parameters[20].Value = model.nsrlb;
            parameters[21].Value = model.nsrmc;
            parameters[22].Value = model.nsrsbh;
            parameters[23].Value = model.qtdz;
            parameters[24].Value = model.qx;
            parameters[25].Value = model.sbrqq;
            parameters[26].Value = model.sbrqz;
            parameters[27].Value = model.sbzjsr;
            parameters[28].Value = model.sfzjhm;
            parameters[29].Value = model.sfzjlx;
            parameters[30].Value = model.sfzjmc;
            parameters[31].Value = model.sheng;
            parameters[32].Value = model.shi;
            parameters[33].Value = model.tbrq;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the row matching both keys. Returns true when DbHelperSQL.ExecuteSql reports a
        /// count above zero, and false when nothing matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_FCS_21001004 ");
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
        /// Looks up one row by bxh and lc and converts it with DataRowToModel. Returns null when
        /// the query yields no rows; if several rows share the pair, only the first one returned is
        /// used.
        /// </summary>
        public Model.TS_FCS_21001004 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bdh,bxh,czfmc,czfsbh,czmj,dlr,dlrsfzh,fcbh,fcmc,fcyt,glbm,htrqq,htrqz,htzjsr,jd,jmse,jmxzdm,jmxzmc,jmzjsr,lc,nsrlb,nsrmc,nsrsbh,qtdz,qx,sbrqq,sbrqz,sbzjsr,sfzjhm,sfzjlx,sfzjmc,sheng,shi,tbrq from TS_FCS_21001004 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // set.Tables[0] expects the query to yield at least one table; the row count then
            // decides between a model and null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces every row for inBXH with the models in lst. The delete matches on bxh alone, so
        /// every lc value in that group is removed, not just one. Each insert uses the item's own
        /// bxh rather than inBXH. With an empty lst only the delete is queued, which clears the
        /// group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_FCS_21001004> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_FCS_21001004 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_FCS_21001004 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The whole queue goes to DbHelperSQL.ExecuteSqlTran in one call; this method returns
            // nothing, so it gives the caller no count of rows written.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
