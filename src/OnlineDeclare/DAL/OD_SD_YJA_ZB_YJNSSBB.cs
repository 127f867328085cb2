/*
 * Stores the 30-column table OD_SD_YJA_ZB_YJNSSBB, mixing int, decimal and varchar columns, and
 * maps it onto the model of the same name. Rows are grouped by BXH and told apart by LC. Reads go
 * through GetModel or GetList and are converted by DataRowToModel. Writes go through
 * DeleteAddTran, which chains GetDeleteSql and one GetAddSql per model into a single list for
 * DbHelperSQL.ExecuteSqlTran. The same column list appears in the two select statements, in
 * DataRowToModel and in GetAddSql. A column added or renamed in one place has to change in all
 * four.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_YJA_ZB_YJNSSBB
    {
        /// <summary>
        /// Deletes the whole BXH group regardless of LC. Returns whether any row was removed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJA_ZB_YJNSSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The select lists all 30 columns because DataRowToModel reads each of them by name, and a
        /// missing one would make the DataRow indexer throw. Returns null when no row has this BXH
        /// and LC.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_ZB_YJNSSBB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNLJJE,BQJE,BY1,BY2,BY3,BY4,BY5,BY6,CZJZFPBL,FZJGBQFPBL,FZJGBQYBTSE,GJXZHJZHY,GXJSQY,HC,JCCYRS,JCZCZE,JMCYRS,JMZCZE,JSRGDYNSSX,KJXZXQY,QBFZJGFTBL,QMCYES,QYLX,XM,XXWLQY,YJFS,ZJGFTBL,ZJGJYZTSCJYZNBMFTBL from OD_SD_YJA_ZB_YJNSSBB ");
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
        /// Rewrites a BXH group in one batch: first the delete built for inBXH, then one insert per
        /// model in list order. For inBXH 12 and two models, that is three commands. An empty list
        /// only deletes. Models whose BXH differs from inBXH are inserted under their own value and
        /// are not touched by the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_ZB_YJNSSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_ZB_YJNSSBB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Same 30 columns as GetModel. strWhere is inserted verbatim after " where ", and a
        /// whitespace-only value returns every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNLJJE,BQJE,BY1,BY2,BY3,BY4,BY5,BY6,CZJZFPBL,FZJGBQFPBL,FZJGBQYBTSE,GJXZHJZHY,GXJSQY,HC,JCCYRS,JCZCZE,JMCYRS,JMZCZE,JSRGDYNSSX,KJXZXQY,QBFZJGFTBL,QMCYES,QYLX,XM,XXWLQY,YJFS,ZJGFTBL,ZJGJYZTSCJYZNBMFTBL ");
            strSql.Append(" FROM OD_SD_YJA_ZB_YJNSSBB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns a default-valued model for a null row. Numeric columns are parsed only when
        /// their text is non-empty, so a NULL column, whose DBNull value prints as an empty string,
        /// leaves 0 in the property.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_ZB_YJNSSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_ZB_YJNSSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_ZB_YJNSSBB();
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
                if ((row["BNLJJE"] != null) && (row["BNLJJE"].ToString() != ""))
                {
                    model.BNLJJE = decimal.Parse(row["BNLJJE"].ToString());
                }
                if ((row["BQJE"] != null) && (row["BQJE"].ToString() != ""))
                {
                    model.BQJE = decimal.Parse(row["BQJE"].ToString());
                }
                // String columns BY1 to BY6, HC and XM are checked for null only. A NULL in the
                // database therefore arrives as an empty string, not as null, and GetAddSql later
                // writes that empty string back.
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
                if (row["BY6"] != null)
                {
                    model.BY6 = row["BY6"].ToString();
                }
                if ((row["CZJZFPBL"] != null) && (row["CZJZFPBL"].ToString() != ""))
                {
                    model.CZJZFPBL = decimal.Parse(row["CZJZFPBL"].ToString());
                }
                if ((row["FZJGBQFPBL"] != null) && (row["FZJGBQFPBL"].ToString() != ""))
                {
                    model.FZJGBQFPBL = decimal.Parse(row["FZJGBQFPBL"].ToString());
                }
                if ((row["FZJGBQYBTSE"] != null) && (row["FZJGBQYBTSE"].ToString() != ""))
                {
                    model.FZJGBQYBTSE = decimal.Parse(row["FZJGBQYBTSE"].ToString());
                }
                // Column GJXZHJZHY is stored in the property Gjxzhjzhy, whose casing differs from
                // the column. GetAddSql reads the same property for parameter 13.
                if ((row["GJXZHJZHY"] != null) && (row["GJXZHJZHY"].ToString() != ""))
                {
                    model.Gjxzhjzhy = int.Parse(row["GJXZHJZHY"].ToString());
                }
                if ((row["GXJSQY"] != null) && (row["GXJSQY"].ToString() != ""))
                {
                    model.GXJSQY = int.Parse(row["GXJSQY"].ToString());
                }
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                // JCCYRS, JCZCZE, JMCYRS and JMZCZE map onto the mixed-case properties Jccyrs,
                // Jczcze, Jmcyrs and Jmzcze. All four are parsed as decimal.
                if ((row["JCCYRS"] != null) && (row["JCCYRS"].ToString() != ""))
                {
                    model.Jccyrs = decimal.Parse(row["JCCYRS"].ToString());
                }
                if ((row["JCZCZE"] != null) && (row["JCZCZE"].ToString() != ""))
                {
                    model.Jczcze = decimal.Parse(row["JCZCZE"].ToString());
                }
                if ((row["JMCYRS"] != null) && (row["JMCYRS"].ToString() != ""))
                {
                    model.Jmcyrs = decimal.Parse(row["JMCYRS"].ToString());
                }
                if ((row["JMZCZE"] != null) && (row["JMZCZE"].ToString() != ""))
                {
                    model.Jmzcze = decimal.Parse(row["JMZCZE"].ToString());
                }
                // JSRGDYNSSX, KJXZXQY, QYLX, XXWLQY and YJFS are parsed as int, like GXJSQY above.
                // A non-integer text in any of them makes int.Parse throw.
                if ((row["JSRGDYNSSX"] != null) && (row["JSRGDYNSSX"].ToString() != ""))
                {
                    model.JSRGDYNSSX = int.Parse(row["JSRGDYNSSX"].ToString());
                }
                if ((row["KJXZXQY"] != null) && (row["KJXZXQY"].ToString() != ""))
                {
                    model.KJXZXQY = int.Parse(row["KJXZXQY"].ToString());
                }
                if ((row["QBFZJGFTBL"] != null) && (row["QBFZJGFTBL"].ToString() != ""))
                {
                    model.QBFZJGFTBL = decimal.Parse(row["QBFZJGFTBL"].ToString());
                }
                if ((row["QMCYES"] != null) && (row["QMCYES"].ToString() != ""))
                {
                    model.QMCYES = decimal.Parse(row["QMCYES"].ToString());
                }
                if ((row["QYLX"] != null) && (row["QYLX"].ToString() != ""))
                {
                    model.QYLX = int.Parse(row["QYLX"].ToString());
                }
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["XXWLQY"] != null) && (row["XXWLQY"].ToString() != ""))
                {
                    model.XXWLQY = int.Parse(row["XXWLQY"].ToString());
                }
                if ((row["YJFS"] != null) && (row["YJFS"].ToString() != ""))
                {
                    model.YJFS = int.Parse(row["YJFS"].ToString());
                }
                if ((row["ZJGFTBL"] != null) && (row["ZJGFTBL"].ToString() != ""))
                {
                    model.ZJGFTBL = decimal.Parse(row["ZJGFTBL"].ToString());
                }
                if ((row["ZJGJYZTSCJYZNBMFTBL"] != null) && (row["ZJGJYZTSCJYZNBMFTBL"].ToString() != ""))
                {
                    model.ZJGJYZTSCJYZNBMFTBL = decimal.Parse(row["ZJGJYZTSCJYZNBMFTBL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, without running, the delete that Delete runs: every row of the BXH, any LC. The
        /// pair's value is the SqlParameter array typed as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJA_ZB_YJNSSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds a 30-column insert for one model without running it. The column list, the
        /// placeholder list and the parameter array all follow the same order. Index 0 is BXH and
        /// index 29 is ZJGJYZTSCJYZNBMFTBL.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_ZB_YJNSSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_YJA_ZB_YJNSSBB(");
            strSql.Append("BXH,LC,BNLJJE,BQJE,BY1,BY2,BY3,BY4,BY5,BY6,CZJZFPBL,FZJGBQFPBL,FZJGBQYBTSE,GJXZHJZHY,GXJSQY,HC,JCCYRS,JCZCZE,JMCYRS,JMZCZE,JSRGDYNSSX,KJXZXQY,QBFZJGFTBL,QMCYES,QYLX,XM,XXWLQY,YJFS,ZJGFTBL,ZJGJYZTSCJYZNBMFTBL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNLJJE,@BQJE,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@CZJZFPBL,@FZJGBQFPBL,@FZJGBQYBTSE,@GJXZHJZHY,@GXJSQY,@HC,@JCCYRS,@JCZCZE,@JMCYRS,@JMZCZE,@JSRGDYNSSX,@KJXZXQY,@QBFZJGFTBL,@QMCYES,@QYLX,@XM,@XXWLQY,@YJFS,@ZJGFTBL,@ZJGJYZTSCJYZNBMFTBL)");
            // Each SqlDbType mirrors how DataRowToModel parses the same column: Int for int
            // properties, Decimal for decimal ones and VarChar, declared with size 200, for string
            // ones.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNLJJE", SqlDbType.Decimal, 9), new SqlParameter("@BQJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BY6", SqlDbType.VarChar, 200), new SqlParameter("@CZJZFPBL", SqlDbType.Decimal, 9), new SqlParameter("@FZJGBQFPBL", SqlDbType.Decimal, 9), new SqlParameter("@FZJGBQYBTSE", SqlDbType.Decimal, 9), new SqlParameter("@GJXZHJZHY", SqlDbType.Int, 4), new SqlParameter("@GXJSQY", SqlDbType.Int, 4), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@JCCYRS", SqlDbType.Decimal, 9), new SqlParameter("@JCZCZE", SqlDbType.Decimal, 9), new SqlParameter("@JMCYRS", SqlDbType.Decimal, 9), new SqlParameter("@JMZCZE", SqlDbType.Decimal, 9), new SqlParameter("@JSRGDYNSSX", SqlDbType.Int, 4), new SqlParameter("@KJXZXQY", SqlDbType.Int, 4), new SqlParameter("@QBFZJGFTBL", SqlDbType.Decimal, 9), new SqlParameter("@QMCYES", SqlDbType.Decimal, 9), new SqlParameter("@QYLX", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@XXWLQY", SqlDbType.Int, 4), new SqlParameter("@YJFS", SqlDbType.Int, 4), new SqlParameter("@ZJGFTBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJGJYZTSCJYZNBMFTBL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNLJJE;
            parameters[3].Value = model.BQJE;
            parameters[4].Value = model.BY1;
            parameters[5].Value = model.BY2;
            parameters[6].Value = model.BY3;
            parameters[7].Value = model.BY4;
            parameters[8].Value = model.BY5;
            parameters[9].Value = model.BY6;
            parameters[10].Value = model.CZJZFPBL;
            parameters[11].Value = model.FZJGBQFPBL;
            parameters[12].Value = model.FZJGBQYBTSE;
            // Index 13 takes Gjxzhjzhy for @GJXZHJZHY, and indexes 16 to 19 below take the
            // mixed-case properties for the JCCYRS group. These assignments must stay aligned with
            // the array above.
            parameters[13].Value = model.Gjxzhjzhy;
            parameters[14].Value = model.GXJSQY;
            parameters[15].Value = model.HC;
            parameters[16].Value = model.Jccyrs;
            parameters[17].Value = model.Jczcze;
            parameters[18].Value = model.Jmcyrs;
            parameters[19].Value = model.Jmzcze;
            parameters[20].Value = model.JSRGDYNSSX;
            parameters[21].Value = model.KJXZXQY;
            parameters[22].Value = model.QBFZJGFTBL;
            parameters[23].Value = model.QMCYES;
            parameters[24].Value = model.QYLX;
            parameters[25].Value = model.XM;
            parameters[26].Value = model.XXWLQY;
            parameters[27].Value = model.YJFS;
            parameters[28].Value = model.ZJGFTBL;
            parameters[29].Value = model.ZJGJYZTSCJYZNBMFTBL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
