/*
 * Reads, deletes and batch-rewrites rows of OD_SD_ND_FZJG_HZNSFZJGFPB_1, an eight-column table
 * with int keys BXH and LC, four decimals and two text columns. It converts rows to and from the
 * Model class of the same name. Two GetModel overloads look up a row either by BXH alone or by BXH
 * and LC, and both map the first result row through DataRowToModel. DeleteAddTran submits the
 * BXH-wide delete from GetDeleteSql followed by one GetAddSql insert per model, all in a single
 * DbHelperSQL.ExecuteSqlTran call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_ND_FZJG_HZNSFZJGFPB_1
    {
        /// <summary>
        /// Removes all LC rows under the given BXH. Returns true when at least one row went, false
        /// when none existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_ND_FZJG_HZNSFZJGFPB_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Filters on BXH alone and maps the first row returned. The select has no ORDER BY, so
        /// when one BXH holds several LC rows, which one comes first is left to the database. Null
        /// means the BXH has no rows.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_FZJG_HZNSFZJGFPB_1 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FZJGFTSDSE,YNSSDE,ZJGCZJZFPSDSE,ZJGFTSDSE,ZJGMC,ZJGNSRSBH from OD_SD_ND_FZJG_HZNSFZJGFPB_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete leads the list, so when the batch runs in order the inserts that follow are
        /// not removed by it. An empty lst just clears the BXH. Each insert uses its model's own
        /// BXH and LC, so models should carry inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_FZJG_HZNSFZJGFPB_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_FZJG_HZNSFZJGFPB_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Matches both keys. If several rows match, only the first is mapped, and null means no
        /// match.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_FZJG_HZNSFZJGFPB_1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FZJGFTSDSE,YNSSDE,ZJGCZJZFPSDSE,ZJGFTSDSE,ZJGMC,ZJGNSRSBH from OD_SD_ND_FZJG_HZNSFZJGFPB_1 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// strWhere must be a complete SQL condition, since it is appended verbatim. Blank returns
        /// every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FZJGFTSDSE,YNSSDE,ZJGCZJZFPSDSE,ZJGFTSDSE,ZJGMC,ZJGNSRSBH ");
            strSql.Append(" FROM OD_SD_ND_FZJG_HZNSFZJGFPB_1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The DataRow indexer throws on an unknown column, so the source query must include all
        /// eight columns. NULL values arrive as DBNull with empty text: numeric fields then keep
        /// their defaults, and ZJGMC and ZJGNSRSBH become "".
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_FZJG_HZNSFZJGFPB_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_FZJG_HZNSFZJGFPB_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_FZJG_HZNSFZJGFPB_1();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Decimals round-trip through text with the current culture. For example, a stored
                // 1200.50 becomes "1200.50" and parses back to 1200.50m.
                if ((row["FZJGFTSDSE"] != null) && (row["FZJGFTSDSE"].ToString() != ""))
                {
                    model.FZJGFTSDSE = decimal.Parse(row["FZJGFTSDSE"].ToString());
                }
                if ((row["YNSSDE"] != null) && (row["YNSSDE"].ToString() != ""))
                {
                    model.YNSSDE = decimal.Parse(row["YNSSDE"].ToString());
                }
                if ((row["ZJGCZJZFPSDSE"] != null) && (row["ZJGCZJZFPSDSE"].ToString() != ""))
                {
                    model.ZJGCZJZFPSDSE = decimal.Parse(row["ZJGCZJZFPSDSE"].ToString());
                }
                if ((row["ZJGFTSDSE"] != null) && (row["ZJGFTSDSE"].ToString() != ""))
                {
                    model.ZJGFTSDSE = decimal.Parse(row["ZJGFTSDSE"].ToString());
                }
                if (row["ZJGMC"] != null)
                {
                    model.ZJGMC = row["ZJGMC"].ToString();
                }
                if (row["ZJGNSRSBH"] != null)
                {
                    model.ZJGNSRSBH = row["ZJGNSRSBH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the BXH-wide delete as text plus parameter array, unexecuted, for the
        /// DeleteAddTran batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_ND_FZJG_HZNSFZJGFPB_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The parameter array, the column list and the placeholder list share one order, and
        /// values are assigned by index. A schema change has to update all of them together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ND_FZJG_HZNSFZJGFPB_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_ND_FZJG_HZNSFZJGFPB_1(");
            strSql.Append("BXH,LC,FZJGFTSDSE,YNSSDE,ZJGCZJZFPSDSE,ZJGFTSDSE,ZJGMC,ZJGNSRSBH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FZJGFTSDSE,@YNSSDE,@ZJGCZJZFPSDSE,@ZJGFTSDSE,@ZJGMC,@ZJGNSRSBH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGMC", SqlDbType.VarChar, 200), new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FZJGFTSDSE;
            parameters[3].Value = model.YNSSDE;
            parameters[4].Value = model.ZJGCZJZFPSDSE;
            parameters[5].Value = model.ZJGFTSDSE;
            parameters[6].Value = model.ZJGMC;
            parameters[7].Value = model.ZJGNSRSBH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
