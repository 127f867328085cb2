/*
 * Reads and writes rows of the TS_CXS_TDSYYSXX table through the shared DbHelperSQL helper, and
 * maps between DataRow values and the Model.TS_CXS_TDSYYSXX object. Queries return either DataSets
 * or a single model built by DataRowToModel. Deletes are keyed on either the ysuuid or the syuuid
 * column. GetAddSql builds one parameterized insert as a pair of SQL text and SqlParameter array,
 * and both Add and DeleteAddTran use it, so the insert column list lives in one place.
 * DeleteAddTran puts a delete by ysuuid ahead of one insert per model and passes the whole list to
 * ExecuteSqlTran in a single call.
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
    /// 数据访问类:TS_CXS_TDSYYSXX
    /// </summary>
    public class TS_CXS_TDSYYSXX
    {
        /// <summary>
        /// Copies each column of the row into a new model, skipping any column whose text form is
        /// empty. A DBNull value prints as "", so a null column leaves its property as the model's
        /// constructor set it. A null row yields that default model instead of null. Every column
        /// named here must exist in the row's table, because the DataRow indexer throws for an
        /// unknown column name.
        /// </summary>
        public Model.TS_CXS_TDSYYSXX DataRowToModel(DataRow row)
        {
            Model.TS_CXS_TDSYYSXX model = new Model.TS_CXS_TDSYYSXX();
            if (row != null)
            {
                if ((row["bgbm"] != null) && (row["bgbm"].ToString() != ""))
                {
                    model.bgbm = row["bgbm"].ToString();
                }
                // Numeric columns are parsed from their string form, so text written by the
                // current culture is read back by the same culture; for example, a stored 12.50
                // prints as "12.50" and parses to 12.50m.
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["jmshj"] != null) && (row["jmshj"].ToString() != ""))
                {
                    model.jmshj = decimal.Parse(row["jmshj"].ToString());
                }
                if ((row["jmxxuuid1"] != null) && (row["jmxxuuid1"].ToString() != ""))
                {
                    model.jmxxuuid1 = row["jmxxuuid1"].ToString();
                }
                if ((row["jmxxuuid2"] != null) && (row["jmxxuuid2"].ToString() != ""))
                {
                    model.jmxxuuid2 = row["jmxxuuid2"].ToString();
                }
                if ((row["jmxxuuid3"] != null) && (row["jmxxuuid3"].ToString() != ""))
                {
                    model.jmxxuuid3 = row["jmxxuuid3"].ToString();
                }
                // Unlike the other columns, jmxzdmxx has no empty-text check, so a DBNull value is
                // stored as "" instead of being left untouched.
                if (row["jmxzdmxx"] != null)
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
                if ((row["sjgsdq"] != null) && (row["sjgsdq"].ToString() != ""))
                {
                    model.sjgsdq = row["sjgsdq"].ToString();
                }
                if ((row["syuuid"] != null) && (row["syuuid"].ToString() != ""))
                {
                    model.syuuid = row["syuuid"].ToString();
                }
                if ((row["tddj_dm"] != null) && (row["tddj_dm"].ToString() != ""))
                {
                    model.tddj_dm = row["tddj_dm"].ToString();
                }
                if ((row["xgr_dm"] != null) && (row["xgr_dm"].ToString() != ""))
                {
                    model.xgr_dm = row["xgr_dm"].ToString();
                }
                if ((row["xgrq"] != null) && (row["xgrq"].ToString() != ""))
                {
                    model.xgrq = row["xgrq"].ToString();
                }
                if ((row["ystdmj"] != null) && (row["ystdmj"].ToString() != ""))
                {
                    model.ystdmj = decimal.Parse(row["ystdmj"].ToString());
                }
                if ((row["ysuuid"] != null) && (row["ysuuid"].ToString() != ""))
                {
                    model.ysuuid = row["ysuuid"].ToString();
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
                if ((row["yysuuid"] != null) && (row["yysuuid"].ToString() != ""))
                {
                    model.yysuuid = row["yysuuid"].ToString();
                }
                if ((row["zspm_dm"] != null) && (row["zspm_dm"].ToString() != ""))
                {
                    model.zspm_dm = row["zspm_dm"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns every row of the table when strWhere is blank or only spaces. Otherwise the text
        /// is appended after where as literal SQL, so it must be a complete condition written
        /// against these column names. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bgbm,dwse,jmshj,jmxxuuid1,jmxxuuid2,jmxxuuid3,jmxzdmxx,lrr_dm,lrrq,sjgsdq,syuuid,tddj_dm,xgr_dm,xgrq,ystdmj,ysuuid,yxbz,yxqq,yxqz,yysuuid,zspm_dm ");
            builder.Append(" FROM TS_CXS_TDSYYSXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert for one model as a pair whose key is the SQL text and whose value is
        /// the SqlParameter array. The array is typed as object so the pair fits the command list
        /// taken by ExecuteSqlTran, and Add casts it back. Each index from 0 to 20 must line up
        /// with the parameter created at that position, so a new column needs matching entries in
        /// the column list, the values list, the array and the assignments.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CXS_TDSYYSXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_TDSYYSXX(");
            builder.Append("bgbm,dwse,jmshj,jmxxuuid1,jmxxuuid2,jmxxuuid3,jmxzdmxx,lrr_dm,lrrq,sjgsdq,syuuid,tddj_dm,xgr_dm,xgrq,ystdmj,ysuuid,yxbz,yxqq,yxqz,yysuuid,zspm_dm)");
            builder.Append(" values (");
            builder.Append("@bgbm,@dwse,@jmshj,@jmxxuuid1,@jmxxuuid2,@jmxxuuid3,@jmxzdmxx,@lrr_dm,@lrrq,@sjgsdq,@syuuid,@tddj_dm,@xgr_dm,@xgrq,@ystdmj,@ysuuid,@yxbz,@yxqq,@yxqz,@yysuuid,@zspm_dm)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bgbm", SqlDbType.VarChar, 500), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@jmshj", SqlDbType.Decimal, 9), new SqlParameter("@jmxxuuid1", SqlDbType.VarChar, 500), new SqlParameter("@jmxxuuid2", SqlDbType.VarChar, 500), new SqlParameter("@jmxxuuid3", SqlDbType.VarChar, 500), new SqlParameter("@jmxzdmxx", SqlDbType.VarChar, 500), new SqlParameter("@lrr_dm", SqlDbType.VarChar, 500), new SqlParameter("@lrrq", SqlDbType.VarChar, 500), new SqlParameter("@sjgsdq", SqlDbType.VarChar, 500), new SqlParameter("@syuuid", SqlDbType.VarChar, 500), new SqlParameter("@tddj_dm", SqlDbType.VarChar, 500), new SqlParameter("@xgr_dm", SqlDbType.VarChar, 500), new SqlParameter("@xgrq", SqlDbType.VarChar, 500), new SqlParameter("@ystdmj", SqlDbType.Decimal, 9), new SqlParameter("@ysuuid", SqlDbType.VarChar, 500), new SqlParameter("@yxbz", SqlDbType.VarChar, 500), new SqlParameter("@yxqq", SqlDbType.VarChar, 500), new SqlParameter("@yxqz", SqlDbType.VarChar, 500), new SqlParameter("@yysuuid", SqlDbType.VarChar, 500), new SqlParameter("@zspm_dm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bgbm;
            parameters[1].Value = model.dwse;
            parameters[2].Value = model.jmshj;
            parameters[3].Value = model.jmxxuuid1;
            parameters[4].Value = model.jmxxuuid2;
            parameters[5].Value = model.jmxxuuid3;
            parameters[6].Value = model.jmxzdmxx;
            parameters[7].Value = model.lrr_dm;
            parameters[8].Value = model.lrrq;
            parameters[9].Value = model.sjgsdq;
            parameters[10].Value = model.syuuid;
            parameters[11].Value = model.tddj_dm;
            parameters[12].Value = model.xgr_dm;
            parameters[13].Value = model.xgrq;
            parameters[14].Value = model.ystdmj;
            parameters[15].Value = model.ysuuid;
            parameters[16].Value = model.yxbz;
            parameters[17].Value = model.yxqq;
            parameters[18].Value = model.yxqz;
            parameters[19].Value = model.yysuuid;
            parameters[20].Value = model.zspm_dm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes rows whose ysuuid equals the argument. Returns true when ExecuteSql reports more
        /// than zero affected rows, and false when nothing matched.
        /// </summary>
        public bool Delete(string ysuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_TDSYYSXX ");
            builder.Append(" where ysuuid=@ysuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ysuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = ysuuid;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Works like Delete but is keyed on syuuid, so a single call removes every row that shares
        /// that value.
        /// </summary>
        public bool Delete_syuuid(string syuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_TDSYYSXX ");
            builder.Append(" where syuuid=@syuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@syuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = syuuid;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs the shared insert from GetAddSql on its own and returns true when at least one row
        /// is reported inserted.
        /// </summary>
        public bool Add(Model.TS_CXS_TDSYYSXX model)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The query has no top limit, so when several rows share the ysuuid only the first row of
        /// the result is mapped. An empty result returns null rather than an empty model.
        /// </summary>
        public Model.TS_CXS_TDSYYSXX GetModel(string ysuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bgbm,dwse,jmshj,jmxxuuid1,jmxxuuid2,jmxxuuid3,jmxzdmxx,lrr_dm,lrrq,sjgsdq,syuuid,tddj_dm,xgr_dm,xgrq,ystdmj,ysuuid,yxbz,yxqq,yxqz,yysuuid,zspm_dm from TS_CXS_TDSYYSXX ");
            builder.Append(" where ysuuid=@ysuuid ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ysuuid", SqlDbType.VarChar, 500) };
            parameters[0].Value = ysuuid;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the rows for one ysuuid: the delete goes first in the command list, one insert
        /// per item follows, and all are handed to ExecuteSqlTran together. An empty lst leaves
        /// just the delete, so the rows are cleared without replacement. A null lst throws in the
        /// foreach before anything runs. The items' own ysuuid values are not compared with the
        /// argument.
        /// </summary>
        public void DeleteAddTran(string ysuuid, List<Model.TS_CXS_TDSYYSXX> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CXS_TDSYYSXX ");
                builder.Append(" where ysuuid=@ysuuid ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ysuuid", SqlDbType.VarChar, 500) };
                parameters[0].Value = ysuuid;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CXS_TDSYYSXX item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
