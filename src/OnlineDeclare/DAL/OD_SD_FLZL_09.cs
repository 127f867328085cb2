/*
 * Reads and rewrites rows of OD_SD_FLZL_09, with BXH, LC, BQKJ, BQSS, JSJC, KJ, NSTZE, SS and
 * ZZJE. NSTZE is handled as an integer here, both when parsed from a row and when sent as a
 * parameter, while the other non-key columns are decimals. Lookups by BXH and LC produce one
 * model. Deletes by BXH clear all of that BXH's rows. DeleteAddTran replaces those rows by handing
 * DbHelperSQL a delete followed by one insert per model in one list. No state is shared between
 * calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_FLZL_09
    {
        /// <summary>
        /// LC is not part of the filter, so every row under this BXH goes. True means one or more
        /// rows were affected.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_09 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_09 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQKJ,BQSS,JSJC,KJ,NSTZE,SS,ZZJE from OD_SD_FLZL_09 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Extra rows with the same key pair are ignored and the first is used. An empty result
            // gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_09> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // Putting the delete first keeps it from erasing the rows queued after it. With an
            // empty lst, the call only deletes the rows for inBXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_09 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQKJ,BQSS,JSJC,KJ,NSTZE,SS,ZZJE ");
            strSql.Append(" FROM OD_SD_FLZL_09 ");
            // strWhere is added to the SQL as-is when it holds any non-space character. Blank text
            // returns the full table, and null throws.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_09 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_09 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_09();
            // Even a null row produces a model, carrying only defaults.
            if (row != null)
            {
                // NULL columns come back as DBNull with an empty ToString, so they are skipped and
                // the default stays.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQKJ"] != null) && (row["BQKJ"].ToString() != ""))
                {
                    model.BQKJ = decimal.Parse(row["BQKJ"].ToString());
                }
                if ((row["BQSS"] != null) && (row["BQSS"].ToString() != ""))
                {
                    model.BQSS = decimal.Parse(row["BQSS"].ToString());
                }
                if ((row["JSJC"] != null) && (row["JSJC"].ToString() != ""))
                {
                    model.JSJC = decimal.Parse(row["JSJC"].ToString());
                }
                if ((row["KJ"] != null) && (row["KJ"].ToString() != ""))
                {
                    model.KJ = decimal.Parse(row["KJ"].ToString());
                }
                // NSTZE goes through int.Parse here, so column text like "12.5" would throw
                // FormatException, while the decimal columns around it would accept that text.
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = int.Parse(row["NSTZE"].ToString());
                }
                if ((row["SS"] != null) && (row["SS"].ToString() != ""))
                {
                    model.SS = decimal.Parse(row["SS"].ToString());
                }
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_09 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // Same delete text and parameter as Delete, returned for later use instead of run now.
            // The parameter array is typed as object in the pair.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_09 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_FLZL_09(");
            strSql.Append("BXH,LC,BQKJ,BQSS,JSJC,KJ,NSTZE,SS,ZZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQKJ,@BQSS,@JSJC,@KJ,@NSTZE,@SS,@ZZJE)");
            // Nine parameters in column order. NSTZE at index 6 is Int like BXH and LC, and the
            // rest are Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQKJ", SqlDbType.Decimal, 9), new SqlParameter("@BQSS", SqlDbType.Decimal, 9), new SqlParameter("@JSJC", SqlDbType.Decimal, 9), new SqlParameter("@KJ", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Int, 4), new SqlParameter("@SS", SqlDbType.Decimal, 9), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQKJ;
            parameters[3].Value = model.BQSS;
            parameters[4].Value = model.JSJC;
            parameters[5].Value = model.KJ;
            // model.NSTZE fills parameters[6], matching the @NSTZE placeholder that sits seventh
            // in the values list.
            parameters[6].Value = model.NSTZE;
            parameters[7].Value = model.SS;
            parameters[8].Value = model.ZZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
