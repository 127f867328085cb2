/*
 * Saves and reads rows of table OD_SD_A_N_105040, which has two int columns, fourteen decimal
 * columns and one text column, QDND. Unlike its sibling classes it has no GetModel, so reads go
 * through GetList and each returned row is converted with DataRowToModel. Saving works by
 * delete-then-insert: DeleteAddTran queues the GetDeleteSql command and one GetAddSql command per
 * model, then sends them all to DbHelperSQL.ExecuteSqlTran. The methods share no fields.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105040
    {
        /// <summary>
        /// The commands are queued in the order they must run: first the delete for inBXH, then one
        /// insert per model in list order. An empty list still sends the delete, which removes
        /// every row for inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105040> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105040 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Any text in strWhere follows " where " unchanged. Blank or empty input selects the whole
        /// table, and null input throws from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNFY,BNJY,BNSJ,BNYJ,BNZC,CZXZJ,FHJE,FHSYJE,QDND,YQQER,YQQSAN,YQQSI,YQQWU,YQQYI ");
            strSql.Append(" FROM OD_SD_A_N_105040 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Columns missing from the row, or holding DBNull (whose text is ""), leave the matching
        /// property untouched. Numbers are parsed from text in the current culture. A null row
        /// yields a fresh model with no columns read.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105040 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105040 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105040();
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
                if ((row["BNFY"] != null) && (row["BNFY"].ToString() != ""))
                {
                    model.BNFY = decimal.Parse(row["BNFY"].ToString());
                }
                if ((row["BNJY"] != null) && (row["BNJY"].ToString() != ""))
                {
                    model.BNJY = decimal.Parse(row["BNJY"].ToString());
                }
                if ((row["BNSJ"] != null) && (row["BNSJ"].ToString() != ""))
                {
                    model.BNSJ = decimal.Parse(row["BNSJ"].ToString());
                }
                if ((row["BNYJ"] != null) && (row["BNYJ"].ToString() != ""))
                {
                    model.BNYJ = decimal.Parse(row["BNYJ"].ToString());
                }
                if ((row["BNZC"] != null) && (row["BNZC"].ToString() != ""))
                {
                    model.BNZC = decimal.Parse(row["BNZC"].ToString());
                }
                if ((row["CZXZJ"] != null) && (row["CZXZJ"].ToString() != ""))
                {
                    model.CZXZJ = decimal.Parse(row["CZXZJ"].ToString());
                }
                if ((row["FHJE"] != null) && (row["FHJE"].ToString() != ""))
                {
                    model.FHJE = decimal.Parse(row["FHJE"].ToString());
                }
                if ((row["FHSYJE"] != null) && (row["FHSYJE"].ToString() != ""))
                {
                    model.FHSYJE = decimal.Parse(row["FHSYJE"].ToString());
                }
                // Unlike the numeric columns, QDND has no empty-text check. A DBNull cell is
                // copied as "", not left unset, so reading and then saving stores "" where NULL
                // was.
                if (row["QDND"] != null)
                {
                    model.QDND = row["QDND"].ToString();
                }
                if ((row["YQQER"] != null) && (row["YQQER"].ToString() != ""))
                {
                    model.YQQER = decimal.Parse(row["YQQER"].ToString());
                }
                if ((row["YQQSAN"] != null) && (row["YQQSAN"].ToString() != ""))
                {
                    model.YQQSAN = decimal.Parse(row["YQQSAN"].ToString());
                }
                if ((row["YQQSI"] != null) && (row["YQQSI"].ToString() != ""))
                {
                    model.YQQSI = decimal.Parse(row["YQQSI"].ToString());
                }
                if ((row["YQQWU"] != null) && (row["YQQWU"].ToString() != ""))
                {
                    model.YQQWU = decimal.Parse(row["YQQWU"].ToString());
                }
                if ((row["YQQYI"] != null) && (row["YQQYI"].ToString() != ""))
                {
                    model.YQQYI = decimal.Parse(row["YQQYI"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The returned pair carries the delete text and its one BXH parameter. The command covers
        /// every LC stored under that BXH.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_105040 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105040 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_105040(");
            strSql.Append("BXH,LC,BNFY,BNJY,BNSJ,BNYJ,BNZC,CZXZJ,FHJE,FHSYJE,QDND,YQQER,YQQSAN,YQQSI,YQQWU,YQQYI)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNFY,@BNJY,@BNSJ,@BNYJ,@BNZC,@CZXZJ,@FHJE,@FHSYJE,@QDND,@YQQER,@YQQSAN,@YQQSI,@YQQWU,@YQQYI)");
            // @QDND is the only text parameter, declared VarChar with size 200 among the int and
            // decimal parameters.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNFY", SqlDbType.Decimal, 9), new SqlParameter("@BNJY", SqlDbType.Decimal, 9), new SqlParameter("@BNSJ", SqlDbType.Decimal, 9), new SqlParameter("@BNYJ", SqlDbType.Decimal, 9), new SqlParameter("@BNZC", SqlDbType.Decimal, 9), new SqlParameter("@CZXZJ", SqlDbType.Decimal, 9), new SqlParameter("@FHJE", SqlDbType.Decimal, 9), new SqlParameter("@FHSYJE", SqlDbType.Decimal, 9), new SqlParameter("@QDND", SqlDbType.VarChar, 200), new SqlParameter("@YQQER", SqlDbType.Decimal, 9), new SqlParameter("@YQQSAN", SqlDbType.Decimal, 9), new SqlParameter("@YQQSI", SqlDbType.Decimal, 9), new SqlParameter("@YQQWU", SqlDbType.Decimal, 9), new SqlParameter("@YQQYI", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNFY;
            parameters[3].Value = model.BNJY;
            parameters[4].Value = model.BNSJ;
            parameters[5].Value = model.BNYJ;
            parameters[6].Value = model.BNZC;
            parameters[7].Value = model.CZXZJ;
            parameters[8].Value = model.FHJE;
            parameters[9].Value = model.FHSYJE;
            parameters[10].Value = model.QDND;
            parameters[11].Value = model.YQQER;
            parameters[12].Value = model.YQQSAN;
            parameters[13].Value = model.YQQSI;
            parameters[14].Value = model.YQQWU;
            parameters[15].Value = model.YQQYI;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
