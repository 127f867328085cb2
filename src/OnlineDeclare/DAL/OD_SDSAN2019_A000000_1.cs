/*
 * Saves and reads rows of the OD_SDSAN2019_A000000_1 table, which are grouped by BXH and hold 23
 * columns. The columns are a mix of Int, Decimal and VarChar values, and many end in a numeric
 * suffix that is kept the same in every SQL string and model property. DeleteAddTran puts the
 * delete from GetDeleteSql ahead of one insert per model from GetAddSql and runs them through
 * DbHelperSQL.ExecuteSqlTran. GetList returns rows as a DataSet, and DataRowToModel maps each row
 * back to a model. Any column change must be made in the select list, the insert columns, the
 * placeholders, the parameter array with its assignments, and the row mapping.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2019_A000000_1
    {
        /// <summary>
        /// Replaces the BXH group with the models in lst. The delete is first in the list, so it
        /// cannot remove the rows inserted after it. With an empty lst only the delete remains and
        /// the group is cleared. A null lst throws in the loop before ExecuteSqlTran is called. For
        /// example, inBXH 20 with two models gives three commands. The inserted BXH values come
        /// from the models, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// When strWhere is empty or whitespace, every row of the table is returned. Otherwise it
        /// is appended after " where " exactly as given, so "BXH=20" restricts the result to that
        /// group. A null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BY1,BY2,CSGJXZHJZHY106,CSGQTZYW201,CYRS104,CYTZQY205,CYYBQYCWBBGS108,CZJWGLJY202,FYLZZ207,FZJGJDNSBL102,JSXJXQYFWLXMC206,NSSBQYLXMC101,RJJCDLQYLXMC208,SSGMJJHYDM105,SSGMJJHYMC105,SSGS110,SYKJZDHKJZZMC107,XXWLQY109,XZCYDJWSDDMFS203,YXHHZCYTZQYDFEHHR204,ZCZE103 ");
            strSql.Append(" FROM OD_SDSAN2019_A000000_1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model with every field at its default. Int and Decimal columns are
        /// parsed from their text in the current culture only when that text is non-empty, so a
        /// DBNull leaves them at the default. The row must contain every column named here, as rows
        /// from GetList do.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_1();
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
                // This text column and several others (BY2, CYTZQY205, JSXJXQYFWLXMC206,
                // NSSBQYLXMC101, RJJCDLQYLXMC208, SSGMJJHYDM105, SSGMJJHYMC105, SYKJZDHKJZZMC107,
                // YXHHZCYTZQYDFEHHR204) are only tested against null. A database NULL therefore
                // reaches the model as "", not as the field's default.
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if ((row["CSGJXZHJZHY106"] != null) && (row["CSGJXZHJZHY106"].ToString() != ""))
                {
                    model.CSGJXZHJZHY106 = int.Parse(row["CSGJXZHJZHY106"].ToString());
                }
                // CSGQTZYW201, CZJWGLJY202 and FYLZZ207 are text but also get the empty check, so
                // for them a DBNull or empty value keeps the model default instead of becoming "".
                if ((row["CSGQTZYW201"] != null) && (row["CSGQTZYW201"].ToString() != ""))
                {
                    model.CSGQTZYW201 = row["CSGQTZYW201"].ToString();
                }
                // CYRS104 is parsed as a decimal, unlike the Int counts around it. The Decimal
                // parameter in GetAddSql writes it back the same way.
                if ((row["CYRS104"] != null) && (row["CYRS104"].ToString() != ""))
                {
                    model.CYRS104 = decimal.Parse(row["CYRS104"].ToString());
                }
                if (row["CYTZQY205"] != null)
                {
                    model.CYTZQY205 = row["CYTZQY205"].ToString();
                }
                if ((row["CYYBQYCWBBGS108"] != null) && (row["CYYBQYCWBBGS108"].ToString() != ""))
                {
                    model.CYYBQYCWBBGS108 = int.Parse(row["CYYBQYCWBBGS108"].ToString());
                }
                if ((row["CZJWGLJY202"] != null) && (row["CZJWGLJY202"].ToString() != ""))
                {
                    model.CZJWGLJY202 = row["CZJWGLJY202"].ToString();
                }
                if ((row["FYLZZ207"] != null) && (row["FYLZZ207"].ToString() != ""))
                {
                    model.FYLZZ207 = row["FYLZZ207"].ToString();
                }
                if ((row["FZJGJDNSBL102"] != null) && (row["FZJGJDNSBL102"].ToString() != ""))
                {
                    model.FZJGJDNSBL102 = decimal.Parse(row["FZJGJDNSBL102"].ToString());
                }
                if (row["JSXJXQYFWLXMC206"] != null)
                {
                    model.JSXJXQYFWLXMC206 = row["JSXJXQYFWLXMC206"].ToString();
                }
                if (row["NSSBQYLXMC101"] != null)
                {
                    model.NSSBQYLXMC101 = row["NSSBQYLXMC101"].ToString();
                }
                if (row["RJJCDLQYLXMC208"] != null)
                {
                    model.RJJCDLQYLXMC208 = row["RJJCDLQYLXMC208"].ToString();
                }
                if (row["SSGMJJHYDM105"] != null)
                {
                    model.SSGMJJHYDM105 = row["SSGMJJHYDM105"].ToString();
                }
                if (row["SSGMJJHYMC105"] != null)
                {
                    model.SSGMJJHYMC105 = row["SSGMJJHYMC105"].ToString();
                }
                if ((row["SSGS110"] != null) && (row["SSGS110"].ToString() != ""))
                {
                    model.SSGS110 = int.Parse(row["SSGS110"].ToString());
                }
                if (row["SYKJZDHKJZZMC107"] != null)
                {
                    model.SYKJZDHKJZZMC107 = row["SYKJZDHKJZZMC107"].ToString();
                }
                if ((row["XXWLQY109"] != null) && (row["XXWLQY109"].ToString() != ""))
                {
                    model.XXWLQY109 = int.Parse(row["XXWLQY109"].ToString());
                }
                if ((row["XZCYDJWSDDMFS203"] != null) && (row["XZCYDJWSDDMFS203"].ToString() != ""))
                {
                    model.XZCYDJWSDDMFS203 = int.Parse(row["XZCYDJWSDDMFS203"].ToString());
                }
                if (row["YXHHZCYTZQYDFEHHR204"] != null)
                {
                    model.YXHHZCYTZQYDFEHHR204 = row["YXHHZCYTZQYDFEHHR204"].ToString();
                }
                if ((row["ZCZE103"] != null) && (row["ZCZE103"].ToString() != ""))
                {
                    model.ZCZE103 = decimal.Parse(row["ZCZE103"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, but does not run, the delete for one BXH group. The pair's value holds the
        /// matching SqlParameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2019_A000000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The 23 columns and 23 placeholders are listed in the same order as the parameter array.
        /// Because SqlClient binds by name, what must hold is that each Value assignment uses the
        /// index of the parameter with that name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2019_A000000_1(");
            strSql.Append("BXH,LC,BY1,BY2,CSGJXZHJZHY106,CSGQTZYW201,CYRS104,CYTZQY205,CYYBQYCWBBGS108,CZJWGLJY202,FYLZZ207,FZJGJDNSBL102,JSXJXQYFWLXMC206,NSSBQYLXMC101,RJJCDLQYLXMC208,SSGMJJHYDM105,SSGMJJHYMC105,SSGS110,SYKJZDHKJZZMC107,XXWLQY109,XZCYDJWSDDMFS203,YXHHZCYTZQYDFEHHR204,ZCZE103)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BY1,@BY2,@CSGJXZHJZHY106,@CSGQTZYW201,@CYRS104,@CYTZQY205,@CYYBQYCWBBGS108,@CZJWGLJY202,@FYLZZ207,@FZJGJDNSBL102,@JSXJXQYFWLXMC206,@NSSBQYLXMC101,@RJJCDLQYLXMC208,@SSGMJJHYDM105,@SSGMJJHYMC105,@SSGS110,@SYKJZDHKJZZMC107,@XXWLQY109,@XZCYDJWSDDMFS203,@YXHHZCYTZQYDFEHHR204,@ZCZE103)");
            // The VarChar parameters send at most 200 characters each. Int parameters carry BXH,
            // LC and the integer fields, and Decimal parameters carry CYRS104, FZJGJDNSBL102 and
            // ZCZE103.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@CSGJXZHJZHY106", SqlDbType.Int, 4), new SqlParameter("@CSGQTZYW201", SqlDbType.VarChar, 200), new SqlParameter("@CYRS104", SqlDbType.Decimal, 9), new SqlParameter("@CYTZQY205", SqlDbType.VarChar, 200), new SqlParameter("@CYYBQYCWBBGS108", SqlDbType.Int, 4), new SqlParameter("@CZJWGLJY202", SqlDbType.VarChar, 200), new SqlParameter("@FYLZZ207", SqlDbType.VarChar, 200), new SqlParameter("@FZJGJDNSBL102", SqlDbType.Decimal, 9), new SqlParameter("@JSXJXQYFWLXMC206", SqlDbType.VarChar, 200), new SqlParameter("@NSSBQYLXMC101", SqlDbType.VarChar, 200), new SqlParameter("@RJJCDLQYLXMC208", SqlDbType.VarChar, 200), new SqlParameter("@SSGMJJHYDM105", SqlDbType.VarChar, 200), new SqlParameter("@SSGMJJHYMC105", SqlDbType.VarChar, 200), new SqlParameter("@SSGS110", SqlDbType.Int, 4), new SqlParameter("@SYKJZDHKJZZMC107", SqlDbType.VarChar, 200), new SqlParameter("@XXWLQY109", SqlDbType.Int, 4), new SqlParameter("@XZCYDJWSDDMFS203", SqlDbType.Int, 4), new SqlParameter("@YXHHZCYTZQYDFEHHR204", SqlDbType.VarChar, 200), new SqlParameter("@ZCZE103", SqlDbType.Decimal, 9) };
            // The indexes 0 to 22 follow the array above one for one. Inserting a parameter in the
            // middle of the array shifts every later index.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BY1;
            parameters[3].Value = model.BY2;
            parameters[4].Value = model.CSGJXZHJZHY106;
            parameters[5].Value = model.CSGQTZYW201;
            parameters[6].Value = model.CYRS104;
            parameters[7].Value = model.CYTZQY205;
            parameters[8].Value = model.CYYBQYCWBBGS108;
            parameters[9].Value = model.CZJWGLJY202;
            parameters[10].Value = model.FYLZZ207;
            parameters[11].Value = model.FZJGJDNSBL102;
            parameters[12].Value = model.JSXJXQYFWLXMC206;
            parameters[13].Value = model.NSSBQYLXMC101;
            parameters[14].Value = model.RJJCDLQYLXMC208;
            parameters[15].Value = model.SSGMJJHYDM105;
            parameters[16].Value = model.SSGMJJHYMC105;
            parameters[17].Value = model.SSGS110;
            parameters[18].Value = model.SYKJZDHKJZZMC107;
            parameters[19].Value = model.XXWLQY109;
            parameters[20].Value = model.XZCYDJWSDDMFS203;
            parameters[21].Value = model.YXHHZCYTZQYDFEHHR204;
            parameters[22].Value = model.ZCZE103;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
