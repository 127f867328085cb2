/*
 * Handles rows of table OD_SD_A_N_108020 for the Model class of the same name, running every
 * statement through DbHelperSQL. GetModel selects one row using BXH and LC in its condition and
 * maps it with DataRowToModel. Neither the select lists nor the insert here include an LC column.
 * Deletes clear all rows for a BXH, and DeleteAddTran places the SQL built by GetDeleteSql ahead
 * of that built by GetAddSql so that a BXH's rows are replaced as a set. The class keeps no
 * fields.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_108020
    {
        /// <summary>
        /// Removes every row whose BXH matches and returns whether any row was removed.
        /// </summary>
        public bool Delete(Int32 BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_108020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // The count is compared with zero: 5 deleted rows gives true, and none gives false,
            // which is a normal result and not an error.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Finds the row matching BXH and LC and returns it as a model, or null when no row
        /// matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108020 GetModel(Int32 BXH, Int32 LC)
        {
            StringBuilder strSql = new StringBuilder();
            // The column list holds BXH and 19 other columns without LC, even though LC is bound
            // in the condition below, and DataRowToModel reads no LC either.
            strSql.Append("select BXH,BNFSKS12,BNMB13,FBN3,FBNMB4,FJZ5,FYQND2,GJDQ1,JBN,JER,JSAN,JSI,JXJ,JYI,YER,YSAN,YSI,YWU,YXJ,YYI from OD_SD_A_N_108020 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // When more than one row matches, only the first one is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces all rows for inBXH with the models in lst by sending the delete and every
        /// insert to DbHelperSQL.ExecuteSqlTran as one list.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108020> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete leads the list, so if the list runs in order it removes the earlier rows
            // and leaves the new inserts alone. An empty lst only deletes, and a null lst throws
            // in the loop before the list is sent.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108020 g in lst)
            {
                // The insert takes BXH from the model itself, and it is not compared with inBXH.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the 20 selected columns for rows that meet strWhere, which is appended as
        /// literal SQL after where.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BNFSKS12,BNMB13,FBN3,FBNMB4,FJZ5,FYQND2,GJDQ1,JBN,JER,JSAN,JSI,JXJ,JYI,YER,YSAN,YSI,YWU,YXJ,YYI ");
            strSql.Append(" FROM OD_SD_A_N_108020 ");
            // A whitespace-only strWhere adds no condition, so the whole table is returned. A null
            // strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Converts one DataRow into a new model. Each column named below has to exist in the row's
        /// table, or the indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108020 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108020 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108020();
            // With a null row the fresh model is returned as constructed, with default property
            // values.
            if (row != null)
            {
                // A database NULL reads as DBNull and prints as an empty string, so the parse is
                // skipped and the default stays. A stored 9 becomes "9" and then the integer 9.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // Decimal columns are printed and parsed back in the current culture, so a stored
                // 80.50 comes out as 80.50, and a NULL leaves the default.
                if ((row["BNFSKS12"] != null) && (row["BNFSKS12"].ToString() != ""))
                {
                    model.BNFSKS12 = decimal.Parse(row["BNFSKS12"].ToString());
                }
                if ((row["BNMB13"] != null) && (row["BNMB13"].ToString() != ""))
                {
                    model.BNMB13 = decimal.Parse(row["BNMB13"].ToString());
                }
                if ((row["FBN3"] != null) && (row["FBN3"].ToString() != ""))
                {
                    model.FBN3 = decimal.Parse(row["FBN3"].ToString());
                }
                if ((row["FBNMB4"] != null) && (row["FBNMB4"].ToString() != ""))
                {
                    model.FBNMB4 = decimal.Parse(row["FBNMB4"].ToString());
                }
                if ((row["FJZ5"] != null) && (row["FJZ5"].ToString() != ""))
                {
                    model.FJZ5 = decimal.Parse(row["FJZ5"].ToString());
                }
                if ((row["FYQND2"] != null) && (row["FYQND2"].ToString() != ""))
                {
                    model.FYQND2 = decimal.Parse(row["FYQND2"].ToString());
                }
                // GJDQ1 is text and is copied without the empty check, so a NULL in the database
                // ends up as "".
                if (row["GJDQ1"] != null)
                {
                    model.GJDQ1 = row["GJDQ1"].ToString();
                }
                if ((row["JBN"] != null) && (row["JBN"].ToString() != ""))
                {
                    model.JBN = decimal.Parse(row["JBN"].ToString());
                }
                if ((row["JER"] != null) && (row["JER"].ToString() != ""))
                {
                    model.JER = decimal.Parse(row["JER"].ToString());
                }
                if ((row["JSAN"] != null) && (row["JSAN"].ToString() != ""))
                {
                    model.JSAN = decimal.Parse(row["JSAN"].ToString());
                }
                if ((row["JSI"] != null) && (row["JSI"].ToString() != ""))
                {
                    model.JSI = decimal.Parse(row["JSI"].ToString());
                }
                if ((row["JXJ"] != null) && (row["JXJ"].ToString() != ""))
                {
                    model.JXJ = decimal.Parse(row["JXJ"].ToString());
                }
                if ((row["JYI"] != null) && (row["JYI"].ToString() != ""))
                {
                    model.JYI = decimal.Parse(row["JYI"].ToString());
                }
                if ((row["YER"] != null) && (row["YER"].ToString() != ""))
                {
                    model.YER = decimal.Parse(row["YER"].ToString());
                }
                if ((row["YSAN"] != null) && (row["YSAN"].ToString() != ""))
                {
                    model.YSAN = decimal.Parse(row["YSAN"].ToString());
                }
                if ((row["YSI"] != null) && (row["YSI"].ToString() != ""))
                {
                    model.YSI = decimal.Parse(row["YSI"].ToString());
                }
                if ((row["YWU"] != null) && (row["YWU"].ToString() != ""))
                {
                    model.YWU = decimal.Parse(row["YWU"].ToString());
                }
                if ((row["YXJ"] != null) && (row["YXJ"].ToString() != ""))
                {
                    model.YXJ = decimal.Parse(row["YXJ"].ToString());
                }
                if ((row["YYI"] != null) && (row["YYI"].ToString() != ""))
                {
                    model.YYI = decimal.Parse(row["YYI"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete for inBXH without executing it: SQL text as the key and the
        /// SqlParameter array, boxed, as the value.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_108020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns an unexecuted insert of the model's 20 column values, in the same pair form as
        /// GetDeleteSql.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108020 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_108020(");
            strSql.Append("BXH,BNFSKS12,BNMB13,FBN3,FBNMB4,FJZ5,FYQND2,GJDQ1,JBN,JER,JSAN,JSI,JXJ,JYI,YER,YSAN,YSI,YWU,YXJ,YYI)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BNFSKS12,@BNMB13,@FBN3,@FBNMB4,@FJZ5,@FYQND2,@GJDQ1,@JBN,@JER,@JSAN,@JSI,@JXJ,@JYI,@YER,@YSAN,@YSI,@YWU,@YXJ,@YYI)");
            // Parameters are matched by position to the column and placeholder lists above, so all
            // three must keep the same order. BXH is Int, GJDQ1 at index 7 is VarChar (200), and
            // the other 18 are Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BNFSKS12", SqlDbType.Decimal, 9), new SqlParameter("@BNMB13", SqlDbType.Decimal, 9), new SqlParameter("@FBN3", SqlDbType.Decimal, 9), new SqlParameter("@FBNMB4", SqlDbType.Decimal, 9), new SqlParameter("@FJZ5", SqlDbType.Decimal, 9), new SqlParameter("@FYQND2", SqlDbType.Decimal, 9), new SqlParameter("@GJDQ1", SqlDbType.VarChar, 200), new SqlParameter("@JBN", SqlDbType.Decimal, 9), new SqlParameter("@JER", SqlDbType.Decimal, 9), new SqlParameter("@JSAN", SqlDbType.Decimal, 9), new SqlParameter("@JSI", SqlDbType.Decimal, 9), new SqlParameter("@JXJ", SqlDbType.Decimal, 9), new SqlParameter("@JYI", SqlDbType.Decimal, 9), new SqlParameter("@YER", SqlDbType.Decimal, 9), new SqlParameter("@YSAN", SqlDbType.Decimal, 9), new SqlParameter("@YSI", SqlDbType.Decimal, 9), new SqlParameter("@YWU", SqlDbType.Decimal, 9), new SqlParameter("@YXJ", SqlDbType.Decimal, 9), new SqlParameter("@YYI", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BNFSKS12;
            parameters[2].Value = model.BNMB13;
            parameters[3].Value = model.FBN3;
            parameters[4].Value = model.FBNMB4;
            parameters[5].Value = model.FJZ5;
            parameters[6].Value = model.FYQND2;
            parameters[7].Value = model.GJDQ1;
            parameters[8].Value = model.JBN;
            parameters[9].Value = model.JER;
            parameters[10].Value = model.JSAN;
            parameters[11].Value = model.JSI;
            parameters[12].Value = model.JXJ;
            parameters[13].Value = model.JYI;
            parameters[14].Value = model.YER;
            parameters[15].Value = model.YSAN;
            parameters[16].Value = model.YSI;
            parameters[17].Value = model.YWU;
            parameters[18].Value = model.YXJ;
            parameters[19].Value = model.YYI;
            // The returned pair holds everything the statement needs, so DeleteAddTran can queue
            // it with the delete and run them together.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
