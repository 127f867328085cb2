/*
 * Moves rows of the 30-column TS_SD_YJA_ZB_YJNSSBB table between SQL Server and
 * Model.TS_SD_YJA_ZB_YJNSSBB objects, using the static DbHelperSQL helper. GetList and GetModel
 * select the same 30 columns that DataRowToModel indexes by name. DataRowToModel parses each
 * non-empty cell into an int, decimal or string property. DeleteAddTran replaces every row for one
 * BXH: it queues a delete, then one parameterized insert per model built by GetAddSql, and sends
 * the list to ExecuteSqlTran in a single call. Delete removes rows by BXH alone, while GetModel
 * looks up a single row by BXH and LC. The class keeps no fields.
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
    /// 数据访问类:TS_SD_YJA_ZB_YJNSSBB
    /// </summary>
    public class TS_SD_YJA_ZB_YJNSSBB
    {
        public int GetMaxId()
        {
            // Returns whatever DbHelperSQL.GetMaxID gives for column BXH of this table; no
            // adjustment is made here.
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_YJA_ZB_YJNSSBB");
        }
        public Model.TS_SD_YJA_ZB_YJNSSBB DataRowToModel(DataRow row)
        {
            Model.TS_SD_YJA_ZB_YJNSSBB model = new Model.TS_SD_YJA_ZB_YJNSSBB();
            // A null row produces a model with every property at its default instead of an
            // exception.
            if (row != null)
            {
                // Each cell is read only when its text is non-empty; DBNull converts to an empty
                // string, so a database null leaves the property at the model's default.
                if ((row["GJXZHJZHY"] != null) && (row["GJXZHJZHY"].ToString() != ""))
                {
                    // The column GJXZHJZHY is stored in the property spelled Gjxzhjzhy, one of the
                    // few properties below whose casing differs from the column name.
                    model.Gjxzhjzhy = int.Parse(row["GJXZHJZHY"].ToString());
                }
                if ((row["JCCYRS"] != null) && (row["JCCYRS"].ToString() != ""))
                {
                    // The decimal is formatted by ToString and parsed back with the same current
                    // culture, so a stored 1234.50 returns as 1234.50m; text that is not a number
                    // makes decimal.Parse throw.
                    model.Jccyrs = decimal.Parse(row["JCCYRS"].ToString());
                }
                if ((row["JMCYRS"] != null) && (row["JMCYRS"].ToString() != ""))
                {
                    model.Jmcyrs = decimal.Parse(row["JMCYRS"].ToString());
                }
                if ((row["JCZCZE"] != null) && (row["JCZCZE"].ToString() != ""))
                {
                    model.Jczcze = decimal.Parse(row["JCZCZE"].ToString());
                }
                if ((row["JMZCZE"] != null) && (row["JMZCZE"].ToString() != ""))
                {
                    model.Jmzcze = decimal.Parse(row["JMZCZE"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // BXH and LC are the two values GetModel filters on; they are parsed like the
                    // other int columns.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["YJFS"] != null) && (row["YJFS"].ToString() != ""))
                {
                    model.YJFS = int.Parse(row["YJFS"].ToString());
                }
                if ((row["QYLX"] != null) && (row["QYLX"].ToString() != ""))
                {
                    model.QYLX = int.Parse(row["QYLX"].ToString());
                }
                if ((row["HC"] != null) && (row["HC"].ToString() != ""))
                {
                    // HC and XM are copied as text without parsing, so these two cells cannot
                    // cause a parse exception.
                    model.HC = row["HC"].ToString();
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["BNLJJE"] != null) && (row["BNLJJE"].ToString() != ""))
                {
                    model.BNLJJE = decimal.Parse(row["BNLJJE"].ToString());
                }
                if ((row["BQJE"] != null) && (row["BQJE"].ToString() != ""))
                {
                    model.BQJE = decimal.Parse(row["BQJE"].ToString());
                }
                if ((row["XXWLQY"] != null) && (row["XXWLQY"].ToString() != ""))
                {
                    model.XXWLQY = int.Parse(row["XXWLQY"].ToString());
                }
                if ((row["KJXZXQY"] != null) && (row["KJXZXQY"].ToString() != ""))
                {
                    model.KJXZXQY = int.Parse(row["KJXZXQY"].ToString());
                }
                if ((row["GXJSQY"] != null) && (row["GXJSQY"].ToString() != ""))
                {
                    model.GXJSQY = int.Parse(row["GXJSQY"].ToString());
                }
                if ((row["JSRGDYNSSX"] != null) && (row["JSRGDYNSSX"].ToString() != ""))
                {
                    model.JSRGDYNSSX = int.Parse(row["JSRGDYNSSX"].ToString());
                }
                if ((row["QMCYES"] != null) && (row["QMCYES"].ToString() != ""))
                {
                    model.QMCYES = decimal.Parse(row["QMCYES"].ToString());
                }
                // ZJGFTBL, CZJZFPBL, QBFZJGFTBL, ZJGJYZTSCJYZNBMFTBL and FZJGBQFPBL are all parsed
                // as decimals, the same way as the amount columns above.
                if ((row["ZJGFTBL"] != null) && (row["ZJGFTBL"].ToString() != ""))
                {
                    model.ZJGFTBL = decimal.Parse(row["ZJGFTBL"].ToString());
                }
                if ((row["CZJZFPBL"] != null) && (row["CZJZFPBL"].ToString() != ""))
                {
                    model.CZJZFPBL = decimal.Parse(row["CZJZFPBL"].ToString());
                }
                if ((row["QBFZJGFTBL"] != null) && (row["QBFZJGFTBL"].ToString() != ""))
                {
                    model.QBFZJGFTBL = decimal.Parse(row["QBFZJGFTBL"].ToString());
                }
                if ((row["ZJGJYZTSCJYZNBMFTBL"] != null) && (row["ZJGJYZTSCJYZNBMFTBL"].ToString() != ""))
                {
                    model.ZJGJYZTSCJYZNBMFTBL = decimal.Parse(row["ZJGJYZTSCJYZNBMFTBL"].ToString());
                }
                if ((row["FZJGBQFPBL"] != null) && (row["FZJGBQFPBL"].ToString() != ""))
                {
                    model.FZJGBQFPBL = decimal.Parse(row["FZJGBQFPBL"].ToString());
                }
                if ((row["FZJGBQYBTSE"] != null) && (row["FZJGBQYBTSE"].ToString() != ""))
                {
                    model.FZJGBQYBTSE = decimal.Parse(row["FZJGBQYBTSE"].ToString());
                }
                // BY1 through BY6 are plain text columns, read the same way as HC and XM.
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if ((row["BY4"] != null) && (row["BY4"].ToString() != ""))
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if ((row["BY5"] != null) && (row["BY5"].ToString() != ""))
                {
                    model.BY5 = row["BY5"].ToString();
                }
                if ((row["BY6"] != null) && (row["BY6"].ToString() != ""))
                {
                    model.BY6 = row["BY6"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // These 30 names are exactly the columns DataRowToModel indexes, so a name dropped
            // from this list makes DataRow throw ArgumentException when a row from the result is
            // mapped.
            builder.Append("select GJXZHJZHY,JCCYRS,JMCYRS,JCZCZE,JMZCZE,BXH,LC,YJFS,QYLX,HC,XM,BNLJJE,BQJE,XXWLQY,KJXZXQY,GXJSQY,JSRGDYNSSX,QMCYES,ZJGFTBL,CZJZFPBL,QBFZJGFTBL,ZJGJYZTSCJYZNBMFTBL,FZJGBQFPBL,FZJGBQYBTSE,BY1,BY2,BY3,BY4,BY5,BY6 ");
            builder.Append(" FROM TS_SD_YJA_ZB_YJNSSBB ");
            // strWhere is appended unchanged as the SQL condition; a blank value lists the whole
            // table, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_YJA_ZB_YJNSSBB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_YJA_ZB_YJNSSBB(");
            // The column list and the @ placeholder list below must name the same 30 columns in
            // the same order, because each value is bound to its column by position in the VALUES
            // clause.
            builder.Append("GJXZHJZHY,JCCYRS,JMCYRS,JCZCZE,JMZCZE,BXH,LC,YJFS,QYLX,HC,XM,BNLJJE,BQJE,XXWLQY,KJXZXQY,GXJSQY,JSRGDYNSSX,QMCYES,ZJGFTBL,CZJZFPBL,QBFZJGFTBL,ZJGJYZTSCJYZNBMFTBL,FZJGBQFPBL,FZJGBQYBTSE,BY1,BY2,BY3,BY4,BY5,BY6)");
            builder.Append(" values (");
            builder.Append("@GJXZHJZHY,@JCCYRS,@JMCYRS,@JCZCZE,@JMZCZE,@BXH,@LC,@YJFS,@QYLX,@HC,@XM,@BNLJJE,@BQJE,@XXWLQY,@KJXZXQY,@GXJSQY,@JSRGDYNSSX,@QMCYES,@ZJGFTBL,@CZJZFPBL,@QBFZJGFTBL,@ZJGJYZTSCJYZNBMFTBL,@FZJGBQFPBL,@FZJGBQYBTSE,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6)");
            // Int columns use size 4, decimal columns size 9, and text columns VarChar 500; SQL
            // binds values by name, but the lines below fill them by array index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@GJXZHJZHY", SqlDbType.Int, 4), new SqlParameter("@JCCYRS", SqlDbType.Decimal, 9), new SqlParameter("@JMCYRS", SqlDbType.Decimal, 9), new SqlParameter("@JCZCZE", SqlDbType.Decimal, 9), new SqlParameter("@JMZCZE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YJFS", SqlDbType.Int, 4), new SqlParameter("@QYLX", SqlDbType.Int, 4), new SqlParameter("@HC", SqlDbType.VarChar, 500), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@BNLJJE", SqlDbType.Decimal, 9), new SqlParameter("@BQJE", SqlDbType.Decimal, 9), new SqlParameter("@XXWLQY", SqlDbType.Int, 4), new SqlParameter("@KJXZXQY", SqlDbType.Int, 4), new SqlParameter("@GXJSQY", SqlDbType.Int, 4), new SqlParameter("@JSRGDYNSSX", SqlDbType.Int, 4), new SqlParameter("@QMCYES", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFTBL", SqlDbType.Decimal, 9), new SqlParameter("@CZJZFPBL", SqlDbType.Decimal, 9), new SqlParameter("@QBFZJGFTBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJGJYZTSCJYZNBMFTBL", SqlDbType.Decimal, 9), new SqlParameter("@FZJGBQFPBL", SqlDbType.Decimal, 9), new SqlParameter("@FZJGBQYBTSE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500), new SqlParameter("@BY4", SqlDbType.VarChar, 500), new SqlParameter("@BY5", SqlDbType.VarChar, 500), new SqlParameter("@BY6", SqlDbType.VarChar, 500) };
            // Index and parameter must stay paired: 0 is @GJXZHJZHY, 5 is @BXH, 9 is @HC, 23 is
            // @FZJGBQYBTSE and 29 is @BY6, so adding or reordering a column means updating the
            // array and these assignments together.
            parameters[0].Value = model.Gjxzhjzhy;
            parameters[1].Value = model.Jccyrs;
            parameters[2].Value = model.Jmcyrs;
            parameters[3].Value = model.Jczcze;
            parameters[4].Value = model.Jmzcze;
            parameters[5].Value = model.BXH;
            parameters[6].Value = model.LC;
            parameters[7].Value = model.YJFS;
            parameters[8].Value = model.QYLX;
            parameters[9].Value = model.HC;
            parameters[10].Value = model.XM;
            parameters[11].Value = model.BNLJJE;
            parameters[12].Value = model.BQJE;
            parameters[13].Value = model.XXWLQY;
            parameters[14].Value = model.KJXZXQY;
            parameters[15].Value = model.GXJSQY;
            parameters[16].Value = model.JSRGDYNSSX;
            parameters[17].Value = model.QMCYES;
            parameters[18].Value = model.ZJGFTBL;
            parameters[19].Value = model.CZJZFPBL;
            parameters[20].Value = model.QBFZJGFTBL;
            parameters[21].Value = model.ZJGJYZTSCJYZNBMFTBL;
            parameters[22].Value = model.FZJGBQFPBL;
            parameters[23].Value = model.FZJGBQYBTSE;
            parameters[24].Value = model.BY1;
            parameters[25].Value = model.BY2;
            parameters[26].Value = model.BY3;
            parameters[27].Value = model.BY4;
            parameters[28].Value = model.BY5;
            parameters[29].Value = model.BY6;
            // The object half of the pair holds the SqlParameter array, so ExecuteSqlTran receives
            // each insert's text and values together.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_YJA_ZB_YJNSSBB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // All rows with this BXH are removed, whatever their LC; the result is true only if
            // ExecuteSql returns a count above zero.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SD_YJA_ZB_YJNSSBB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            // This selects the same 30 columns as GetList, which keeps DataRowToModel's name
            // lookups valid for this result too.
            builder.Append("select GJXZHJZHY,JCCYRS,JMCYRS,JCZCZE,JMZCZE,BXH,LC,YJFS,QYLX,HC,XM,BNLJJE,BQJE,XXWLQY,KJXZXQY,GXJSQY,JSRGDYNSSX,QMCYES,ZJGFTBL,CZJZFPBL,QBFZJGFTBL,ZJGJYZTSCJYZNBMFTBL,FZJGBQFPBL,FZJGBQYBTSE,BY1,BY2,BY3,BY4,BY5,BY6 from TS_SD_YJA_ZB_YJNSSBB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is mapped; when no row has this BXH and LC, the caller gets null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_YJA_ZB_YJNSSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The delete for inBXH is put first in cmdLst, so if the list runs in order, the
                // old rows for that BXH are gone before any insert; an empty lst still sends the
                // delete.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_YJA_ZB_YJNSSBB ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each model becomes one insert in the order of lst, carrying its own BXH, which this
            // method does not compare with inBXH.
            foreach (Model.TS_SD_YJA_ZB_YJNSSBB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete and every insert are handed to the helper in one call; nothing is
            // returned.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
