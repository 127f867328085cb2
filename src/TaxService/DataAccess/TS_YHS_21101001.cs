/*
 * Maps the TS_YHS_21101001 table to the Model class of the same name and offers reads, deletes and
 * a bulk replace over it through DbHelperSQL. A row is identified by the bxh and lc pair, while
 * bxh alone selects the group handled by the one-argument Delete and by DeleteAddTran.
 * DataRowToModel converts a result row into a model and is shared by GetModel. GetAddSql produces
 * parameterised inserts that DeleteAddTran queues after its delete and passes to ExecuteSqlTran
 * together.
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
    /// 数据访问类:TS_YHS_21101001
    /// </summary>
    public class TS_YHS_21101001
    {
        /// <summary>
        /// Passes the bxh column and this table's name to DbHelperSQL.GetMaxID and returns that
        /// helper's result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YHS_21101001");
        }
        /// <summary>
        /// All fifteen selected columns must be present in row's table, or the indexer throws.
        /// Numeric columns are parsed only when their text is non-empty, so a database NULL
        /// (DBNull, whose ToString is empty) leaves that field at its default. For example, sl
        /// holding 0.03 gives model.sl 0.03m. Parsing follows the current culture and throws on
        /// unreadable text. A null row returns an empty model.
        /// </summary>
        public Model.TS_YHS_21101001 DataRowToModel(DataRow row)
        {
            Model.TS_YHS_21101001 model = new Model.TS_YHS_21101001();
            if (row != null)
            {
                if ((row["bqjmse"] != null) && (row["bqjmse"].ToString() != ""))
                {
                    model.bqjmse = decimal.Parse(row["bqjmse"].ToString());
                }
                if ((row["bqybse"] != null) && (row["bqybse"].ToString() != ""))
                {
                    model.bqybse = decimal.Parse(row["bqybse"].ToString());
                }
                if ((row["bqyjse"] != null) && (row["bqyjse"].ToString() != ""))
                {
                    model.bqyjse = decimal.Parse(row["bqyjse"].ToString());
                }
                if ((row["bqynse"] != null) && (row["bqynse"].ToString() != ""))
                {
                    model.bqynse = decimal.Parse(row["bqynse"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["hdbl"] != null) && (row["hdbl"].ToString() != ""))
                {
                    model.hdbl = decimal.Parse(row["hdbl"].ToString());
                }
                if ((row["hdyj"] != null) && (row["hdyj"].ToString() != ""))
                {
                    model.hdyj = decimal.Parse(row["hdyj"].ToString());
                }
                // Unlike the numeric columns, this column and the other text columns below are
                // checked only for null. A database NULL is therefore stored as an empty string,
                // so xmmc NULL becomes "" instead of staying unset.
                if (row["jmxzdm"] != null)
                {
                    model.jmxzdm = row["jmxzdm"].ToString();
                }
                if ((row["jsje"] != null) && (row["jsje"].ToString() != ""))
                {
                    model.jsje = decimal.Parse(row["jsje"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["xgm_jm"] != null) && (row["xgm_jm"].ToString() != ""))
                {
                    model.xgm_jm = decimal.Parse(row["xgm_jm"].ToString());
                }
                if (row["xgm_jmxzdm"] != null)
                {
                    model.xgm_jmxzdm = row["xgm_jmxzdm"].ToString();
                }
                if (row["xmdm"] != null)
                {
                    model.xmdm = row["xmdm"].ToString();
                }
                if (row["xmmc"] != null)
                {
                    model.xmmc = row["xmmc"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// The condition is appended verbatim after " where ", so callers pass it without that
        /// keyword. A blank string lists the whole table, and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqjmse,bqybse,bqyjse,bqynse,bxh,hdbl,hdyj,jmxzdm,jsje,lc,sl,xgm_jm,xgm_jmxzdm,xmdm,xmmc ");
            builder.Append(" FROM TS_YHS_21101001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YHS_21101001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YHS_21101001(");
            builder.Append("bqjmse,bqybse,bqyjse,bqynse,bxh,hdbl,hdyj,jmxzdm,jsje,lc,sl,xgm_jm,xgm_jmxzdm,xmdm,xmmc)");
            builder.Append(" values (");
            builder.Append("@bqjmse,@bqybse,@bqyjse,@bqynse,@bxh,@hdbl,@hdyj,@jmxzdm,@jsje,@lc,@sl,@xgm_jm,@xgm_jmxzdm,@xmdm,@xmmc)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bqjmse", SqlDbType.Decimal, 9), new SqlParameter("@bqybse", SqlDbType.Decimal, 9), new SqlParameter("@bqyjse", SqlDbType.Decimal, 9), new SqlParameter("@bqynse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@hdbl", SqlDbType.Decimal, 9), new SqlParameter("@hdyj", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jsje", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@xgm_jm", SqlDbType.Decimal, 9), new SqlParameter("@xgm_jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@xmdm", SqlDbType.VarChar, 500), new SqlParameter("@xmmc", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bqjmse;
            parameters[1].Value = model.bqybse;
            parameters[2].Value = model.bqyjse;
            parameters[3].Value = model.bqynse;
            parameters[4].Value = model.bxh;
            parameters[5].Value = model.hdbl;
            parameters[6].Value = model.hdyj;
            parameters[7].Value = model.jmxzdm;
            parameters[8].Value = model.jsje;
            parameters[9].Value = model.lc;
            parameters[10].Value = model.sl;
            parameters[11].Value = model.xgm_jm;
            parameters[12].Value = model.xgm_jmxzdm;
            parameters[13].Value = model.xmdm;
            parameters[14].Value = model.xmmc;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this bxh across all lc values. Returns true when ExecuteSql
        /// reports at least one affected row, and false when nothing matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YHS_21101001 ");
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
        /// Narrows the delete to the one row matching both bxh and lc. The result is true only if
        /// ExecuteSql reports a positive count.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YHS_21101001 ");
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
        /// Looks up the bxh and lc pair. If a row is found, the first one is mapped through
        /// DataRowToModel; otherwise the method returns null.
        /// </summary>
        public Model.TS_YHS_21101001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqjmse,bqybse,bqyjse,bqynse,bxh,hdbl,hdyj,jmxzdm,jsje,lc,sl,xgm_jm,xgm_jmxzdm,xmdm,xmmc from TS_YHS_21101001 ");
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
        /// The delete covers every row with bxh equal to inBXH and is queued before the inserts, so
        /// the list replaces that whole group in list order. Each insert carries its item's own
        /// bxh, which is not checked against inBXH; an item with another bxh is added under that
        /// key, and rows there are not cleared. An empty list leaves only the delete, and a null
        /// list throws in the foreach before anything is sent to ExecuteSqlTran.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YHS_21101001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YHS_21101001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YHS_21101001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
