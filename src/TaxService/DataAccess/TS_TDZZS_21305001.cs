/*
 * Reads and writes rows of table TS_TDZZS_21305001. Each row is keyed by the pair bxh and lc and
 * carries the decimal amounts fptje, hj, ptje and qtje. GetModel and GetList fetch rows, and
 * DataRowToModel turns a fetched DataRow into a model. Writes are either a single-row Delete or
 * DeleteAddTran, which clears every row for one bxh and re-inserts a supplied list using inserts
 * built by GetAddSql. All SQL runs through DbHelperSQL.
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
    /// 数据访问类:TS_TDZZS_21305001
    /// </summary>
    public class TS_TDZZS_21305001
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with column BXH and this table; what the returned
        /// number means is decided by that helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDZZS_21305001");
        }
        /// <summary>
        /// Fills a new model from a row that has all six columns; if a column is missing, the
        /// DataRow indexer throws ArgumentException. A null row gives back a model with every field
        /// at its default.
        /// </summary>
        public Model.TS_TDZZS_21305001 DataRowToModel(DataRow row)
        {
            Model.TS_TDZZS_21305001 model = new Model.TS_TDZZS_21305001();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is empty, so this test skips
                // it and the field keeps its default. Text that is not a number makes Parse throw
                // FormatException.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["fptje"] != null) && (row["fptje"].ToString() != ""))
                {
                    model.fptje = decimal.Parse(row["fptje"].ToString());
                }
                if ((row["hj"] != null) && (row["hj"].ToString() != ""))
                {
                    model.hj = decimal.Parse(row["hj"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["ptje"] != null) && (row["ptje"].ToString() != ""))
                {
                    model.ptje = decimal.Parse(row["ptje"].ToString());
                }
                if ((row["qtje"] != null) && (row["qtje"].ToString() != ""))
                {
                    model.qtje = decimal.Parse(row["qtje"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after WHERE as raw SQL text, so "bxh=5" yields "... FROM
        /// TS_TDZZS_21305001  where bxh=5". A blank string returns every row, and a null one throws
        /// at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,fptje,hj,lc,ptje,qtje ");
            builder.Append(" FROM TS_TDZZS_21305001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Only builds the command and does not run it. The insert text is paired with its
        /// parameter array, which is typed as object so the pair fits the command list that
        /// DeleteAddTran passes to ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21305001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21305001(");
            builder.Append("bxh,fptje,hj,lc,ptje,qtje)");
            builder.Append(" values (");
            builder.Append("@bxh,@fptje,@hj,@lc,@ptje,@qtje)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@fptje", SqlDbType.Decimal, 9), new SqlParameter("@hj", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@ptje", SqlDbType.Decimal, 9), new SqlParameter("@qtje", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.fptje;
            parameters[2].Value = model.hj;
            parameters[3].Value = model.lc;
            parameters[4].Value = model.ptje;
            parameters[5].Value = model.qtje;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21305001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // Returns true when at least one row matched both bxh and lc, and false when nothing
            // was deleted.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null when no row matches the key pair; if several rows match, only the first row
        /// returned is mapped.
        /// </summary>
        public Model.TS_TDZZS_21305001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,fptje,hj,lc,ptje,qtje from TS_TDZZS_21305001 ");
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
        /// Replaces the whole set of rows under one bxh. The delete is placed first in the command
        /// list so the old rows go before any insert is reached, and one insert per item follows.
        /// Each item is inserted with its own bxh, so items need bxh equal to inBXH to land under
        /// the cleared key. An empty list leaves only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21305001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDZZS_21305001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDZZS_21305001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
