/*
 * Reads and rewrites rows of table OD_SD_A_N_000000_2 through the static DbHelperSQL helper,
 * holding no state between calls. GetModel and GetList run queries, and DataRowToModel maps one
 * returned DataRow onto a model object. GetDeleteSql and GetAddSql only build (SQL text,
 * parameters) pairs without running them. DeleteAddTran puts them in order, first the delete for
 * one BXH and then one insert per model, and hands the whole list to ExecuteSqlTran in a single
 * call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_000000_2
    {
        /// <summary>
        /// Deletes every row with this BXH, whatever its LC, and returns true only when ExecuteSql
        /// reports a count above zero, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,GDMC,GJ,JJXZ,TZBL,ZJHM,ZJZL from OD_SD_A_N_000000_2 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // If the query returns no rows the result is null. If several rows match, only the
            // first is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Each insert takes BXH from its own model, not from inBXH, so the new rows replace the
        /// deleted ones only when every model already carries inBXH. An empty list queues just the
        /// delete, which clears all rows for inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            // A null list throws here, before ExecuteSqlTran is reached, so nothing queued so far
            // is run.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,GDMC,GJ,JJXZ,TZBL,ZJHM,ZJZL ");
            strSql.Append(" FROM OD_SD_A_N_000000_2 ");
            // strWhere is appended as written after " where ". An empty or all-blank filter
            // returns the whole table, and a null filter throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2();
            // A null row yields a model with default values rather than null.
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is "", so the int is parsed
                // only when a value is present and BXH otherwise keeps its default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // DBNull is not null, so a NULL text column is stored as "" rather than left null.
                if (row["GDMC"] != null)
                {
                    model.GDMC = row["GDMC"].ToString();
                }
                if (row["GJ"] != null)
                {
                    model.GJ = row["GJ"].ToString();
                }
                if (row["JJXZ"] != null)
                {
                    model.JJXZ = row["JJXZ"].ToString();
                }
                if ((row["TZBL"] != null) && (row["TZBL"].ToString() != ""))
                {
                    // The decimal is read back through its culture-formatted string, for example
                    // 12.50 becomes "12.50" and then 12.50 again.
                    model.TZBL = decimal.Parse(row["TZBL"].ToString());
                }
                if (row["ZJHM"] != null)
                {
                    model.ZJHM = row["ZJHM"].ToString();
                }
                if (row["ZJZL"] != null)
                {
                    model.ZJZL = row["ZJZL"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Same delete as in Delete, but left unexecuted. The key is the SQL text and the value is
        /// the SqlParameter array boxed as object, which is the pair shape that DeleteAddTran
        /// passes on.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_000000_2(");
            strSql.Append("BXH,GDMC,GJ,JJXZ,TZBL,ZJHM,ZJZL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@GDMC,@GJ,@JJXZ,@TZBL,@ZJHM,@ZJZL)");
            // LC is not among the inserted columns. VarChar values longer than the 200 set as Size
            // are cut to that length when sent.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GDMC", SqlDbType.VarChar, 200), new SqlParameter("@GJ", SqlDbType.VarChar, 200), new SqlParameter("@JJXZ", SqlDbType.VarChar, 200), new SqlParameter("@TZBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJHM", SqlDbType.VarChar, 200), new SqlParameter("@ZJZL", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.GDMC;
            parameters[2].Value = model.GJ;
            parameters[3].Value = model.JJXZ;
            parameters[4].Value = model.TZBL;
            parameters[5].Value = model.ZJHM;
            parameters[6].Value = model.ZJZL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
