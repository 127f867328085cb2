/*
 * Reads and rewrites rows of OD_SD_FLZL_06, a wide table holding BXH, LC, BZ, GJDM, GJMC and
 * sixteen decimal columns ITEM1 to ITEM16. Single-row reads key on BXH plus LC, while deletes key
 * on BXH alone. DeleteAddTran replaces the rows under a BXH by building one ordered list, a delete
 * followed by one insert per model, and passing it to DbHelperSQL in one call. The select and
 * insert column lists name the ITEM columns in text order: ITEM1, then ITEM10 to ITEM16, then
 * ITEM2 to ITEM9. The parameter indexes follow that same order. No fields are kept between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_FLZL_06
    {
        /// <summary>
        /// True means at least one row was deleted. LC is not in the filter, so all rows for the
        /// BXH go at once.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_06 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_06 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            // DataRowToModel looks columns up by name, so their order in this select does not
            // matter to the mapping. Dropping a column from this list would make the DataRow
            // indexer throw when that name is read.
            strSql.Append("select BXH,LC,BZ,GJDM,GJMC,ITEM1,ITEM10,ITEM11,ITEM12,ITEM13,ITEM14,ITEM15,ITEM16,ITEM2,ITEM3,ITEM4,ITEM5,ITEM6,ITEM7,ITEM8,ITEM9 from OD_SD_FLZL_06 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first matching row is mapped, and an empty result returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_06> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete goes first so it cannot remove the rows inserted after it. An empty lst
            // leaves only the delete, which empties that BXH. inBXH shapes only the delete, since
            // each insert carries its model's own BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_06 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BZ,GJDM,GJMC,ITEM1,ITEM10,ITEM11,ITEM12,ITEM13,ITEM14,ITEM15,ITEM16,ITEM2,ITEM3,ITEM4,ITEM5,ITEM6,ITEM7,ITEM8,ITEM9 ");
            strSql.Append(" FROM OD_SD_FLZL_06 ");
            // strWhere is concatenated as raw SQL text. A null value throws on Trim, and a blank
            // one returns every row in the table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_06 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_06 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_06();
            // A null row yields a model holding only default values.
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
                // BZ is parsed as int, unlike the decimal ITEM columns. Column text with a decimal
                // point, such as "1.5", would make int.Parse throw FormatException.
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.BZ = int.Parse(row["BZ"].ToString());
                }
                // GJDM and GJMC skip the empty-string test, so a NULL in either becomes "" rather
                // than keeping the model's default.
                if (row["GJDM"] != null)
                {
                    model.GJDM = row["GJDM"].ToString();
                }
                if (row["GJMC"] != null)
                {
                    model.GJMC = row["GJMC"].ToString();
                }
                // Each ITEM column is copied only when it is not NULL. DBNull's empty ToString
                // fails the test, so a NULL ITEM1, for example, leaves whatever value the model
                // starts with.
                if ((row["ITEM1"] != null) && (row["ITEM1"].ToString() != ""))
                {
                    model.ITEM1 = decimal.Parse(row["ITEM1"].ToString());
                }
                if ((row["ITEM10"] != null) && (row["ITEM10"].ToString() != ""))
                {
                    model.ITEM10 = decimal.Parse(row["ITEM10"].ToString());
                }
                if ((row["ITEM11"] != null) && (row["ITEM11"].ToString() != ""))
                {
                    model.ITEM11 = decimal.Parse(row["ITEM11"].ToString());
                }
                if ((row["ITEM12"] != null) && (row["ITEM12"].ToString() != ""))
                {
                    model.ITEM12 = decimal.Parse(row["ITEM12"].ToString());
                }
                if ((row["ITEM13"] != null) && (row["ITEM13"].ToString() != ""))
                {
                    model.ITEM13 = decimal.Parse(row["ITEM13"].ToString());
                }
                if ((row["ITEM14"] != null) && (row["ITEM14"].ToString() != ""))
                {
                    model.ITEM14 = decimal.Parse(row["ITEM14"].ToString());
                }
                if ((row["ITEM15"] != null) && (row["ITEM15"].ToString() != ""))
                {
                    model.ITEM15 = decimal.Parse(row["ITEM15"].ToString());
                }
                if ((row["ITEM16"] != null) && (row["ITEM16"].ToString() != ""))
                {
                    model.ITEM16 = decimal.Parse(row["ITEM16"].ToString());
                }
                if ((row["ITEM2"] != null) && (row["ITEM2"].ToString() != ""))
                {
                    model.ITEM2 = decimal.Parse(row["ITEM2"].ToString());
                }
                if ((row["ITEM3"] != null) && (row["ITEM3"].ToString() != ""))
                {
                    model.ITEM3 = decimal.Parse(row["ITEM3"].ToString());
                }
                if ((row["ITEM4"] != null) && (row["ITEM4"].ToString() != ""))
                {
                    model.ITEM4 = decimal.Parse(row["ITEM4"].ToString());
                }
                if ((row["ITEM5"] != null) && (row["ITEM5"].ToString() != ""))
                {
                    model.ITEM5 = decimal.Parse(row["ITEM5"].ToString());
                }
                if ((row["ITEM6"] != null) && (row["ITEM6"].ToString() != ""))
                {
                    model.ITEM6 = decimal.Parse(row["ITEM6"].ToString());
                }
                if ((row["ITEM7"] != null) && (row["ITEM7"].ToString() != ""))
                {
                    model.ITEM7 = decimal.Parse(row["ITEM7"].ToString());
                }
                if ((row["ITEM8"] != null) && (row["ITEM8"].ToString() != ""))
                {
                    model.ITEM8 = decimal.Parse(row["ITEM8"].ToString());
                }
                if ((row["ITEM9"] != null) && (row["ITEM9"].ToString() != ""))
                {
                    model.ITEM9 = decimal.Parse(row["ITEM9"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete without running it. The pair's value is the
        /// SqlParameter array typed as object, so a consumer has to cast it back to SqlParameter[]
        /// to use it.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_06 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_06 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_FLZL_06(");
            // The column list, the placeholder list and the parameter array all share one order,
            // and every index below depends on it.
            strSql.Append("BXH,LC,BZ,GJDM,GJMC,ITEM1,ITEM10,ITEM11,ITEM12,ITEM13,ITEM14,ITEM15,ITEM16,ITEM2,ITEM3,ITEM4,ITEM5,ITEM6,ITEM7,ITEM8,ITEM9)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BZ,@GJDM,@GJMC,@ITEM1,@ITEM10,@ITEM11,@ITEM12,@ITEM13,@ITEM14,@ITEM15,@ITEM16,@ITEM2,@ITEM3,@ITEM4,@ITEM5,@ITEM6,@ITEM7,@ITEM8,@ITEM9)");
            // Holds twenty-one parameters in column order: three Int, two VarChar of size 200 for
            // GJDM and GJMC, and sixteen Decimal for the ITEM columns.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.Int, 4), new SqlParameter("@GJDM", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@ITEM1", SqlDbType.Decimal, 9), new SqlParameter("@ITEM10", SqlDbType.Decimal, 9), new SqlParameter("@ITEM11", SqlDbType.Decimal, 9), new SqlParameter("@ITEM12", SqlDbType.Decimal, 9), new SqlParameter("@ITEM13", SqlDbType.Decimal, 9), new SqlParameter("@ITEM14", SqlDbType.Decimal, 9), new SqlParameter("@ITEM15", SqlDbType.Decimal, 9), new SqlParameter("@ITEM16", SqlDbType.Decimal, 9), new SqlParameter("@ITEM2", SqlDbType.Decimal, 9), new SqlParameter("@ITEM3", SqlDbType.Decimal, 9), new SqlParameter("@ITEM4", SqlDbType.Decimal, 9), new SqlParameter("@ITEM5", SqlDbType.Decimal, 9), new SqlParameter("@ITEM6", SqlDbType.Decimal, 9), new SqlParameter("@ITEM7", SqlDbType.Decimal, 9), new SqlParameter("@ITEM8", SqlDbType.Decimal, 9), new SqlParameter("@ITEM9", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BZ;
            parameters[3].Value = model.GJDM;
            parameters[4].Value = model.GJMC;
            // Indexes follow text order, not item number: parameters[6] is ITEM10 and
            // parameters[13] is ITEM2. Adding another ITEM column therefore shifts every later
            // index.
            parameters[5].Value = model.ITEM1;
            parameters[6].Value = model.ITEM10;
            parameters[7].Value = model.ITEM11;
            parameters[8].Value = model.ITEM12;
            parameters[9].Value = model.ITEM13;
            parameters[10].Value = model.ITEM14;
            parameters[11].Value = model.ITEM15;
            parameters[12].Value = model.ITEM16;
            // ITEM2 through ITEM9 occupy indexes 13 to 20, after ITEM16 at index 12.
            parameters[13].Value = model.ITEM2;
            parameters[14].Value = model.ITEM3;
            parameters[15].Value = model.ITEM4;
            parameters[16].Value = model.ITEM5;
            parameters[17].Value = model.ITEM6;
            parameters[18].Value = model.ITEM7;
            parameters[19].Value = model.ITEM8;
            parameters[20].Value = model.ITEM9;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
