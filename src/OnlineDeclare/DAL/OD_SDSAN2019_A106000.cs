/*
 * Reads and writes rows of table OD_SDSAN2019_A106000, whose columns are mostly decimal amounts
 * besides two int keys, four VarChar fields and one DateTime. DeleteAddTran replaces data by
 * sending one delete built by GetDeleteSql, followed by the inserts built by GetAddSql, through
 * one DbHelperSQL.ExecuteSqlTran call. GetList fetches the seventeen columns with an optional
 * filter, and DataRowToModel converts each row of the result into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2019_A106000
    {
        /// <summary>
        /// The delete goes ahead of the inserts, so new rows are not removed by it. Inserts use
        /// each model's own BXH, which need not match inBXH. An empty list deletes without
        /// inserting. A null list throws before the database is touched.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A106000> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A106000 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DNDMBDKSE8,DNJNSDE2,DNKJZYHNDMBDKSE11,DNKSE7,FLZCDKSE3,HJ,KMBNX10N5,KMBNX5N4,MBKSQYLX6,MBKSQYLXDM,ND1,ND2,SYJNSDMB9,SYJWSDMB10,XM ");
            strSql.Append(" FROM OD_SDSAN2019_A106000 ");
            // Passing null throws. Whitespace alone yields every row. Other text follows "where"
            // unchanged and must be a full SQL condition.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model at its defaults. An absent column makes the row indexer
        /// throw. A database null reads as an empty string, which the parsed fields skip and which
        /// the unchecked string fields MBKSQYLX6, MBKSQYLXDM, ND1 and XM store as "".
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A106000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A106000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A106000();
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
                // Decimal values go through current-culture text and back. A stored 1234.50
                // becomes "1234.50" and parses to 1234.50 with its two decimal places kept,
                // because ToString and Parse use the same culture.
                if ((row["DNDMBDKSE8"] != null) && (row["DNDMBDKSE8"].ToString() != ""))
                {
                    model.DNDMBDKSE8 = decimal.Parse(row["DNDMBDKSE8"].ToString());
                }
                if ((row["DNJNSDE2"] != null) && (row["DNJNSDE2"].ToString() != ""))
                {
                    model.DNJNSDE2 = decimal.Parse(row["DNJNSDE2"].ToString());
                }
                if ((row["DNKJZYHNDMBDKSE11"] != null) && (row["DNKJZYHNDMBDKSE11"].ToString() != ""))
                {
                    model.DNKJZYHNDMBDKSE11 = decimal.Parse(row["DNKJZYHNDMBDKSE11"].ToString());
                }
                if ((row["DNKSE7"] != null) && (row["DNKSE7"].ToString() != ""))
                {
                    model.DNKSE7 = decimal.Parse(row["DNKSE7"].ToString());
                }
                if ((row["FLZCDKSE3"] != null) && (row["FLZCDKSE3"].ToString() != ""))
                {
                    model.FLZCDKSE3 = decimal.Parse(row["FLZCDKSE3"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["KMBNX10N5"] != null) && (row["KMBNX10N5"].ToString() != ""))
                {
                    model.KMBNX10N5 = decimal.Parse(row["KMBNX10N5"].ToString());
                }
                if ((row["KMBNX5N4"] != null) && (row["KMBNX5N4"].ToString() != ""))
                {
                    model.KMBNX5N4 = decimal.Parse(row["KMBNX5N4"].ToString());
                }
                if (row["MBKSQYLX6"] != null)
                {
                    model.MBKSQYLX6 = row["MBKSQYLX6"].ToString();
                }
                if (row["MBKSQYLXDM"] != null)
                {
                    model.MBKSQYLXDM = row["MBKSQYLXDM"].ToString();
                }
                // ND1 is a string in this table: it is copied as text and bound as VarChar on
                // insert. ND2 below is parsed as a DateTime instead.
                if (row["ND1"] != null)
                {
                    model.ND1 = row["ND1"].ToString();
                }
                if ((row["ND2"] != null) && (row["ND2"].ToString() != ""))
                {
                    model.ND2 = DateTime.Parse(row["ND2"].ToString());
                }
                if ((row["SYJNSDMB9"] != null) && (row["SYJNSDMB9"].ToString() != ""))
                {
                    model.SYJNSDMB9 = decimal.Parse(row["SYJNSDMB9"].ToString());
                }
                if ((row["SYJWSDMB10"] != null) && (row["SYJWSDMB10"].ToString() != ""))
                {
                    model.SYJWSDMB10 = decimal.Parse(row["SYJWSDMB10"].ToString());
                }
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2019_A106000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A106000 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2019_A106000(");
            strSql.Append("BXH,LC,DNDMBDKSE8,DNJNSDE2,DNKJZYHNDMBDKSE11,DNKSE7,FLZCDKSE3,HJ,KMBNX10N5,KMBNX5N4,MBKSQYLX6,MBKSQYLXDM,ND1,ND2,SYJNSDMB9,SYJWSDMB10,XM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DNDMBDKSE8,@DNJNSDE2,@DNKJZYHNDMBDKSE11,@DNKSE7,@FLZCDKSE3,@HJ,@KMBNX10N5,@KMBNX5N4,@MBKSQYLX6,@MBKSQYLXDM,@ND1,@ND2,@SYJNSDMB9,@SYJWSDMB10,@XM)");
            // Ten parameters are Decimal, four are VarChar and one is DateTime. Their positions
            // must stay aligned with both the column list and the index assignments that follow.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DNDMBDKSE8", SqlDbType.Decimal, 9), new SqlParameter("@DNJNSDE2", SqlDbType.Decimal, 9), new SqlParameter("@DNKJZYHNDMBDKSE11", SqlDbType.Decimal, 9), new SqlParameter("@DNKSE7", SqlDbType.Decimal, 9), new SqlParameter("@FLZCDKSE3", SqlDbType.Decimal, 9), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@KMBNX10N5", SqlDbType.Decimal, 9), new SqlParameter("@KMBNX5N4", SqlDbType.Decimal, 9), new SqlParameter("@MBKSQYLX6", SqlDbType.VarChar, 200), new SqlParameter("@MBKSQYLXDM", SqlDbType.VarChar, 200), new SqlParameter("@ND1", SqlDbType.VarChar, 200), new SqlParameter("@ND2", SqlDbType.DateTime), new SqlParameter("@SYJNSDMB9", SqlDbType.Decimal, 9), new SqlParameter("@SYJWSDMB10", SqlDbType.Decimal, 9), new SqlParameter("@XM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DNDMBDKSE8;
            parameters[3].Value = model.DNJNSDE2;
            parameters[4].Value = model.DNKJZYHNDMBDKSE11;
            parameters[5].Value = model.DNKSE7;
            parameters[6].Value = model.FLZCDKSE3;
            parameters[7].Value = model.HJ;
            parameters[8].Value = model.KMBNX10N5;
            parameters[9].Value = model.KMBNX5N4;
            parameters[10].Value = model.MBKSQYLX6;
            parameters[11].Value = model.MBKSQYLXDM;
            parameters[12].Value = model.ND1;
            parameters[13].Value = model.ND2;
            parameters[14].Value = model.SYJNSDMB9;
            parameters[15].Value = model.SYJWSDMB10;
            parameters[16].Value = model.XM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
