/*
 * Maps table OD_SDSAN2019_A108020: integer keys BXH and LC, two text columns GJDQ and GJDQDM, and
 * decimal columns FSJKSEDMB2 to FSJKSEDMB5 and SJKSEDMB6 to SJKSEDMB9. GetList and DataRowToModel
 * cover reading. DeleteAddTran rewrites all rows for one BXH by sending a delete built by
 * GetDeleteSql, followed by inserts built by GetAddSql, to DbHelperSQL.ExecuteSqlTran in one call.
 * No state is shared between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2019_A108020
    {
        /// <summary>
        /// The list is built in full before anything runs, with the delete at index 0 and the
        /// inserts after it in the order of lst. Reversing this would let the delete remove the new
        /// rows whenever they share inBXH. Each insert keeps the BXH stored in its own model.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A108020> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A108020 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // This is the only statement that touches the database. Everything queued above is
            // passed to it at once.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the full table for a blank strWhere. Otherwise the text goes after "where"
        /// unchanged and must be valid SQL on these columns.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The names here match those DataRowToModel reads. Dropping one from the select makes
            // that lookup throw on rows from this query.
            strSql.Append("select BXH,LC,FSJKSEDMB2,FSJKSEDMB3,FSJKSEDMB4,FSJKSEDMB5,GJDQ,GJDQDM,SJKSEDMB6,SJKSEDMB7,SJKSEDMB8,SJKSEDMB9 ");
            strSql.Append(" FROM OD_SDSAN2019_A108020 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Without a row, the default model comes back. A NULL decimal cell has empty text and is
        /// skipped, so, for example, a NULL SJKSEDMB7 leaves that field at its default, while 3.25
        /// is parsed back to 3.25m in the current culture.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A108020 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A108020 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A108020();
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
                if ((row["FSJKSEDMB2"] != null) && (row["FSJKSEDMB2"].ToString() != ""))
                {
                    model.FSJKSEDMB2 = decimal.Parse(row["FSJKSEDMB2"].ToString());
                }
                if ((row["FSJKSEDMB3"] != null) && (row["FSJKSEDMB3"].ToString() != ""))
                {
                    model.FSJKSEDMB3 = decimal.Parse(row["FSJKSEDMB3"].ToString());
                }
                if ((row["FSJKSEDMB4"] != null) && (row["FSJKSEDMB4"].ToString() != ""))
                {
                    model.FSJKSEDMB4 = decimal.Parse(row["FSJKSEDMB4"].ToString());
                }
                if ((row["FSJKSEDMB5"] != null) && (row["FSJKSEDMB5"].ToString() != ""))
                {
                    model.FSJKSEDMB5 = decimal.Parse(row["FSJKSEDMB5"].ToString());
                }
                // GJDQ and GJDQDM are copied as text and only null-checked, so NULL cells become
                // empty strings.
                if (row["GJDQ"] != null)
                {
                    model.GJDQ = row["GJDQ"].ToString();
                }
                if (row["GJDQDM"] != null)
                {
                    model.GJDQDM = row["GJDQDM"].ToString();
                }
                if ((row["SJKSEDMB6"] != null) && (row["SJKSEDMB6"].ToString() != ""))
                {
                    model.SJKSEDMB6 = decimal.Parse(row["SJKSEDMB6"].ToString());
                }
                if ((row["SJKSEDMB7"] != null) && (row["SJKSEDMB7"].ToString() != ""))
                {
                    model.SJKSEDMB7 = decimal.Parse(row["SJKSEDMB7"].ToString());
                }
                if ((row["SJKSEDMB8"] != null) && (row["SJKSEDMB8"].ToString() != ""))
                {
                    model.SJKSEDMB8 = decimal.Parse(row["SJKSEDMB8"].ToString());
                }
                if ((row["SJKSEDMB9"] != null) && (row["SJKSEDMB9"].ToString() != ""))
                {
                    model.SJKSEDMB9 = decimal.Parse(row["SJKSEDMB9"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Only the command text and its single Int parameter are produced. The caller decides when
        /// it runs.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2019_A108020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Twelve columns, twelve placeholders and twelve parameters are listed in one order. The
        /// assignments from parameters[0] to parameters[11] rely on that order, so a new column
        /// needs an entry at the same position in all four places.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A108020 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2019_A108020(");
            strSql.Append("BXH,LC,FSJKSEDMB2,FSJKSEDMB3,FSJKSEDMB4,FSJKSEDMB5,GJDQ,GJDQDM,SJKSEDMB6,SJKSEDMB7,SJKSEDMB8,SJKSEDMB9)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FSJKSEDMB2,@FSJKSEDMB3,@FSJKSEDMB4,@FSJKSEDMB5,@GJDQ,@GJDQDM,@SJKSEDMB6,@SJKSEDMB7,@SJKSEDMB8,@SJKSEDMB9)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FSJKSEDMB2", SqlDbType.Decimal, 9), new SqlParameter("@FSJKSEDMB3", SqlDbType.Decimal, 9), new SqlParameter("@FSJKSEDMB4", SqlDbType.Decimal, 9), new SqlParameter("@FSJKSEDMB5", SqlDbType.Decimal, 9), new SqlParameter("@GJDQ", SqlDbType.VarChar, 200), new SqlParameter("@GJDQDM", SqlDbType.VarChar, 200), new SqlParameter("@SJKSEDMB6", SqlDbType.Decimal, 9), new SqlParameter("@SJKSEDMB7", SqlDbType.Decimal, 9), new SqlParameter("@SJKSEDMB8", SqlDbType.Decimal, 9), new SqlParameter("@SJKSEDMB9", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FSJKSEDMB2;
            parameters[3].Value = model.FSJKSEDMB3;
            parameters[4].Value = model.FSJKSEDMB4;
            parameters[5].Value = model.FSJKSEDMB5;
            parameters[6].Value = model.GJDQ;
            parameters[7].Value = model.GJDQDM;
            parameters[8].Value = model.SJKSEDMB6;
            parameters[9].Value = model.SJKSEDMB7;
            parameters[10].Value = model.SJKSEDMB8;
            parameters[11].Value = model.SJKSEDMB9;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
