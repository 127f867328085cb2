/*
 * Reads and writes rows of the OD_SB_ZDSY_SBSHResult table through the static DbHelperSQL helper,
 * and turns each row into the Model class of the same name. The lookups run a parameterized select
 * and pass the first returned row to DataRowToModel. GetList takes a filter written by the caller.
 * Delete runs its statement at once, while GetDeleteSql and GetAddSql only build SQL-and-parameter
 * pairs. DeleteAddTran queues those pairs, the delete first and then the inserts, and submits the
 * list through ExecuteSqlTran. The class has no fields, so every call builds its own SQL.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SB_ZDSY_SBSHResult
    {
        /// <summary>
        /// Removes every row with this BXH, not just one. Returns true when ExecuteSql reports at
        /// least one affected row, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SB_ZDSY_SBSHResult ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Matches on both BXH and XH and maps only the first returned row. With no ORDER BY, SQL
        /// Server decides which row comes first if several match. Returns null when nothing
        /// matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult GetModel(int BXH,string XH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BBMC,FLAG1,GZMS,ISMUST,ISSAVED,SBBM,SBXM,SHGX,WTGSHSM,XH from OD_SB_ZDSY_SBSHResult ");
            strSql.Append(" where BXH=@BXH and XH=@XH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@XH", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            parameters[1].Value = XH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Same as GetModel but filters on LC, sent as VarChar(200). LC is not in the select list,
        /// so it is used only for matching and never reaches the model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult GetModelByLC(int BXH, string LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BBMC,FLAG1,GZMS,ISMUST,ISSAVED,SBBM,SBXM,SHGX,WTGSHSM,XH from OD_SB_ZDSY_SBSHResult ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.VarChar, 200) };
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
        /// Replaces the rows for inBXH by queuing the delete first and one insert per model after
        /// it. Example: inBXH 7 with three models queues four commands. An empty list queues only
        /// the delete, which clears the rows for 7. Each insert takes the model's own BXH, so a
        /// model whose BXH differs from inBXH is written under that value and is not covered by
        /// this delete.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BBMC,FLAG1,GZMS,ISMUST,ISSAVED,SBBM,SBXM,SHGX,WTGSHSM,XH ");
            strSql.Append(" FROM OD_SB_ZDSY_SBSHResult ");
            // strWhere is appended as-is after " where ", so it must be a complete SQL condition.
            // An empty or whitespace-only string returns the whole table, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Expects a row carrying all eleven selected columns, because a missing column makes the
        /// indexer throw. A null row yields a model with nothing set.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is empty. So for BXH, SBBM and
                // SHGX the empty check skips parsing and the field keeps the new model's initial
                // value. For example, an SHGX of "12" becomes 12, while NULL leaves SHGX
                // untouched.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // Text columns check only for null, so a NULL here is stored as an empty string.
                if (row["BBMC"] != null)
                {
                    model.BBMC = row["BBMC"].ToString();
                }
                if (row["FLAG1"] != null)
                {
                    model.Flag1 = row["FLAG1"].ToString();
                }
                if (row["GZMS"] != null)
                {
                    model.GZMS = row["GZMS"].ToString();
                }
                if (row["ISMUST"] != null)
                {
                    model.ISMUST = row["ISMUST"].ToString();
                }
                if (row["ISSAVED"] != null)
                {
                    model.IsSaved = row["ISSAVED"].ToString();
                }
                if ((row["SBBM"] != null) && (row["SBBM"].ToString() != ""))
                {
                    model.SBBM = decimal.Parse(row["SBBM"].ToString());
                }
                if (row["SBXM"] != null)
                {
                    model.SBXM = row["SBXM"].ToString();
                }
                if ((row["SHGX"] != null) && (row["SHGX"].ToString() != ""))
                {
                    model.SHGX = int.Parse(row["SHGX"].ToString());
                }
                if (row["WTGSHSM"] != null)
                {
                    model.WTGSHSM = row["WTGSHSM"].ToString();
                }
                if (row["XH"] != null)
                {
                    model.XH = row["XH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete without running it. The key is the SQL text and the
        /// value is the SqlParameter array, boxed as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SB_ZDSY_SBSHResult ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Inserts all eleven columns. Each index assigned below must match the position of its
        /// parameter in the array, so a new column needs an entry in the column list, the values
        /// list, the array and one assignment.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SB_ZDSY_SBSHResult(");
            strSql.Append("BXH,BBMC,FLAG1,GZMS,ISMUST,ISSAVED,SBBM,SBXM,SHGX,WTGSHSM,XH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BBMC,@FLAG1,@GZMS,@ISMUST,@ISSAVED,@SBBM,@SBXM,@SHGX,@WTGSHSM,@XH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BBMC", SqlDbType.VarChar, 200), new SqlParameter("@FLAG1", SqlDbType.VarChar, 200), new SqlParameter("@GZMS", SqlDbType.VarChar, 200), new SqlParameter("@ISMUST", SqlDbType.VarChar, 200), new SqlParameter("@ISSAVED", SqlDbType.VarChar, 200), new SqlParameter("@SBBM", SqlDbType.Decimal, 9), new SqlParameter("@SBXM", SqlDbType.VarChar, 200), new SqlParameter("@SHGX", SqlDbType.Int, 4), new SqlParameter("@WTGSHSM", SqlDbType.VarChar, 200), new SqlParameter("@XH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BBMC;
            parameters[2].Value = model.Flag1;
            parameters[3].Value = model.GZMS;
            parameters[4].Value = model.ISMUST;
            parameters[5].Value = model.IsSaved;
            parameters[6].Value = model.SBBM;
            parameters[7].Value = model.SBXM;
            parameters[8].Value = model.SHGX;
            parameters[9].Value = model.WTGSHSM;
            parameters[10].Value = model.XH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
