/*
 * Maps table TS_HBS_10121006 to Model.TS_HBS_10121006, with DbHelperSQL doing the database work
 * and the same read, delete and replace steps as the other table classes here. Reads select
 * eighteen columns and DataRowToModel copies them into a model. GetAddSql turns a model back into
 * an insert whose parameters are filled by position. Unlike the lookup by bxh and lc, one Delete
 * overload and DeleteAddTran work on every row of a bxh at once.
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
    /// 数据访问类:TS_HBS_10121006
    /// </summary>
    public class TS_HBS_10121006
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns whatever
        /// integer it reports.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121006");
        }
        /// <summary>
        /// Builds a model from a row column by column, leaving any property whose column is NULL or
        /// empty at its default; a null row returns an empty model rather than null.
        /// </summary>
        public Model.TS_HBS_10121006 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121006 model = new Model.TS_HBS_10121006();
            // All eighteen column names read below must exist in row.Table, since indexing a
            // DataRow by an absent name throws ArgumentException; GetList and GetModel both select
            // exactly these columns.
            if (row != null)
            {
                // DBNull turns into an empty string, so a NULL bqjmse is skipped here rather than
                // reaching decimal.Parse, which would throw on empty text.
                if ((row["bqjmse"] != null) && (row["bqjmse"].ToString() != ""))
                {
                    // If the column is numeric, its ToString and this Parse both use the current
                    // culture, so the round trip keeps the value; for example, 305.20 stays
                    // 305.20m.
                    model.bqjmse = decimal.Parse(row["bqjmse"].ToString());
                }
                if ((row["bqybtse"] != null) && (row["bqybtse"].ToString() != ""))
                {
                    model.bqybtse = decimal.Parse(row["bqybtse"].ToString());
                }
                if ((row["bqyjse"] != null) && (row["bqyjse"].ToString() != ""))
                {
                    model.bqyjse = decimal.Parse(row["bqyjse"].ToString());
                }
                if ((row["bqynse"] != null) && (row["bqynse"].ToString() != ""))
                {
                    model.bqynse = decimal.Parse(row["bqynse"].ToString());
                }
                // bxh and lc come back as int through int.Parse; text with a fraction such as 3.0
                // would throw FormatException.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["dw"] != null) && (row["dw"].ToString() != ""))
                {
                    model.dw = row["dw"].ToString();
                }
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["je1"] != null) && (row["je1"].ToString() != ""))
                {
                    model.je1 = decimal.Parse(row["je1"].ToString());
                }
                if ((row["jmdm"] != null) && (row["jmdm"].ToString() != ""))
                {
                    model.jmdm = row["jmdm"].ToString();
                }
                if ((row["jsyj"] != null) && (row["jsyj"].ToString() != ""))
                {
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["tzzbz"] != null) && (row["tzzbz"].ToString() != ""))
                {
                    model.tzzbz = decimal.Parse(row["tzzbz"].ToString());
                }
                if ((row["wrdlz"] != null) && (row["wrdlz"].ToString() != ""))
                {
                    model.wrdlz = decimal.Parse(row["wrdlz"].ToString());
                }
                if ((row["yf"] != null) && (row["yf"].ToString() != ""))
                {
                    model.yf = row["yf"].ToString();
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zspm_mc"] != null) && (row["zspm_mc"].ToString() != ""))
                {
                    model.zspm_mc = row["zspm_mc"].ToString();
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
                if ((row["zszm_mc"] != null) && (row["zszm_mc"].ToString() != ""))
                {
                    model.zszm_mc = row["zszm_mc"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// With a blank strWhere every row is returned. Otherwise strWhere is pasted after where
        /// unchanged, so the caller supplies the full condition text. A null strWhere fails at Trim
        /// with NullReferenceException.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqjmse,bqybtse,bqyjse,bqynse,bxh,dw,dwse,je1,jmdm,jsyj,lc,tzzbz,wrdlz,yf,zspm,zspm_mc,zszm,zszm_mc ");
            builder.Append(" FROM TS_HBS_10121006 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert SQL paired with its SqlParameter array as object, without running it,
        /// for DeleteAddTran to batch.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121006 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121006(");
            builder.Append("bqjmse,bqybtse,bqyjse,bqynse,bxh,dw,dwse,je1,jmdm,jsyj,lc,tzzbz,wrdlz,yf,zspm,zspm_mc,zszm,zszm_mc)");
            builder.Append(" values (");
            builder.Append("@bqjmse,@bqybtse,@bqyjse,@bqynse,@bxh,@dw,@dwse,@je1,@jmdm,@jsyj,@lc,@tzzbz,@wrdlz,@yf,@zspm,@zspm_mc,@zszm,@zszm_mc)");
            // Index positions here must line up with the assignments below: parameters[4] is @bxh
            // and parameters[10] is @lc, so inserting a parameter in the middle shifts every later
            // index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bqjmse", SqlDbType.Decimal, 9), new SqlParameter("@bqybtse", SqlDbType.Decimal, 9), new SqlParameter("@bqyjse", SqlDbType.Decimal, 9), new SqlParameter("@bqynse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@dw", SqlDbType.VarChar, 500), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@je1", SqlDbType.Decimal, 9), new SqlParameter("@jmdm", SqlDbType.VarChar, 500), new SqlParameter("@jsyj", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@tzzbz", SqlDbType.Decimal, 9), new SqlParameter("@wrdlz", SqlDbType.Decimal, 9), new SqlParameter("@yf", SqlDbType.VarChar, 500), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zspm_mc", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@zszm_mc", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bqjmse;
            parameters[1].Value = model.bqybtse;
            parameters[2].Value = model.bqyjse;
            parameters[3].Value = model.bqynse;
            parameters[4].Value = model.bxh;
            parameters[5].Value = model.dw;
            parameters[6].Value = model.dwse;
            parameters[7].Value = model.je1;
            parameters[8].Value = model.jmdm;
            parameters[9].Value = model.jsyj;
            parameters[10].Value = model.lc;
            parameters[11].Value = model.tzzbz;
            parameters[12].Value = model.wrdlz;
            parameters[13].Value = model.yf;
            parameters[14].Value = model.zspm;
            parameters[15].Value = model.zspm_mc;
            parameters[16].Value = model.zszm;
            parameters[17].Value = model.zszm_mc;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row whose bxh equals BXH, whatever its lc, and returns true when the
        /// helper reports at least one affected row.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121006 ");
            builder.Append(" where bxh=@bxh ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Narrower overload that removes only rows matching both BXH and LC; true means the
        /// reported affected count was above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121006 ");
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
        /// Selects by bxh and lc and hands the first row to DataRowToModel; an empty result returns
        /// null, so callers must check before using the model.
        /// </summary>
        public Model.TS_HBS_10121006 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqjmse,bqybtse,bqyjse,bqynse,bxh,dw,dwse,je1,jmdm,jsyj,lc,tzzbz,wrdlz,yf,zspm,zspm_mc,zszm,zszm_mc from TS_HBS_10121006 ");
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
        /// Queues a delete of all rows for inBXH, then one insert per model in list order, and
        /// sends the list to DbHelperSQL.ExecuteSqlTran at once. The models' bxh values go in as
        /// they are, so a model whose bxh differs from inBXH is added without the old rows for its
        /// own bxh being removed. An empty list leaves just the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121006> lst)
        {
            // The inner block scopes builder and parameters to the delete command alone; only the
            // key-value pair added to cmdLst outlives it.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121006 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121006 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
