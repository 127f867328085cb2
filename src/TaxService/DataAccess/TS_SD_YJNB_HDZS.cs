/*
 * Stores and loads rows of the 24-column TS_SD_YJNB_HDZS table as Model.TS_SD_YJNB_HDZS objects,
 * using the static DbHelperSQL helper. Both query methods select the same 24 columns, and
 * DataRowToModel reads them by name, parsing each non-empty cell into an int, decimal or string.
 * GetAddSql builds one parameterized insert per model. DeleteAddTran combines a delete by BXH with
 * those inserts into one ordered list for ExecuteSqlTran. Single deletes go by BXH, and single
 * lookups by BXH and LC. No fields are kept between calls.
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
    /// 数据访问类:TS_SD_YJNB_HDZS
    /// </summary>
    public class TS_SD_YJNB_HDZS
    {
        public int GetMaxId()
        {
            // The value is taken as is from DbHelperSQL.GetMaxID for column BXH of
            // TS_SD_YJNB_HDZS.
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_YJNB_HDZS");
        }
        public Model.TS_SD_YJNB_HDZS DataRowToModel(DataRow row)
        {
            Model.TS_SD_YJNB_HDZS model = new Model.TS_SD_YJNB_HDZS();
            // Passing null returns a model whose properties all keep their defaults.
            if (row != null)
            {
                // Each cell is read only when its text is non-empty; a DBNull cell formats as an
                // empty string and so leaves its property unchanged.
                if ((row["XXWLQY1"] != null) && (row["XXWLQY1"].ToString() != ""))
                {
                    // XXWLQY1, XXWLQY2 and the JC/JM pairs go into properties with mixed-case
                    // names (Xxwlqy1, Jccyrs and so on), unlike the upper-case properties further
                    // down.
                    model.Xxwlqy1 = int.Parse(row["XXWLQY1"].ToString());
                }
                if ((row["XXWLQY2"] != null) && (row["XXWLQY2"].ToString() != ""))
                {
                    model.Xxwlqy2 = int.Parse(row["XXWLQY2"].ToString());
                }
                if ((row["JCCYRS"] != null) && (row["JCCYRS"].ToString() != ""))
                {
                    // The decimal is formatted and parsed with the same current culture, so a
                    // stored 12.5 comes back as 12.5m; text that does not parse makes
                    // decimal.Parse throw.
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
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["HC"] != null) && (row["HC"].ToString() != ""))
                {
                    model.HC = row["HC"].ToString();
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["HDZSFS"] != null) && (row["HDZSFS"].ToString() != ""))
                {
                    // HDZSFS is parsed as an int, like XXWLQY and GJXZHJZHY below; text outside
                    // Int32 range throws OverflowException.
                    model.HDZSFS = int.Parse(row["HDZSFS"].ToString());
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
                if ((row["QMCYRS"] != null) && (row["QMCYRS"].ToString() != ""))
                {
                    model.QMCYRS = decimal.Parse(row["QMCYRS"].ToString());
                }
                // SSHYMXDM is kept as text, so any value, including leading zeros, is preserved as
                // stored.
                if ((row["SSHYMXDM"] != null) && (row["SSHYMXDM"].ToString() != ""))
                {
                    model.SSHYMXDM = row["SSHYMXDM"].ToString();
                }
                if ((row["GJXZHJZHY"] != null) && (row["GJXZHJZHY"].ToString() != ""))
                {
                    model.GJXZHJZHY = int.Parse(row["GJXZHJZHY"].ToString());
                }
                // CYRS is read as a string, while the related JCCYRS, JMCYRS and QMCYRS are
                // decimals.
                if ((row["CYRS"] != null) && (row["CYRS"].ToString() != ""))
                {
                    model.CYRS = row["CYRS"].ToString();
                }
                if ((row["ZCZE"] != null) && (row["ZCZE"].ToString() != ""))
                {
                    model.ZCZE = decimal.Parse(row["ZCZE"].ToString());
                }
                // BY1 through BY5 are plain text columns and are copied without parsing.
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
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // The 24 names here are the ones DataRowToModel indexes, so if a name is dropped from
            // this list and the result is mapped, DataRow throws ArgumentException.
            builder.Append("select XXWLQY1,XXWLQY2,JCCYRS,JMCYRS,JCZCZE,JMZCZE,BXH,LC,HC,XM,HDZSFS,BNLJJE,BQJE,XXWLQY,QMCYRS,SSHYMXDM,GJXZHJZHY,CYRS,ZCZE,BY1,BY2,BY3,BY4,BY5 ");
            builder.Append(" FROM TS_SD_YJNB_HDZS ");
            // strWhere becomes the raw condition after " where "; an empty or all-space value
            // lists every row, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_YJNB_HDZS model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_YJNB_HDZS(");
            // The column list and the @ placeholder list must name the same 24 columns in the same
            // order, because the VALUES clause pairs them by position.
            builder.Append("XXWLQY1,XXWLQY2,JCCYRS,JMCYRS,JCZCZE,JMZCZE,BXH,LC,HC,XM,HDZSFS,BNLJJE,BQJE,XXWLQY,QMCYRS,SSHYMXDM,GJXZHJZHY,CYRS,ZCZE,BY1,BY2,BY3,BY4,BY5)");
            builder.Append(" values (");
            builder.Append("@XXWLQY1,@XXWLQY2,@JCCYRS,@JMCYRS,@JCZCZE,@JMZCZE,@BXH,@LC,@HC,@XM,@HDZSFS,@BNLJJE,@BQJE,@XXWLQY,@QMCYRS,@SSHYMXDM,@GJXZHJZHY,@CYRS,@ZCZE,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // Int columns use size 4, decimal columns size 9, and text columns including CYRS and
            // SSHYMXDM use VarChar 500.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@XXWLQY1", SqlDbType.Int, 4), new SqlParameter("@XXWLQY2", SqlDbType.Int, 4), new SqlParameter("@JCCYRS", SqlDbType.Decimal, 9), new SqlParameter("@JMCYRS", SqlDbType.Decimal, 9), new SqlParameter("@JCZCZE", SqlDbType.Decimal, 9), new SqlParameter("@JMZCZE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HC", SqlDbType.VarChar, 500), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@HDZSFS", SqlDbType.Int, 4), new SqlParameter("@BNLJJE", SqlDbType.Decimal, 9), new SqlParameter("@BQJE", SqlDbType.Decimal, 9), new SqlParameter("@XXWLQY", SqlDbType.Int, 4), new SqlParameter("@QMCYRS", SqlDbType.Decimal, 9), new SqlParameter("@SSHYMXDM", SqlDbType.VarChar, 500), new SqlParameter("@GJXZHJZHY", SqlDbType.Int, 4), new SqlParameter("@CYRS", SqlDbType.VarChar, 500), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500), new SqlParameter("@BY4", SqlDbType.VarChar, 500), new SqlParameter("@BY5", SqlDbType.VarChar, 500) };
            // Values are filled by array index, so index and parameter must stay paired: 0 is
            // @XXWLQY1, 6 is @BXH, 17 is @CYRS and 23 is @BY5.
            parameters[0].Value = model.Xxwlqy1;
            parameters[1].Value = model.Xxwlqy2;
            parameters[2].Value = model.Jccyrs;
            parameters[3].Value = model.Jmcyrs;
            parameters[4].Value = model.Jczcze;
            parameters[5].Value = model.Jmzcze;
            parameters[6].Value = model.BXH;
            parameters[7].Value = model.LC;
            parameters[8].Value = model.HC;
            parameters[9].Value = model.XM;
            parameters[10].Value = model.HDZSFS;
            parameters[11].Value = model.BNLJJE;
            parameters[12].Value = model.BQJE;
            parameters[13].Value = model.XXWLQY;
            parameters[14].Value = model.QMCYRS;
            parameters[15].Value = model.SSHYMXDM;
            parameters[16].Value = model.GJXZHJZHY;
            parameters[17].Value = model.CYRS;
            parameters[18].Value = model.ZCZE;
            parameters[19].Value = model.BY1;
            parameters[20].Value = model.BY2;
            parameters[21].Value = model.BY3;
            parameters[22].Value = model.BY4;
            parameters[23].Value = model.BY5;
            // The pair carries the SQL text with its SqlParameter array, ready to be queued by
            // DeleteAddTran.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_YJNB_HDZS ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Every row with this BXH is deleted regardless of LC; the result is true only when
            // ExecuteSql returns more than zero.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SD_YJNB_HDZS GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            // This selects the same columns as GetList, so DataRowToModel finds every name it
            // reads.
            builder.Append("select XXWLQY1,XXWLQY2,JCCYRS,JMCYRS,JCZCZE,JMZCZE,BXH,LC,HC,XM,HDZSFS,BNLJJE,BQJE,XXWLQY,QMCYRS,SSHYMXDM,GJXZHJZHY,CYRS,ZCZE,BY1,BY2,BY3,BY4,BY5 from TS_SD_YJNB_HDZS ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // The first matching row is returned as a model; no match returns null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_YJNB_HDZS> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The delete is queued ahead of the inserts, so if the list runs in order, the
                // rows for inBXH are removed before the new ones are added; with an empty lst only
                // the delete is sent.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_YJNB_HDZS ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Inserts follow the order of lst, and each keeps the item's own BXH, which is not
            // checked against inBXH.
            foreach (Model.TS_SD_YJNB_HDZS item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete and all inserts are passed to the helper in a single call, and the method
            // returns nothing.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
