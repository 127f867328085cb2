/*
 * Reads and writes rows of TS_SI_QFSB, where single rows are addressed by the pair bxh and lc.
 * DataRowToModel converts a DataRow into Model.TS_SI_QFSB and is reused by GetModel. GetAddSql
 * builds insert commands, which DeleteAddTran queues after a delete of every row with the same
 * bxh. Every method builds its own SQL and keeps no state.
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
    /// 数据访问类:TS_SI_QFSB
    /// </summary>
    public class TS_SI_QFSB
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with column BXH and this table's name; no other method
        /// here calls it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SI_QFSB");
        }
        /// <summary>
        /// bxh, dwjfjs and lc go through int.Parse, and dwsl and shtc through decimal.Parse, so a
        /// value that does not parse throws FormatException. Only sq stays a string. A null row
        /// returns a model with all defaults.
        /// </summary>
        public Model.TS_SI_QFSB DataRowToModel(DataRow row)
        {
            Model.TS_SI_QFSB model = new Model.TS_SI_QFSB();
            if (row != null)
            {
                // A DBNull value becomes "" through ToString, so the check skips it and the
                // property keeps its default.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["dwjfjs"] != null) && (row["dwjfjs"].ToString() != ""))
                {
                    model.dwjfjs = int.Parse(row["dwjfjs"].ToString());
                }
                if ((row["dwsl"] != null) && (row["dwsl"].ToString() != ""))
                {
                    model.dwsl = decimal.Parse(row["dwsl"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["shtc"] != null) && (row["shtc"].ToString() != ""))
                {
                    model.shtc = decimal.Parse(row["shtc"].ToString());
                }
                if ((row["sq"] != null) && (row["sq"].ToString() != ""))
                {
                    model.sq = row["sq"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,dwjfjs,dwsl,lc,shtc,sq ");
            builder.Append(" FROM TS_SI_QFSB ");
            // strWhere is inserted verbatim after " where ". Blank text returns all rows, and null
            // throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert SQL paired with its six parameters as object. Indexes 0 and 3 are the
        /// Int values bxh and lc, and 2 and 4 are the decimals.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SI_QFSB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SI_QFSB(");
            builder.Append("bxh,dwjfjs,dwsl,lc,shtc,sq)");
            builder.Append(" values (");
            builder.Append("@bxh,@dwjfjs,@dwsl,@lc,@shtc,@sq)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@dwjfjs", SqlDbType.Int, 4), new SqlParameter("@dwsl", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@shtc", SqlDbType.Decimal, 9), new SqlParameter("@sq", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.dwjfjs;
            parameters[2].Value = model.dwsl;
            parameters[3].Value = model.lc;
            parameters[4].Value = model.shtc;
            parameters[5].Value = model.sq;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true only when DbHelperSQL.ExecuteSql returns a positive number, so a pair with
        /// no matching row gives false rather than an exception.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SI_QFSB ");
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
        /// If several rows match, only the first row of the first table is mapped. No match returns
        /// null, unlike DataRowToModel, which never does.
        /// </summary>
        public Model.TS_SI_QFSB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,dwjfjs,dwsl,lc,shtc,sq from TS_SI_QFSB ");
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
        /// Queues a delete of all rows whose bxh equals inBXH, whatever their lc, then one insert
        /// per item, and passes the list to DbHelperSQL.ExecuteSqlTran in one call. The items' own
        /// bxh values are not compared with inBXH. An empty lst leaves only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SI_QFSB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SI_QFSB ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SI_QFSB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
