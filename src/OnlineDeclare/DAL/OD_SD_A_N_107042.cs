/*
 * Fetches rows of table OD_SD_A_N_107042 and maps one row into a model of about forty fields.
 * GetList runs a select with a fixed column list and an optional raw filter through
 * DbHelperSQL.Query. DataRowToModel reads every listed column by name. Decimal columns are guarded
 * so NULLs are skipped. JCDLSC, JCDLSJ, JSJXX, RJCPBH and RJQYBH are copied as text, and QYCLRQ
 * and RJQYZSRQ are parsed as dates. The select list and the lookups below must name the same
 * columns, or the row indexer throws.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_107042
    {
        /// <summary>
        /// strWhere goes straight after "where", so it must be a complete SQL condition, or "" for
        /// all rows; null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Many column names end in digits that are part of the name: JCDL8 and JCDL81 are
            // different columns, and each is read by its own branch.
            strSql.Append("select BXH,CSRJ21,CSRJ22,JCDL10,JCDL6,JCDL7,JCDL8,JCDL81,JCDL9,JCDLSC,JCDLSJ,JMSZE,JSJXX,QD3,QDLDHT11,QRS111,QRS121,QRS14,QRS16,QY1,QYCLRQ,QYNSR23,QYNSR231,QYSRZE5,QYZGZS20,QYZZG19,QYZZGJN171,RJCP11,RJCP12,RJCP15,RJCPBH,RJJS26,RJJS27,RJQY13,RJQYBH,RJQYZSRQ,RJXS24,YJ2,YJKF17,YJKF4,YJKFFY18,ZCRJ232,ZURJ25 ");
            strSql.Append(" FROM OD_SD_A_N_107042 ");
            // The leading space in " where " is what separates it from "OD_SD_A_N_107042 " when
            // the two are joined.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Branches run in column order. An exception from any parse ends the method, so later
        /// fields are never read and no model comes back.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107042 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107042 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107042();
            // When no row is supplied, the result is a default model with every property as
            // constructed.
            if (row != null)
            {
                // Integer text only: a stored 9 gives 9, and NULL ("" via DBNull) is skipped.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CSRJ21"] != null) && (row["CSRJ21"].ToString() != ""))
                {
                    model.CSRJ21 = decimal.Parse(row["CSRJ21"].ToString());
                }
                if ((row["CSRJ22"] != null) && (row["CSRJ22"].ToString() != ""))
                {
                    model.CSRJ22 = decimal.Parse(row["CSRJ22"].ToString());
                }
                if ((row["JCDL10"] != null) && (row["JCDL10"].ToString() != ""))
                {
                    model.JCDL10 = decimal.Parse(row["JCDL10"].ToString());
                }
                if ((row["JCDL6"] != null) && (row["JCDL6"].ToString() != ""))
                {
                    model.JCDL6 = decimal.Parse(row["JCDL6"].ToString());
                }
                if ((row["JCDL7"] != null) && (row["JCDL7"].ToString() != ""))
                {
                    model.JCDL7 = decimal.Parse(row["JCDL7"].ToString());
                }
                if ((row["JCDL8"] != null) && (row["JCDL8"].ToString() != ""))
                {
                    model.JCDL8 = decimal.Parse(row["JCDL8"].ToString());
                }
                // JCDL81 is read separately from JCDL8 above. Each suffix names its own column, so
                // dropping either from GetList makes its lookup throw.
                if ((row["JCDL81"] != null) && (row["JCDL81"].ToString() != ""))
                {
                    model.JCDL81 = decimal.Parse(row["JCDL81"].ToString());
                }
                if ((row["JCDL9"] != null) && (row["JCDL9"].ToString() != ""))
                {
                    model.JCDL9 = decimal.Parse(row["JCDL9"].ToString());
                }
                // JCDLSC and JCDLSJ are taken as text without parsing, so any stored form passes
                // through, and a NULL becomes "".
                if (row["JCDLSC"] != null)
                {
                    model.JCDLSC = row["JCDLSC"].ToString();
                }
                if (row["JCDLSJ"] != null)
                {
                    model.JCDLSJ = row["JCDLSJ"].ToString();
                }
                if ((row["JMSZE"] != null) && (row["JMSZE"].ToString() != ""))
                {
                    model.JMSZE = decimal.Parse(row["JMSZE"].ToString());
                }
                // JSJXX is copied as text, so, unlike the decimal fields around it, a NULL sets
                // the property to "" instead of skipping it.
                if (row["JSJXX"] != null)
                {
                    model.JSJXX = row["JSJXX"].ToString();
                }
                if ((row["QD3"] != null) && (row["QD3"].ToString() != ""))
                {
                    model.QD3 = decimal.Parse(row["QD3"].ToString());
                }
                if ((row["QDLDHT11"] != null) && (row["QDLDHT11"].ToString() != ""))
                {
                    model.QDLDHT11 = decimal.Parse(row["QDLDHT11"].ToString());
                }
                if ((row["QRS111"] != null) && (row["QRS111"].ToString() != ""))
                {
                    model.QRS111 = decimal.Parse(row["QRS111"].ToString());
                }
                if ((row["QRS121"] != null) && (row["QRS121"].ToString() != ""))
                {
                    model.QRS121 = decimal.Parse(row["QRS121"].ToString());
                }
                if ((row["QRS14"] != null) && (row["QRS14"].ToString() != ""))
                {
                    model.QRS14 = decimal.Parse(row["QRS14"].ToString());
                }
                if ((row["QRS16"] != null) && (row["QRS16"].ToString() != ""))
                {
                    model.QRS16 = decimal.Parse(row["QRS16"].ToString());
                }
                if ((row["QY1"] != null) && (row["QY1"].ToString() != ""))
                {
                    model.QY1 = decimal.Parse(row["QY1"].ToString());
                }
                // QYCLRQ makes a round trip through current-culture date text. This works while
                // the same culture formats and parses, and any time portion is kept only as far as
                // the general format shows it.
                if ((row["QYCLRQ"] != null) && (row["QYCLRQ"].ToString() != ""))
                {
                    model.QYCLRQ = DateTime.Parse(row["QYCLRQ"].ToString());
                }
                if ((row["QYNSR23"] != null) && (row["QYNSR23"].ToString() != ""))
                {
                    model.QYNSR23 = decimal.Parse(row["QYNSR23"].ToString());
                }
                if ((row["QYNSR231"] != null) && (row["QYNSR231"].ToString() != ""))
                {
                    model.QYNSR231 = decimal.Parse(row["QYNSR231"].ToString());
                }
                if ((row["QYSRZE5"] != null) && (row["QYSRZE5"].ToString() != ""))
                {
                    model.QYSRZE5 = decimal.Parse(row["QYSRZE5"].ToString());
                }
                if ((row["QYZGZS20"] != null) && (row["QYZGZS20"].ToString() != ""))
                {
                    model.QYZGZS20 = decimal.Parse(row["QYZGZS20"].ToString());
                }
                if ((row["QYZZG19"] != null) && (row["QYZZG19"].ToString() != ""))
                {
                    model.QYZZG19 = decimal.Parse(row["QYZZG19"].ToString());
                }
                if ((row["QYZZGJN171"] != null) && (row["QYZZGJN171"].ToString() != ""))
                {
                    model.QYZZGJN171 = decimal.Parse(row["QYZZGJN171"].ToString());
                }
                if ((row["RJCP11"] != null) && (row["RJCP11"].ToString() != ""))
                {
                    model.RJCP11 = decimal.Parse(row["RJCP11"].ToString());
                }
                if ((row["RJCP12"] != null) && (row["RJCP12"].ToString() != ""))
                {
                    model.RJCP12 = decimal.Parse(row["RJCP12"].ToString());
                }
                if ((row["RJCP15"] != null) && (row["RJCP15"].ToString() != ""))
                {
                    model.RJCP15 = decimal.Parse(row["RJCP15"].ToString());
                }
                // RJCPBH is treated as an identifier string, so leading zeros in stored text are
                // kept, which a numeric parse would lose.
                if (row["RJCPBH"] != null)
                {
                    model.RJCPBH = row["RJCPBH"].ToString();
                }
                if ((row["RJJS26"] != null) && (row["RJJS26"].ToString() != ""))
                {
                    model.RJJS26 = decimal.Parse(row["RJJS26"].ToString());
                }
                if ((row["RJJS27"] != null) && (row["RJJS27"].ToString() != ""))
                {
                    model.RJJS27 = decimal.Parse(row["RJJS27"].ToString());
                }
                if ((row["RJQY13"] != null) && (row["RJQY13"].ToString() != ""))
                {
                    model.RJQY13 = decimal.Parse(row["RJQY13"].ToString());
                }
                if (row["RJQYBH"] != null)
                {
                    model.RJQYBH = row["RJQYBH"].ToString();
                }
                // RJQYZSRQ follows the same date handling as QYCLRQ. A NULL leaves the property as
                // constructed, while bad text throws FormatException.
                if ((row["RJQYZSRQ"] != null) && (row["RJQYZSRQ"].ToString() != ""))
                {
                    model.RJQYZSRQ = DateTime.Parse(row["RJQYZSRQ"].ToString());
                }
                // RJXS24 and the fields after it follow the decimal pattern. A stored 0 sets 0m,
                // but a NULL is skipped.
                if ((row["RJXS24"] != null) && (row["RJXS24"].ToString() != ""))
                {
                    model.RJXS24 = decimal.Parse(row["RJXS24"].ToString());
                }
                if ((row["YJ2"] != null) && (row["YJ2"].ToString() != ""))
                {
                    model.YJ2 = decimal.Parse(row["YJ2"].ToString());
                }
                if ((row["YJKF17"] != null) && (row["YJKF17"].ToString() != ""))
                {
                    model.YJKF17 = decimal.Parse(row["YJKF17"].ToString());
                }
                if ((row["YJKF4"] != null) && (row["YJKF4"].ToString() != ""))
                {
                    model.YJKF4 = decimal.Parse(row["YJKF4"].ToString());
                }
                if ((row["YJKFFY18"] != null) && (row["YJKFFY18"].ToString() != ""))
                {
                    model.YJKFFY18 = decimal.Parse(row["YJKFFY18"].ToString());
                }
                if ((row["ZCRJ232"] != null) && (row["ZCRJ232"].ToString() != ""))
                {
                    model.ZCRJ232 = decimal.Parse(row["ZCRJ232"].ToString());
                }
                // ZURJ25 is the last field mapped. The select list in GetList must keep it, since
                // every name read here has to exist in the row.
                if ((row["ZURJ25"] != null) && (row["ZURJ25"].ToString() != ""))
                {
                    model.ZURJ25 = decimal.Parse(row["ZURJ25"].ToString());
                }
            }
            // The returned model reflects only the non-NULL columns. Fields skipped for NULL are
            // indistinguishable from untouched ones.
            return model;
        }
    }
}
