/*
 * Reads and writes table TS_SD_FLZL_09, where each row pairs the integers BXH and LC with seven
 * decimal amounts: ZZJE, JSJC, KJ, SS, BQKJ, BQSS and NSTZE. DataRowToModel parses every column
 * into a Model.TS_SD_FLZL_09, and GetModel uses it for the first row matching a BXH and LC pair.
 * Changes are grouped by BXH: Delete clears a group. DeleteAddTran replaces a group by queuing a
 * delete before one nine-column insert per item from GetAddSql, then hands the list to
 * DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_SD_FLZL_09
    /// </summary>
    public class TS_SD_FLZL_09
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_FLZL_09");
        }
        public Model.TS_SD_FLZL_09 DataRowToModel(DataRow row)
        {
            Model.TS_SD_FLZL_09 model = new Model.TS_SD_FLZL_09();
            if (row != null)
            {
                // Each column is read on its own. DBNull has empty text, so a NULL leaves that
                // field at its default of 0, and a missing column name throws from the indexer.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    // ToString and decimal.Parse both use the current culture, so on one machine a
                    // value like 1234.50 prints and parses back to the same amount. Text that is
                    // not a number throws.
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
                if ((row["JSJC"] != null) && (row["JSJC"].ToString() != ""))
                {
                    model.JSJC = decimal.Parse(row["JSJC"].ToString());
                }
                if ((row["KJ"] != null) && (row["KJ"].ToString() != ""))
                {
                    model.KJ = decimal.Parse(row["KJ"].ToString());
                }
                if ((row["SS"] != null) && (row["SS"].ToString() != ""))
                {
                    model.SS = decimal.Parse(row["SS"].ToString());
                }
                if ((row["BQKJ"] != null) && (row["BQKJ"].ToString() != ""))
                {
                    model.BQKJ = decimal.Parse(row["BQKJ"].ToString());
                }
                if ((row["BQSS"] != null) && (row["BQSS"].ToString() != ""))
                {
                    model.BQSS = decimal.Parse(row["BQSS"].ToString());
                }
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = decimal.Parse(row["NSTZE"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // Lists all nine columns. The condition text follows WHERE as given, and blank text
            // returns every row.
            builder.Append("select BXH,LC,ZZJE,JSJC,KJ,SS,BQKJ,BQSS,NSTZE ");
            builder.Append(" FROM TS_SD_FLZL_09 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_FLZL_09 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_FLZL_09(");
            builder.Append("BXH,LC,ZZJE,JSJC,KJ,SS,BQKJ,BQSS,NSTZE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@ZZJE,@JSJC,@KJ,@SS,@BQKJ,@BQSS,@NSTZE)");
            // The nine parameters follow the column order: two ints of size 4, then seven decimals
            // of size 9. Each is filled from the model field of the same name in the lines below.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9), new SqlParameter("@JSJC", SqlDbType.Decimal, 9), new SqlParameter("@KJ", SqlDbType.Decimal, 9), new SqlParameter("@SS", SqlDbType.Decimal, 9), new SqlParameter("@BQKJ", SqlDbType.Decimal, 9), new SqlParameter("@BQSS", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZZJE;
            parameters[3].Value = model.JSJC;
            parameters[4].Value = model.KJ;
            parameters[5].Value = model.SS;
            parameters[6].Value = model.BQKJ;
            parameters[7].Value = model.BQSS;
            parameters[8].Value = model.NSTZE;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH regardless of its LC and amounts. Returns true when at
        /// least one row was removed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_FLZL_09 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Selects all nine columns but filters on BXH and LC together. Only the first matching row
        /// is mapped, and no match gives null.
        /// </summary>
        public Model.TS_SD_FLZL_09 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZZJE,JSJC,KJ,SS,BQKJ,BQSS,NSTZE from TS_SD_FLZL_09 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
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
        /// For example, inBXH 6 with two items queues three commands: delete BXH 6, then two
        /// inserts carrying all nine values. An empty lst only deletes. Item BXH values are not
        /// checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_FLZL_09> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_FLZL_09 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_FLZL_09 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Order matters: the delete is queued first. Placed after the inserts, it would also
            // wipe the new rows for inBXH.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
