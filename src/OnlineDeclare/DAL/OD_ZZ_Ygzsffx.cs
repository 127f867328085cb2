/*
 * Manages OD_ZZ_Ygzsffx rows, each holding the integers BXH and LC, two text columns and sixteen
 * decimals. Fourteen of the decimals are split into a YY_ group and a ZZ_ group of seven each, and
 * YYSSL and ZZSLORZSL stand apart. The only write path in the class is DeleteAddTran, which clears
 * a BXH and re-inserts models by sending the pairs from GetDeleteSql and GetAddSql to
 * DbHelperSQL.ExecuteSqlTran in one call. GetList fetches the twenty columns for a free-text
 * condition, and DataRowToModel maps one returned row onto a model. The same twenty-column order
 * is repeated in the select, the insert and the parameter array.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Ygzsffx
    {
        /// <summary>
        /// The delete pair is added before the inserts, so two models produce three pairs in the
        /// order delete, insert, insert, and the BXH ends up holding exactly those models' rows if
        /// every command runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XMDM,XMMC,YYSSL,YY_BQFSE,YY_BQSJKCJE,YY_BQYKCJE,YY_QCYE,YY_QMYE,YY_YNSE,YY_YSYYE,ZZSLORZSL,ZZ_BHSXSE,ZZ_BQSJKCJE,ZZ_JSHJ,ZZ_KCHHSXSE,ZZ_KCHXXSE,ZZ_XXSE,ZZ_YNSE ");
            strSql.Append(" FROM OD_ZZ_Ygzsffx ");
            // strWhere must be non-null; a blank value leaves out the where clause, and any other
            // value is appended as written.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx();
            if (row != null)
            {
                // The key columns are parsed only when their text is non-empty, so a DBNull key
                // leaves the model's int at its default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // XMDM and XMMC are copied as text, and a NULL value becomes an empty string
                // rather than being skipped.
                if (row["XMDM"] != null)
                {
                    model.XMDM = row["XMDM"].ToString();
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                // YYSSL is stored on the property YysSl; the column and property names differ in
                // case, so a rename must update both sides.
                if ((row["YYSSL"] != null) && (row["YYSSL"].ToString() != ""))
                {
                    model.YysSl = decimal.Parse(row["YYSSL"].ToString());
                }
                // Each YY_ amount is handled the same way: a NULL such as YY_QCYE gives "" and is
                // left unset, and a stored 150.00 is parsed back to 150.00m.
                if ((row["YY_BQFSE"] != null) && (row["YY_BQFSE"].ToString() != ""))
                {
                    model.YY_Bqfse = decimal.Parse(row["YY_BQFSE"].ToString());
                }
                if ((row["YY_BQSJKCJE"] != null) && (row["YY_BQSJKCJE"].ToString() != ""))
                {
                    model.YY_Bqsjkcje = decimal.Parse(row["YY_BQSJKCJE"].ToString());
                }
                if ((row["YY_BQYKCJE"] != null) && (row["YY_BQYKCJE"].ToString() != ""))
                {
                    model.YY_Bqykcje = decimal.Parse(row["YY_BQYKCJE"].ToString());
                }
                if ((row["YY_QCYE"] != null) && (row["YY_QCYE"].ToString() != ""))
                {
                    model.YY_Qcye = decimal.Parse(row["YY_QCYE"].ToString());
                }
                if ((row["YY_QMYE"] != null) && (row["YY_QMYE"].ToString() != ""))
                {
                    model.YY_Qmye = decimal.Parse(row["YY_QMYE"].ToString());
                }
                if ((row["YY_YNSE"] != null) && (row["YY_YNSE"].ToString() != ""))
                {
                    model.YY_Ynse = decimal.Parse(row["YY_YNSE"].ToString());
                }
                if ((row["YY_YSYYE"] != null) && (row["YY_YSYYE"].ToString() != ""))
                {
                    model.YY_Ysyye = decimal.Parse(row["YY_YSYYE"].ToString());
                }
                // ZZSLORZSL maps to ZzSlOrZsl and sits between the YY_ and ZZ_ groups in every
                // column list.
                if ((row["ZZSLORZSL"] != null) && (row["ZZSLORZSL"].ToString() != ""))
                {
                    model.ZzSlOrZsl = decimal.Parse(row["ZZSLORZSL"].ToString());
                }
                if ((row["ZZ_BHSXSE"] != null) && (row["ZZ_BHSXSE"].ToString() != ""))
                {
                    model.ZZ_Bhsxse = decimal.Parse(row["ZZ_BHSXSE"].ToString());
                }
                if ((row["ZZ_BQSJKCJE"] != null) && (row["ZZ_BQSJKCJE"].ToString() != ""))
                {
                    model.ZZ_Bqsjkcje = decimal.Parse(row["ZZ_BQSJKCJE"].ToString());
                }
                if ((row["ZZ_JSHJ"] != null) && (row["ZZ_JSHJ"].ToString() != ""))
                {
                    model.ZZ_Jshj = decimal.Parse(row["ZZ_JSHJ"].ToString());
                }
                // ZZ_KCHHSXSE and ZZ_KCHXXSE differ by a single letter and map to ZZ_KchHsxse and
                // ZZ_KchXxse respectively, so the two must not be swapped.
                if ((row["ZZ_KCHHSXSE"] != null) && (row["ZZ_KCHHSXSE"].ToString() != ""))
                {
                    model.ZZ_KchHsxse = decimal.Parse(row["ZZ_KCHHSXSE"].ToString());
                }
                if ((row["ZZ_KCHXXSE"] != null) && (row["ZZ_KCHXXSE"].ToString() != ""))
                {
                    model.ZZ_KchXxse = decimal.Parse(row["ZZ_KCHXXSE"].ToString());
                }
                if ((row["ZZ_XXSE"] != null) && (row["ZZ_XXSE"].ToString() != ""))
                {
                    model.ZZ_Xxse = decimal.Parse(row["ZZ_XXSE"].ToString());
                }
                if ((row["ZZ_YNSE"] != null) && (row["ZZ_YNSE"].ToString() != ""))
                {
                    model.ZZ_Ynse = decimal.Parse(row["ZZ_YNSE"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Ygzsffx ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // The pair holds the delete text and a one-element SqlParameter array, and
            // DeleteAddTran places it first in its command list.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Ygzsffx(");
            // The columns listed here must stay in the same order as the placeholders in the
            // values clause and the parameter array below.
            strSql.Append("BXH,LC,XMDM,XMMC,YYSSL,YY_BQFSE,YY_BQSJKCJE,YY_BQYKCJE,YY_QCYE,YY_QMYE,YY_YNSE,YY_YSYYE,ZZSLORZSL,ZZ_BHSXSE,ZZ_BQSJKCJE,ZZ_JSHJ,ZZ_KCHHSXSE,ZZ_KCHXXSE,ZZ_XXSE,ZZ_YNSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XMDM,@XMMC,@YYSSL,@YY_BQFSE,@YY_BQSJKCJE,@YY_BQYKCJE,@YY_QCYE,@YY_QMYE,@YY_YNSE,@YY_YSYYE,@ZZSLORZSL,@ZZ_BHSXSE,@ZZ_BQSJKCJE,@ZZ_JSHJ,@ZZ_KCHHSXSE,@ZZ_KCHXXSE,@ZZ_XXSE,@ZZ_YNSE)");
            // There are twenty parameters: BXH and LC are Int with size 4, XMDM and XMMC are
            // VarChar with size 200, and the remaining sixteen are Decimal with size 9.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMDM", SqlDbType.VarChar, 200), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@YYSSL", SqlDbType.Decimal, 9), new SqlParameter("@YY_BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@YY_BQSJKCJE", SqlDbType.Decimal, 9), new SqlParameter("@YY_BQYKCJE", SqlDbType.Decimal, 9), new SqlParameter("@YY_QCYE", SqlDbType.Decimal, 9), new SqlParameter("@YY_QMYE", SqlDbType.Decimal, 9), new SqlParameter("@YY_YNSE", SqlDbType.Decimal, 9), new SqlParameter("@YY_YSYYE", SqlDbType.Decimal, 9), new SqlParameter("@ZZSLORZSL", SqlDbType.Decimal, 9), new SqlParameter("@ZZ_BHSXSE", SqlDbType.Decimal, 9), new SqlParameter("@ZZ_BQSJKCJE", SqlDbType.Decimal, 9), new SqlParameter("@ZZ_JSHJ", SqlDbType.Decimal, 9), new SqlParameter("@ZZ_KCHHSXSE", SqlDbType.Decimal, 9), new SqlParameter("@ZZ_KCHXXSE", SqlDbType.Decimal, 9), new SqlParameter("@ZZ_XXSE", SqlDbType.Decimal, 9), new SqlParameter("@ZZ_YNSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XMDM;
            parameters[3].Value = model.XMMC;
            // From index 4 onward every value is a decimal. Index 12 carries ZzSlOrZsl, and
            // indexes 13 to 19 hold the ZZ_ amounts in column order.
            parameters[4].Value = model.YysSl;
            parameters[5].Value = model.YY_Bqfse;
            parameters[6].Value = model.YY_Bqsjkcje;
            parameters[7].Value = model.YY_Bqykcje;
            parameters[8].Value = model.YY_Qcye;
            parameters[9].Value = model.YY_Qmye;
            parameters[10].Value = model.YY_Ynse;
            parameters[11].Value = model.YY_Ysyye;
            parameters[12].Value = model.ZzSlOrZsl;
            parameters[13].Value = model.ZZ_Bhsxse;
            parameters[14].Value = model.ZZ_Bqsjkcje;
            parameters[15].Value = model.ZZ_Jshj;
            parameters[16].Value = model.ZZ_KchHsxse;
            parameters[17].Value = model.ZZ_KchXxse;
            parameters[18].Value = model.ZZ_Xxse;
            parameters[19].Value = model.ZZ_Ynse;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
