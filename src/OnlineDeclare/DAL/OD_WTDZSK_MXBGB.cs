/*
 * Maps OD_WTDZSK_MXBGB rows to Model.OD_WTDZSK_MXBGB through DbHelperSQL. Each row holds
 * thirty-three columns, among them the BXH and LC keys, seven FLAG text columns, two date columns,
 * several decimal amounts and an integer DZHS. GetModel reads one row by both keys and GetList
 * reads by a caller's condition, and both convert rows with DataRowToModel. Delete clears a whole
 * BXH at once, while DeleteAddTran queues the GetDeleteSql command before one GetAddSql insert per
 * model, so a BXH's rows are replaced by the list given.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_WTDZSK_MXBGB
    {
        /// <summary>
        /// Deletes all rows with this BXH whatever their LC, so a BXH with rows LC 1 to 4 loses all
        /// four. It returns true when DbHelperSQL.ExecuteSql reports more than zero affected rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_WTDZSK_MXBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The select list must include every column DataRowToModel indexes, otherwise mapping
        /// throws. Both keys must match; only the first row is mapped, and no match returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BDZCBMC,BDZCBSBH,BDZNSRMC,BDZNSRSBH,DWSE,DZHS,FLAG1,FLAG2,FLAG3,FLAG4,FLAG5,FLAG6,FLAG7,JMSE,JMSXMC,JMXZDM,JSYJ,SKSSQQ,SKSSQZ,SL,SSHY,SYBH,SYBZ,SYZL,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM,ZSZM from OD_WTDZSK_MXBGB ");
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
        /// Puts the delete ahead of the inserts so it cannot remove the freshly added rows. Each
        /// model contributes its own BXH, and nothing aligns it with inBXH. An empty list just
        /// clears the BXH, and a null list throws in the foreach before DbHelperSQL.ExecuteSqlTran
        /// is called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is added verbatim after " where ", so it must be a full SQL condition. A blank
        /// string lists every row, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BDZCBMC,BDZCBSBH,BDZNSRMC,BDZNSRSBH,DWSE,DZHS,FLAG1,FLAG2,FLAG3,FLAG4,FLAG5,FLAG6,FLAG7,JMSE,JMSXMC,JMXZDM,JSYJ,SKSSQQ,SKSSQZ,SL,SSHY,SYBH,SYBZ,SYZL,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM,ZSZM ");
            strSql.Append(" FROM OD_WTDZSK_MXBGB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model at its defaults. Each of the thirty-three columns read must
        /// exist in the row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB();
            if (row != null)
            {
                // DBNull.ToString() gives empty text, so this test is what stops a NULL key
                // reaching int.Parse. The same guard covers every numeric and date column below.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns have no empty test, so a NULL is stored as an empty string rather
                // than left unset.
                if (row["BDZCBMC"] != null)
                {
                    model.BDZCBMC = row["BDZCBMC"].ToString();
                }
                if (row["BDZCBSBH"] != null)
                {
                    model.BDZCBSBH = row["BDZCBSBH"].ToString();
                }
                if (row["BDZNSRMC"] != null)
                {
                    model.BDZNSRMC = row["BDZNSRMC"].ToString();
                }
                if (row["BDZNSRSBH"] != null)
                {
                    model.BDZNSRSBH = row["BDZNSRSBH"].ToString();
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    model.DWSE = decimal.Parse(row["DWSE"].ToString());
                }
                // DZHS is an int in this table: it is parsed with int.Parse and sent as Int, so
                // text such as 3.5 would throw here.
                if ((row["DZHS"] != null) && (row["DZHS"].ToString() != ""))
                {
                    model.DZHS = int.Parse(row["DZHS"].ToString());
                }
                // Columns FLAG1 to FLAG7 feed properties Flag1 to Flag7; only the casing differs.
                if (row["FLAG1"] != null)
                {
                    model.Flag1 = row["FLAG1"].ToString();
                }
                if (row["FLAG2"] != null)
                {
                    model.Flag2 = row["FLAG2"].ToString();
                }
                if (row["FLAG3"] != null)
                {
                    model.Flag3 = row["FLAG3"].ToString();
                }
                if (row["FLAG4"] != null)
                {
                    model.Flag4 = row["FLAG4"].ToString();
                }
                if (row["FLAG5"] != null)
                {
                    model.Flag5 = row["FLAG5"].ToString();
                }
                if (row["FLAG6"] != null)
                {
                    model.Flag6 = row["FLAG6"].ToString();
                }
                if (row["FLAG7"] != null)
                {
                    model.Flag7 = row["FLAG7"].ToString();
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.JMSE = decimal.Parse(row["JMSE"].ToString());
                }
                if (row["JMSXMC"] != null)
                {
                    model.JMSXMC = row["JMSXMC"].ToString();
                }
                if (row["JMXZDM"] != null)
                {
                    model.JMXZDM = row["JMXZDM"].ToString();
                }
                // JSYJ has no empty test here, so a NULL becomes an empty string, unlike the
                // guarded JSYJ in OD_WTDZSK_BGB.
                if (row["JSYJ"] != null)
                {
                    model.JSYJ = row["JSYJ"].ToString();
                }
                // Dates round-trip through ToString and DateTime.Parse under the current culture.
                // A NULL leaves the default because its text is empty.
                if ((row["SKSSQQ"] != null) && (row["SKSSQQ"].ToString() != ""))
                {
                    model.SKSSQQ = DateTime.Parse(row["SKSSQQ"].ToString());
                }
                if ((row["SKSSQZ"] != null) && (row["SKSSQZ"].ToString() != ""))
                {
                    model.SKSSQZ = DateTime.Parse(row["SKSSQZ"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if (row["SSHY"] != null)
                {
                    model.SSHY = row["SSHY"].ToString();
                }
                if (row["SYBH"] != null)
                {
                    model.SYBH = row["SYBH"].ToString();
                }
                if (row["SYBZ"] != null)
                {
                    model.SYBZ = row["SYBZ"].ToString();
                }
                if (row["SYZL"] != null)
                {
                    model.SYZL = row["SYZL"].ToString();
                }
                // The amount columns share the guard, and decimal.Parse throws on any non-numeric
                // text.
                if ((row["YDZSE"] != null) && (row["YDZSE"].ToString() != ""))
                {
                    model.YDZSE = decimal.Parse(row["YDZSE"].ToString());
                }
                if ((row["YJDZSE"] != null) && (row["YJDZSE"].ToString() != ""))
                {
                    model.YJDZSE = decimal.Parse(row["YJDZSE"].ToString());
                }
                if ((row["YJSK"] != null) && (row["YJSK"].ToString() != ""))
                {
                    model.YJSK = decimal.Parse(row["YJSK"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
                // ZSPM, ZSXM and ZSZM are plain text and follow the unguarded pattern, so a NULL
                // becomes an empty string.
                if (row["ZSPM"] != null)
                {
                    model.ZSPM = row["ZSPM"].ToString();
                }
                if (row["ZSXM"] != null)
                {
                    model.ZSXM = row["ZSXM"].ToString();
                }
                if (row["ZSZM"] != null)
                {
                    model.ZSZM = row["ZSZM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but returns it unrun, as SQL text plus parameters for
        /// DeleteAddTran to batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_WTDZSK_MXBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Thirty-three parameters are filled by index 0 to 32 in column-list order. A new column
        /// must be added at the same position in the column list, the placeholder list, the array
        /// and the assignments, or later values land in the wrong parameters.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_WTDZSK_MXBGB(");
            strSql.Append("BXH,LC,BDZCBMC,BDZCBSBH,BDZNSRMC,BDZNSRSBH,DWSE,DZHS,FLAG1,FLAG2,FLAG3,FLAG4,FLAG5,FLAG6,FLAG7,JMSE,JMSXMC,JMXZDM,JSYJ,SKSSQQ,SKSSQZ,SL,SSHY,SYBH,SYBZ,SYZL,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM,ZSZM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BDZCBMC,@BDZCBSBH,@BDZNSRMC,@BDZNSRSBH,@DWSE,@DZHS,@FLAG1,@FLAG2,@FLAG3,@FLAG4,@FLAG5,@FLAG6,@FLAG7,@JMSE,@JMSXMC,@JMXZDM,@JSYJ,@SKSSQQ,@SKSSQZ,@SL,@SSHY,@SYBH,@SYBZ,@SYZL,@YDZSE,@YJDZSE,@YJSK,@YNSE,@ZSPM,@ZSXM,@ZSZM)");
            // Dates are sent as DateTime, amounts as Decimal and DZHS as Int. Text goes as VarChar
            // with Size 200, past which strings are truncated.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDZCBMC", SqlDbType.VarChar, 200), new SqlParameter("@BDZCBSBH", SqlDbType.VarChar, 200), new SqlParameter("@BDZNSRMC", SqlDbType.VarChar, 200), new SqlParameter("@BDZNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@DZHS", SqlDbType.Int, 4), new SqlParameter("@FLAG1", SqlDbType.VarChar, 200), new SqlParameter("@FLAG2", SqlDbType.VarChar, 200), new SqlParameter("@FLAG3", SqlDbType.VarChar, 200), new SqlParameter("@FLAG4", SqlDbType.VarChar, 200), new SqlParameter("@FLAG5", SqlDbType.VarChar, 200), new SqlParameter("@FLAG6", SqlDbType.VarChar, 200), new SqlParameter("@FLAG7", SqlDbType.VarChar, 200), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSXMC", SqlDbType.VarChar, 200), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JSYJ", SqlDbType.VarChar, 200), new SqlParameter("@SKSSQQ", SqlDbType.DateTime), new SqlParameter("@SKSSQZ", SqlDbType.DateTime), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SSHY", SqlDbType.VarChar, 200), new SqlParameter("@SYBH", SqlDbType.VarChar, 200), new SqlParameter("@SYBZ", SqlDbType.VarChar, 200), new SqlParameter("@SYZL", SqlDbType.VarChar, 200), new SqlParameter("@YDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YJDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSK", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@ZSPM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXM", SqlDbType.VarChar, 200), new SqlParameter("@ZSZM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BDZCBMC;
            parameters[3].Value = model.BDZCBSBH;
            parameters[4].Value = model.BDZNSRMC;
            parameters[5].Value = model.BDZNSRSBH;
            parameters[6].Value = model.DWSE;
            parameters[7].Value = model.DZHS;
            // Indexes 8 to 14 take Flag1 through Flag7 for @FLAG1 to @FLAG7.
            parameters[8].Value = model.Flag1;
            parameters[9].Value = model.Flag2;
            parameters[10].Value = model.Flag3;
            parameters[11].Value = model.Flag4;
            parameters[12].Value = model.Flag5;
            parameters[13].Value = model.Flag6;
            parameters[14].Value = model.Flag7;
            parameters[15].Value = model.JMSE;
            parameters[16].Value = model.JMSXMC;
            parameters[17].Value = model.JMXZDM;
            parameters[18].Value = model.JSYJ;
            // Indexes 19 and 20 carry the two dates, SKSSQQ and SKSSQZ.
            parameters[19].Value = model.SKSSQQ;
            parameters[20].Value = model.SKSSQZ;
            parameters[21].Value = model.SL;
            parameters[22].Value = model.SSHY;
            parameters[23].Value = model.SYBH;
            parameters[24].Value = model.SYBZ;
            parameters[25].Value = model.SYZL;
            parameters[26].Value = model.YDZSE;
            parameters[27].Value = model.YJDZSE;
            parameters[28].Value = model.YJSK;
            parameters[29].Value = model.YNSE;
            parameters[30].Value = model.ZSPM;
            parameters[31].Value = model.ZSXM;
            parameters[32].Value = model.ZSZM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
