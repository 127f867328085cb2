/*
 * Stores and loads rows of table OD_SD_A_N_108010 for the Model class of the same name, with every
 * statement run through DbHelperSQL. GetModel reads one row by BXH and LC and converts it with
 * DataRowToModel. GetList returns a raw DataSet for a caller-written condition. GetDeleteSql and
 * GetAddSql produce SQL text with its parameters instead of executing it, and DeleteAddTran orders
 * them delete first so that all rows for one BXH are replaced in a single call. No fields are kept
 * between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_108010
    {
        /// <summary>
        /// Deletes all rows carrying this BXH, whatever their LC. Returns true when at least one
        /// row was removed.
        /// </summary>
        public bool Delete(Int32 BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_108010 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // For example, a BXH holding 4 rows yields a count of 4 and returns true, while a BXH
            // with no rows yields 0 and returns false.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns the row for the BXH and LC pair as a model, or null when no row matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108010 GetModel(Int32 BXH, Int32 LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CC7,FZJG2,GJDQ1,GX3,JJ11,JW14,JW15,JW16,JW17,JW18,LXSD4,QT8,TXQ6,XJ13,XJ9,XS12,ZJ10,ZJSD5 from OD_SD_A_N_108010 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first returned row is converted. Extra rows with the same key are left
            // unread.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Rewrites the rows for inBXH: the old set is deleted and each model in lst is inserted,
        /// all passed together to DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108010> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete must come before the inserts. If the list runs in order, it removes the
            // previous rows without touching the new ones. An empty lst means the rows for inBXH
            // are only deleted, and a null lst throws in the loop before anything is executed.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108010 g in lst)
            {
                // Each insert uses the model's own BXH, and nothing here compares it to inBXH.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the 20 columns for rows that match strWhere, which is inserted verbatim after
        /// where.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CC7,FZJG2,GJDQ1,GX3,JJ11,JW14,JW15,JW16,JW17,JW18,LXSD4,QT8,TXQ6,XJ13,XJ9,XS12,ZJ10,ZJSD5 ");
            strSql.Append(" FROM OD_SD_A_N_108010 ");
            // For strWhere "   " the trimmed text is empty, so no where clause is added and the
            // whole table comes back. A null strWhere throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Maps one DataRow onto a fresh model. The row's table must contain every column read
        /// below, or the indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108010 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108010 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108010();
            // A null row gives back a model whose properties all keep their defaults.
            if (row != null)
            {
                // DBNull prints as an empty string, so NULL columns fail this test and leave the
                // property at its default. Other values go through ToString and then int.Parse or
                // decimal.Parse, both in the current culture, so 250 reads back as 250.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["CC7"] != null) && (row["CC7"].ToString() != ""))
                {
                    model.CC7 = decimal.Parse(row["CC7"].ToString());
                }
                if ((row["FZJG2"] != null) && (row["FZJG2"].ToString() != ""))
                {
                    model.FZJG2 = decimal.Parse(row["FZJG2"].ToString());
                }
                // GJDQ1 is the only text column and is copied without the empty check, so a NULL
                // in the database becomes "" on the model.
                if (row["GJDQ1"] != null)
                {
                    model.GJDQ1 = row["GJDQ1"].ToString();
                }
                if ((row["GX3"] != null) && (row["GX3"].ToString() != ""))
                {
                    model.GX3 = decimal.Parse(row["GX3"].ToString());
                }
                if ((row["JJ11"] != null) && (row["JJ11"].ToString() != ""))
                {
                    model.JJ11 = decimal.Parse(row["JJ11"].ToString());
                }
                if ((row["JW14"] != null) && (row["JW14"].ToString() != ""))
                {
                    model.JW14 = decimal.Parse(row["JW14"].ToString());
                }
                if ((row["JW15"] != null) && (row["JW15"].ToString() != ""))
                {
                    model.JW15 = decimal.Parse(row["JW15"].ToString());
                }
                if ((row["JW16"] != null) && (row["JW16"].ToString() != ""))
                {
                    model.JW16 = decimal.Parse(row["JW16"].ToString());
                }
                if ((row["JW17"] != null) && (row["JW17"].ToString() != ""))
                {
                    model.JW17 = decimal.Parse(row["JW17"].ToString());
                }
                if ((row["JW18"] != null) && (row["JW18"].ToString() != ""))
                {
                    model.JW18 = decimal.Parse(row["JW18"].ToString());
                }
                if ((row["LXSD4"] != null) && (row["LXSD4"].ToString() != ""))
                {
                    model.LXSD4 = decimal.Parse(row["LXSD4"].ToString());
                }
                if ((row["QT8"] != null) && (row["QT8"].ToString() != ""))
                {
                    model.QT8 = decimal.Parse(row["QT8"].ToString());
                }
                if ((row["TXQ6"] != null) && (row["TXQ6"].ToString() != ""))
                {
                    model.TXQ6 = decimal.Parse(row["TXQ6"].ToString());
                }
                if ((row["XJ13"] != null) && (row["XJ13"].ToString() != ""))
                {
                    model.XJ13 = decimal.Parse(row["XJ13"].ToString());
                }
                if ((row["XJ9"] != null) && (row["XJ9"].ToString() != ""))
                {
                    model.XJ9 = decimal.Parse(row["XJ9"].ToString());
                }
                if ((row["XS12"] != null) && (row["XS12"].ToString() != ""))
                {
                    model.XS12 = decimal.Parse(row["XS12"].ToString());
                }
                if ((row["ZJ10"] != null) && (row["ZJ10"].ToString() != ""))
                {
                    model.ZJ10 = decimal.Parse(row["ZJ10"].ToString());
                }
                if ((row["ZJSD5"] != null) && (row["ZJSD5"].ToString() != ""))
                {
                    model.ZJSD5 = decimal.Parse(row["ZJSD5"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Produces the delete for inBXH as unexecuted SQL text paired with its boxed SqlParameter
        /// array, which is the form DeleteAddTran collects.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_108010 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Produces an unexecuted insert for all 20 columns of model, in the same key and value
        /// form as GetDeleteSql.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108010 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_108010(");
            strSql.Append("BXH,LC,CC7,FZJG2,GJDQ1,GX3,JJ11,JW14,JW15,JW16,JW17,JW18,LXSD4,QT8,TXQ6,XJ13,XJ9,XS12,ZJ10,ZJSD5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CC7,@FZJG2,@GJDQ1,@GX3,@JJ11,@JW14,@JW15,@JW16,@JW17,@JW18,@LXSD4,@QT8,@TXQ6,@XJ13,@XJ9,@XS12,@ZJ10,@ZJSD5)");
            // Entries are bound by position, so this array, the column list and the placeholder
            // list must stay in the same order. BXH and LC are Int, GJDQ1 at index 4 is VarChar
            // (200), and the other 17 are Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CC7", SqlDbType.Decimal, 9), new SqlParameter("@FZJG2", SqlDbType.Decimal, 9), new SqlParameter("@GJDQ1", SqlDbType.VarChar, 200), new SqlParameter("@GX3", SqlDbType.Decimal, 9), new SqlParameter("@JJ11", SqlDbType.Decimal, 9), new SqlParameter("@JW14", SqlDbType.Decimal, 9), new SqlParameter("@JW15", SqlDbType.Decimal, 9), new SqlParameter("@JW16", SqlDbType.Decimal, 9), new SqlParameter("@JW17", SqlDbType.Decimal, 9), new SqlParameter("@JW18", SqlDbType.Decimal, 9), new SqlParameter("@LXSD4", SqlDbType.Decimal, 9), new SqlParameter("@QT8", SqlDbType.Decimal, 9), new SqlParameter("@TXQ6", SqlDbType.Decimal, 9), new SqlParameter("@XJ13", SqlDbType.Decimal, 9), new SqlParameter("@XJ9", SqlDbType.Decimal, 9), new SqlParameter("@XS12", SqlDbType.Decimal, 9), new SqlParameter("@ZJ10", SqlDbType.Decimal, 9), new SqlParameter("@ZJSD5", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CC7;
            parameters[3].Value = model.FZJG2;
            parameters[4].Value = model.GJDQ1;
            parameters[5].Value = model.GX3;
            parameters[6].Value = model.JJ11;
            parameters[7].Value = model.JW14;
            parameters[8].Value = model.JW15;
            parameters[9].Value = model.JW16;
            parameters[10].Value = model.JW17;
            parameters[11].Value = model.JW18;
            parameters[12].Value = model.LXSD4;
            parameters[13].Value = model.QT8;
            parameters[14].Value = model.TXQ6;
            parameters[15].Value = model.XJ13;
            parameters[16].Value = model.XJ9;
            parameters[17].Value = model.XS12;
            parameters[18].Value = model.ZJ10;
            parameters[19].Value = model.ZJSD5;
            // The pair carries both the text and the parameters, so no other state is needed when
            // DeleteAddTran runs it later.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
