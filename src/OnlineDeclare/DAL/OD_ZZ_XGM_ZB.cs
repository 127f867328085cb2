/*
 * Reads and rewrites the OD_ZZ_XGM_ZB rows that share one BXH value. GetList runs a SELECT of the
 * seven columns with an optional filter, and DataRowToModel turns each returned row into a model
 * object. DeleteAddTran saves a full set for one BXH: it queues the DELETE from GetDeleteSql ahead
 * of one INSERT per model from GetAddSql, then passes the whole ordered queue to
 * DbHelperSQL.ExecuteSqlTran in a single call. Every queued command is a pair: SQL text as the key
 * and a SqlParameter array as the value.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_XGM_ZB
    {
        /// <summary>
        /// Replaces every row stored under inBXH with the rows in lst. For example, three models
        /// give four commands: one delete, then three inserts. An empty list queues only the
        /// delete, so the BXH ends up with no rows. A null list throws in the foreach before
        /// anything reaches the database. Each model is inserted under its own BXH, and the delete
        /// clears only inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_ZB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete has to come first; if it ran after the inserts, it would also remove the
            // rows just added for the same BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_ZB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns every row when strWhere is empty or only whitespace. Otherwise the text is
        /// appended verbatim after WHERE, so it must be valid SQL over this table's columns. A null
        /// strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQXSBDCDXSE,BQYSFW,BQYSHW,LJYSFW,LJYSHW ");
            strSql.Append(" FROM OD_ZZ_XGM_ZB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Needs a row carrying all seven selected columns, because the DataRow indexer throws for
        /// an unknown column name. A null row yields a model left at its defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_ZB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_ZB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_ZB();
            if (row != null)
            {
                // A DBNull cell turns into an empty string and is skipped, so the property keeps
                // its default. Text that does not parse as a number throws a FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQXSBDCDXSE"] != null) && (row["BQXSBDCDXSE"].ToString() != ""))
                {
                    // The BQXSBDCDXSE column is stored in the Bqxsbdcdxse property.
                    model.Bqxsbdcdxse = decimal.Parse(row["BQXSBDCDXSE"].ToString());
                }
                if ((row["BQYSFW"] != null) && (row["BQYSFW"].ToString() != ""))
                {
                    model.BQYSFW = decimal.Parse(row["BQYSFW"].ToString());
                }
                if ((row["BQYSHW"] != null) && (row["BQYSHW"].ToString() != ""))
                {
                    model.BQYSHW = decimal.Parse(row["BQYSHW"].ToString());
                }
                if ((row["LJYSFW"] != null) && (row["LJYSFW"].ToString() != ""))
                {
                    model.LJYSFW = decimal.Parse(row["LJYSFW"].ToString());
                }
                if ((row["LJYSHW"] != null) && (row["LJYSHW"].ToString() != ""))
                {
                    model.LJYSHW = decimal.Parse(row["LJYSHW"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Targets every row with the given BXH through a parameter, not through string
        /// concatenation.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_XGM_ZB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_ZB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_XGM_ZB(");
            strSql.Append("BXH,LC,BQXSBDCDXSE,BQYSFW,BQYSHW,LJYSFW,LJYSHW)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQXSBDCDXSE,@BQYSFW,@BQYSHW,@LJYSFW,@LJYSHW)");
            // The index assignments below must follow the order of this array; SQL Server binds
            // each value by parameter name, not by position.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQXSBDCDXSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYSFW", SqlDbType.Decimal, 9), new SqlParameter("@BQYSHW", SqlDbType.Decimal, 9), new SqlParameter("@LJYSFW", SqlDbType.Decimal, 9), new SqlParameter("@LJYSHW", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.Bqxsbdcdxse;
            parameters[3].Value = model.BQYSFW;
            parameters[4].Value = model.BQYSHW;
            parameters[5].Value = model.LJYSFW;
            parameters[6].Value = model.LJYSHW;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
