/*
 * Reads and rewrites rows of OD_ZZ_FLZL1 through DbHelperSQL, keyed by BXH, with sixteen columns:
 * BXH and LC as integers and fourteen decimal amounts. GetList and DataRowToModel form the read
 * path: first the row set, then one model per row. There are two delete routes. Delete runs at
 * once and reports whether anything was removed. GetDeleteSql only builds the command, so
 * DeleteAddTran can queue it ahead of one insert per model from GetAddSql before the batch goes to
 * DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_FLZL1
    {
        /// <summary>
        /// Removes every row whose BXH matches and returns true only when DbHelperSQL.ExecuteSql
        /// reports a count above zero; a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Rebuilds group inBXH from lst: one delete, then inserts in lst order. With three models
        /// the list holds four commands; with none it holds only the delete, which empties the
        /// group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // This column list is the one DataRowToModel indexes by name; dropping a name here
            // makes that method throw when it reads the row.
            strSql.Append("select BXH,LC,HJ_XSE,HJ_YNSE,JSHJ,KCH_XSE,KCH_YNSE,KJQTFP_XSE,KJQTFP_YNSE,KJSKZZSZYFP_XSE,KJSKZZSZYFP_YNSE,NSJCTZ_XSE,NSJCTZ_YNSE,WKJFP_XSE,WKJFP_YNSE,YSFWKCXMBJSJKCJE ");
            strSql.Append(" FROM OD_ZZ_FLZL1 ");
            // strWhere lands verbatim after " where ". Blank text selects the whole table, and
            // null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a fresh model with all properties at their defaults rather than
        /// failing.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1();
            if (row != null)
            {
                // The DataRow indexer yields DBNull for a NULL cell, and DBNull prints as empty
                // text. So this pair of tests leaves BXH at its default when the column is NULL
                // and parses it otherwise.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Decimals are rebuilt from their text form: a cell holding 1000.25 prints as
                // "1000.25", and decimal.Parse returns 1000.25. Both steps use the current
                // culture.
                if ((row["HJ_XSE"] != null) && (row["HJ_XSE"].ToString() != ""))
                {
                    model.HJ_XSE = decimal.Parse(row["HJ_XSE"].ToString());
                }
                if ((row["HJ_YNSE"] != null) && (row["HJ_YNSE"].ToString() != ""))
                {
                    model.HJ_YNSE = decimal.Parse(row["HJ_YNSE"].ToString());
                }
                if ((row["JSHJ"] != null) && (row["JSHJ"].ToString() != ""))
                {
                    model.JSHJ = decimal.Parse(row["JSHJ"].ToString());
                }
                if ((row["KCH_XSE"] != null) && (row["KCH_XSE"].ToString() != ""))
                {
                    model.KCH_XSE = decimal.Parse(row["KCH_XSE"].ToString());
                }
                if ((row["KCH_YNSE"] != null) && (row["KCH_YNSE"].ToString() != ""))
                {
                    model.KCH_YNSE = decimal.Parse(row["KCH_YNSE"].ToString());
                }
                if ((row["KJQTFP_XSE"] != null) && (row["KJQTFP_XSE"].ToString() != ""))
                {
                    model.KJQTFP_XSE = decimal.Parse(row["KJQTFP_XSE"].ToString());
                }
                if ((row["KJQTFP_YNSE"] != null) && (row["KJQTFP_YNSE"].ToString() != ""))
                {
                    model.KJQTFP_YNSE = decimal.Parse(row["KJQTFP_YNSE"].ToString());
                }
                if ((row["KJSKZZSZYFP_XSE"] != null) && (row["KJSKZZSZYFP_XSE"].ToString() != ""))
                {
                    model.KJSKZZSZYFP_XSE = decimal.Parse(row["KJSKZZSZYFP_XSE"].ToString());
                }
                if ((row["KJSKZZSZYFP_YNSE"] != null) && (row["KJSKZZSZYFP_YNSE"].ToString() != ""))
                {
                    model.KJSKZZSZYFP_YNSE = decimal.Parse(row["KJSKZZSZYFP_YNSE"].ToString());
                }
                if ((row["NSJCTZ_XSE"] != null) && (row["NSJCTZ_XSE"].ToString() != ""))
                {
                    model.NSJCTZ_XSE = decimal.Parse(row["NSJCTZ_XSE"].ToString());
                }
                if ((row["NSJCTZ_YNSE"] != null) && (row["NSJCTZ_YNSE"].ToString() != ""))
                {
                    model.NSJCTZ_YNSE = decimal.Parse(row["NSJCTZ_YNSE"].ToString());
                }
                if ((row["WKJFP_XSE"] != null) && (row["WKJFP_XSE"].ToString() != ""))
                {
                    model.WKJFP_XSE = decimal.Parse(row["WKJFP_XSE"].ToString());
                }
                if ((row["WKJFP_YNSE"] != null) && (row["WKJFP_YNSE"].ToString() != ""))
                {
                    model.WKJFP_YNSE = decimal.Parse(row["WKJFP_YNSE"].ToString());
                }
                if ((row["YSFWKCXMBJSJKCJE"] != null) && (row["YSFWKCXMBJSJKCJE"].ToString() != ""))
                {
                    model.YSFWKCXMBJSJKCJE = decimal.Parse(row["YSFWKCXMBJSJKCJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Same delete as Delete, but not executed. The pair of SQL text and SqlParameter[] (boxed
        /// as object) is what ExecuteSqlTran receives in DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            // BXH is bound as an Int parameter instead of being written into the text, so the SQL
            // string is the same for every group.
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_FLZL1(");
            strSql.Append("BXH,LC,HJ_XSE,HJ_YNSE,JSHJ,KCH_XSE,KCH_YNSE,KJQTFP_XSE,KJQTFP_YNSE,KJSKZZSZYFP_XSE,KJSKZZSZYFP_YNSE,NSJCTZ_XSE,NSJCTZ_YNSE,WKJFP_XSE,WKJFP_YNSE,YSFWKCXMBJSJKCJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HJ_XSE,@HJ_YNSE,@JSHJ,@KCH_XSE,@KCH_YNSE,@KJQTFP_XSE,@KJQTFP_YNSE,@KJSKZZSZYFP_XSE,@KJSKZZSZYFP_YNSE,@NSJCTZ_XSE,@NSJCTZ_YNSE,@WKJFP_XSE,@WKJFP_YNSE,@YSFWKCXMBJSJKCJE)");
            // Index order here is the order of the column and @-name lists above, and the
            // assignments below depend on it: parameters[0] is @BXH and parameters[15] is
            // @YSFWKCXMBJSJKCJE. Inserting a column means shifting every later index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HJ_XSE", SqlDbType.Decimal, 9), new SqlParameter("@HJ_YNSE", SqlDbType.Decimal, 9), new SqlParameter("@JSHJ", SqlDbType.Decimal, 9), new SqlParameter("@KCH_XSE", SqlDbType.Decimal, 9), new SqlParameter("@KCH_YNSE", SqlDbType.Decimal, 9), new SqlParameter("@KJQTFP_XSE", SqlDbType.Decimal, 9), new SqlParameter("@KJQTFP_YNSE", SqlDbType.Decimal, 9), new SqlParameter("@KJSKZZSZYFP_XSE", SqlDbType.Decimal, 9), new SqlParameter("@KJSKZZSZYFP_YNSE", SqlDbType.Decimal, 9), new SqlParameter("@NSJCTZ_XSE", SqlDbType.Decimal, 9), new SqlParameter("@NSJCTZ_YNSE", SqlDbType.Decimal, 9), new SqlParameter("@WKJFP_XSE", SqlDbType.Decimal, 9), new SqlParameter("@WKJFP_YNSE", SqlDbType.Decimal, 9), new SqlParameter("@YSFWKCXMBJSJKCJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HJ_XSE;
            parameters[3].Value = model.HJ_YNSE;
            parameters[4].Value = model.JSHJ;
            parameters[5].Value = model.KCH_XSE;
            parameters[6].Value = model.KCH_YNSE;
            parameters[7].Value = model.KJQTFP_XSE;
            parameters[8].Value = model.KJQTFP_YNSE;
            parameters[9].Value = model.KJSKZZSZYFP_XSE;
            parameters[10].Value = model.KJSKZZSZYFP_YNSE;
            parameters[11].Value = model.NSJCTZ_XSE;
            parameters[12].Value = model.NSJCTZ_YNSE;
            parameters[13].Value = model.WKJFP_XSE;
            parameters[14].Value = model.WKJFP_YNSE;
            parameters[15].Value = model.YSFWKCXMBJSJKCJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
