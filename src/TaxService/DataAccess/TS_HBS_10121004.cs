/*
 * Maps the TS_HBS_10121004 table, with its eighteen lower-case columns, to and from
 * Model.TS_HBS_10121004 through DbHelperSQL. Rows are read as DataSets and turned into models by
 * DataRowToModel, which GetModel applies to the first row found for a bxh and lc pair. Single rows
 * are removed by that pair. DeleteAddTran rewrites every row sharing one bxh by queuing a delete
 * followed by the inserts GetAddSql builds. The select lists, the insert lists and the parameter
 * indexes name the columns in the same order and must change together.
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
    /// 数据访问类:TS_HBS_10121004
    /// </summary>
    public class TS_HBS_10121004
    {
        /// <summary>
        /// Hands the BXH column name and this table's name to DbHelperSQL.GetMaxID and returns
        /// whatever it gives back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121004");
        }
        /// <summary>
        /// Fills the model field by field in the column order of the select. A field is set only
        /// when its column is non-null and has non-empty text, so database NULLs leave defaults in
        /// place. The decimal columns go through decimal.Parse and bxh and lc go through int.Parse;
        /// either throws a FormatException on text it cannot read, and indexing a column the row
        /// lacks throws as well. With a null row, a default model is returned.
        /// </summary>
        public Model.TS_HBS_10121004 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121004 model = new Model.TS_HBS_10121004();
            if (row != null)
            {
                if ((row["bjcbxs"] != null) && (row["bjcbxs"].ToString() != ""))
                {
                    model.bjcbxs = decimal.Parse(row["bjcbxs"].ToString());
                }
                if ((row["bzxz"] != null) && (row["bzxz"].ToString() != ""))
                {
                    model.bzxz = decimal.Parse(row["bzxz"].ToString());
                }
                if ((row["cbfbs"] != null) && (row["cbfbs"].ToString() != ""))
                {
                    model.cbfbs = decimal.Parse(row["cbfbs"].ToString());
                }
                if ((row["cbtsxs"] != null) && (row["cbtsxs"].ToString() != ""))
                {
                    model.cbtsxs = decimal.Parse(row["cbtsxs"].ToString());
                }
                if ((row["jcfbs"] != null) && (row["jcfbs"].ToString() != ""))
                {
                    model.jcfbs = decimal.Parse(row["jcfbs"].ToString());
                }
                if ((row["jsyj"] != null) && (row["jsyj"].ToString() != ""))
                {
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
                }
                if ((row["lcyscb"] != null) && (row["lcyscb"].ToString() != ""))
                {
                    model.lcyscb = row["lcyscb"].ToString();
                }
                if ((row["pfkmc"] != null) && (row["pfkmc"].ToString() != ""))
                {
                    model.pfkmc = row["pfkmc"].ToString();
                }
                if ((row["sybh"] != null) && (row["sybh"].ToString() != ""))
                {
                    model.sybh = row["sybh"].ToString();
                }
                if ((row["yf"] != null) && (row["yf"].ToString() != ""))
                {
                    model.yf = row["yf"].ToString();
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zysd"] != null) && (row["zysd"].ToString() != ""))
                {
                    model.zysd = row["zysd"].ToString();
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["cbbz15"] != null) && (row["cbbz15"].ToString() != ""))
                {
                    model.cbbz15 = row["cbbz15"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["syyxqq"] != null) && (row["syyxqq"].ToString() != ""))
                {
                    model.syyxqq = row["syyxqq"].ToString();
                }
                if ((row["syyxqz"] != null) && (row["syyxqz"].ToString() != ""))
                {
                    model.syyxqz = row["syyxqz"].ToString();
                }
                if ((row["zspm_mc"] != null) && (row["zspm_mc"].ToString() != ""))
                {
                    model.zspm_mc = row["zspm_mc"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Selects all eighteen columns. When strWhere is non-blank it is added after " where " as
        /// raw SQL text; blank input returns the whole table, and null input throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bjcbxs,bzxz,cbfbs,cbtsxs,jcfbs,jsyj,lcyscb,pfkmc,sybh,yf,zspm,zysd,bxh,cbbz15,lc,syyxqq,syyxqz,zspm_mc ");
            builder.Append(" FROM TS_HBS_10121004 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Assembles, without executing, the insert for one model as a pair of SQL text and
        /// parameter array, for DeleteAddTran to queue. Decimal parameters are declared with size
        /// 9, and text parameters as VarChar of 500. The numbered assignments below rely on the
        /// array keeping the same order as the column list, so reordering one without the other
        /// writes values into the wrong columns.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121004 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121004(");
            builder.Append("bjcbxs,bzxz,cbfbs,cbtsxs,jcfbs,jsyj,lcyscb,pfkmc,sybh,yf,zspm,zysd,bxh,cbbz15,lc,syyxqq,syyxqz,zspm_mc)");
            builder.Append(" values (");
            builder.Append("@bjcbxs,@bzxz,@cbfbs,@cbtsxs,@jcfbs,@jsyj,@lcyscb,@pfkmc,@sybh,@yf,@zspm,@zysd,@bxh,@cbbz15,@lc,@syyxqq,@syyxqz,@zspm_mc)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bjcbxs", SqlDbType.Decimal, 9), new SqlParameter("@bzxz", SqlDbType.Decimal, 9), new SqlParameter("@cbfbs", SqlDbType.Decimal, 9), new SqlParameter("@cbtsxs", SqlDbType.Decimal, 9), new SqlParameter("@jcfbs", SqlDbType.Decimal, 9), new SqlParameter("@jsyj", SqlDbType.Decimal, 9), new SqlParameter("@lcyscb", SqlDbType.VarChar, 500), new SqlParameter("@pfkmc", SqlDbType.VarChar, 500), new SqlParameter("@sybh", SqlDbType.VarChar, 500), new SqlParameter("@yf", SqlDbType.VarChar, 500), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zysd", SqlDbType.VarChar, 500), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@cbbz15", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@syyxqq", SqlDbType.VarChar, 500), new SqlParameter("@syyxqz", SqlDbType.VarChar, 500), new SqlParameter("@zspm_mc", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bjcbxs;
            parameters[1].Value = model.bzxz;
            parameters[2].Value = model.cbfbs;
            parameters[3].Value = model.cbtsxs;
            parameters[4].Value = model.jcfbs;
            parameters[5].Value = model.jsyj;
            parameters[6].Value = model.lcyscb;
            parameters[7].Value = model.pfkmc;
            parameters[8].Value = model.sybh;
            parameters[9].Value = model.yf;
            parameters[10].Value = model.zspm;
            parameters[11].Value = model.zysd;
            parameters[12].Value = model.bxh;
            parameters[13].Value = model.cbbz15;
            parameters[14].Value = model.lc;
            parameters[15].Value = model.syyxqq;
            parameters[16].Value = model.syyxqz;
            parameters[17].Value = model.zspm_mc;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the row matching both keys. The result is true only when DbHelperSQL.ExecuteSql
        /// returns more than zero, and false otherwise.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121004 ");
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
        /// Fetches by the bxh and lc pair. When the first table of the result has rows, only the
        /// first one is mapped; when it has none, null is returned.
        /// </summary>
        public Model.TS_HBS_10121004 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bjcbxs,bzxz,cbfbs,cbtsxs,jcfbs,jsyj,lcyscb,pfkmc,sybh,yf,zspm,zysd,bxh,cbbz15,lc,syyxqq,syyxqz,zspm_mc from TS_HBS_10121004 ");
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
        /// Builds the command list in a set order: one delete of every row whose bxh equals inBXH,
        /// then an insert for each model in lst. The whole list is passed once to
        /// DbHelperSQL.ExecuteSqlTran. Because the delete is queued first, reinserting rows that
        /// carry an existing bxh and lc does not meet the old rows. Inserted rows keep each model's
        /// own bxh, which is not checked against inBXH. An empty lst produces only the delete, and
        /// a null lst throws before ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, IList<Model.TS_HBS_10121004> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121004 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121004 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
