/*
 * Reads and writes rows of the OD_SD_A_N_SKWGQYXXBGB_2 table through DbHelperSQL and the Model
 * class of the same name, whose data columns are one text field, six decimals and four dates.
 * GetModel returns one row picked by BXH and LC, mapped by DataRowToModel, while GetList hands
 * back raw rows for any filter. DeleteAddTran rewrites the whole BXH group by queuing GetDeleteSql
 * first and then a GetAddSql insert for each model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_SKWGQYXXBGB_2
    {
        /// <summary>
        /// Deletes the whole BXH group, every LC included, and returns false when no row had that
        /// BXH.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_SKWGQYXXBGB_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Yields a model for the first row matching BXH and LC, or null if none matches, so a
        /// caller reading properties must test for null first.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CGBL,CGSL,GDMC,JJCGBL,JJCGSL,JJQZSJQ,JJQZSJZ,ZJCGBL,ZJCGSL,ZJQZSJQ,ZJQZSJZ from OD_SD_A_N_SKWGQYXXBGB_2 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table is read, since the single select fills just one.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete must run ahead of the inserts, or it would remove the rows just written. With
        /// an empty lst only the delete is sent, which clears the group. A null lst throws in the
        /// foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere becomes the raw text after where. Whitespace alone selects the whole table, and
        /// null throws from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CGBL,CGSL,GDMC,JJCGBL,JJCGSL,JJQZSJQ,JJQZSJZ,ZJCGBL,ZJCGSL,ZJQZSJQ,ZJQZSJZ ");
            strSql.Append(" FROM OD_SD_A_N_SKWGQYXXBGB_2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_2();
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
                // Decimal columns go through ToString and decimal.Parse under the current culture.
                // DBNull gives an empty string and is skipped, leaving the model's value as
                // constructed.
                if ((row["CGBL"] != null) && (row["CGBL"].ToString() != ""))
                {
                    model.CGBL = decimal.Parse(row["CGBL"].ToString());
                }
                if ((row["CGSL"] != null) && (row["CGSL"].ToString() != ""))
                {
                    model.CGSL = decimal.Parse(row["CGSL"].ToString());
                }
                // GDMC, the only text column, has no empty test, so a NULL becomes an empty string
                // in the model.
                if (row["GDMC"] != null)
                {
                    model.GDMC = row["GDMC"].ToString();
                }
                if ((row["JJCGBL"] != null) && (row["JJCGBL"].ToString() != ""))
                {
                    model.JJCGBL = decimal.Parse(row["JJCGBL"].ToString());
                }
                if ((row["JJCGSL"] != null) && (row["JJCGSL"].ToString() != ""))
                {
                    model.JJCGSL = decimal.Parse(row["JJCGSL"].ToString());
                }
                // The four date columns follow the same empty-skip rule using DateTime.Parse. For
                // example, a NULL JJQZSJQ leaves that property as constructed, while a stored date
                // is formatted and parsed back under the current culture.
                if ((row["JJQZSJQ"] != null) && (row["JJQZSJQ"].ToString() != ""))
                {
                    model.JJQZSJQ = DateTime.Parse(row["JJQZSJQ"].ToString());
                }
                if ((row["JJQZSJZ"] != null) && (row["JJQZSJZ"].ToString() != ""))
                {
                    model.JJQZSJZ = DateTime.Parse(row["JJQZSJZ"].ToString());
                }
                if ((row["ZJCGBL"] != null) && (row["ZJCGBL"].ToString() != ""))
                {
                    model.ZJCGBL = decimal.Parse(row["ZJCGBL"].ToString());
                }
                if ((row["ZJCGSL"] != null) && (row["ZJCGSL"].ToString() != ""))
                {
                    model.ZJCGSL = decimal.Parse(row["ZJCGSL"].ToString());
                }
                if ((row["ZJQZSJQ"] != null) && (row["ZJQZSJQ"].ToString() != ""))
                {
                    model.ZJQZSJQ = DateTime.Parse(row["ZJQZSJQ"].ToString());
                }
                if ((row["ZJQZSJZ"] != null) && (row["ZJQZSJZ"].ToString() != ""))
                {
                    model.ZJQZSJZ = DateTime.Parse(row["ZJQZSJZ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the group delete as SQL text plus a boxed parameter array, the pair form that
        /// DeleteAddTran batches.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_SKWGQYXXBGB_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Produces the unexecuted insert for DeleteAddTran. The thirteen columns, placeholders and
        /// array entries share one order: indexes 7, 8, 11 and 12 are DateTime, index 4 is VarChar,
        /// and the other data indexes are Decimal.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_SKWGQYXXBGB_2(");
            strSql.Append("BXH,LC,CGBL,CGSL,GDMC,JJCGBL,JJCGSL,JJQZSJQ,JJQZSJZ,ZJCGBL,ZJCGSL,ZJQZSJQ,ZJQZSJZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CGBL,@CGSL,@GDMC,@JJCGBL,@JJCGSL,@JJQZSJQ,@JJQZSJZ,@ZJCGBL,@ZJCGSL,@ZJQZSJQ,@ZJQZSJZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CGBL", SqlDbType.Decimal, 9), new SqlParameter("@CGSL", SqlDbType.Decimal, 9), new SqlParameter("@GDMC", SqlDbType.VarChar, 200), new SqlParameter("@JJCGBL", SqlDbType.Decimal, 9), new SqlParameter("@JJCGSL", SqlDbType.Decimal, 9), new SqlParameter("@JJQZSJQ", SqlDbType.DateTime), new SqlParameter("@JJQZSJZ", SqlDbType.DateTime), new SqlParameter("@ZJCGBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJCGSL", SqlDbType.Decimal, 9), new SqlParameter("@ZJQZSJQ", SqlDbType.DateTime), new SqlParameter("@ZJQZSJZ", SqlDbType.DateTime) };
            // Values are assigned by index, so reordering the array without reordering these lines
            // would store each value in the wrong column.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CGBL;
            parameters[3].Value = model.CGSL;
            parameters[4].Value = model.GDMC;
            parameters[5].Value = model.JJCGBL;
            parameters[6].Value = model.JJCGSL;
            parameters[7].Value = model.JJQZSJQ;
            parameters[8].Value = model.JJQZSJZ;
            parameters[9].Value = model.ZJCGBL;
            parameters[10].Value = model.ZJCGSL;
            parameters[11].Value = model.ZJQZSJQ;
            parameters[12].Value = model.ZJQZSJZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
