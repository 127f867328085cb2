/*
 * Loads table OD_SD_A_N_107041 and turns a result row into a model mixing decimals, integers, text
 * and one date. GetList selects the thirty-two columns that DataRowToModel then reads by name.
 * Each value goes through its ToString text and the matching Parse, so the column types must match
 * the parser used: int.Parse for SFFSSG, SFFSTPS and SFYHJWF, DateTime.Parse for GXJSSJ, and
 * decimal.Parse for the rest of the non-text fields. CPFWSY and GXJSBH are copied as text.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_107041
    {
        /// <summary>
        /// The query text is built from fixed pieces plus the caller's strWhere. No parameters are
        /// used, so the filter must already be complete SQL, for example "BXH = 2".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns are listed alphabetically after BXH. The mapping below follows the same
            // order, which makes a missing branch easy to spot.
            strSql.Append("select BXH,BNBL,BNDZZKBL,BNGJ,BNGXJSCP,BNKJRS,BNQYZSR,BNYFFYBL,BNYFRS,BNYFRYBL,BNZGZS,CPFWSR,CPFWSY,GXJSBH,GXJSSJ,JMSJE,JNYFF,JSXSR,JWYFF,NBYJKFTR,QTFY,QZKJRYF,RYRG,SFFSSG,SFFSTPS,SFYHJWF,SJFY,WTWBYJ,WXZCTX,ZBTSF,ZJFY,ZJTR ");
            strSql.Append(" FROM OD_SD_A_N_107041 ");
            // Trim then compare with "" means both "" and "  " fetch every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Three parsers are in play here. A value whose text does not fit its parser throws
        /// FormatException and aborts the whole mapping, so no partial model is returned.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107041 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107041 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107041();
            // With no row, an unfilled model is returned instead of null, so callers cannot use a
            // null check to detect a missing row.
            if (row != null)
            {
                // Example: BXH holding 4 gives "4" and then 4. A NULL gives "" and the assignment
                // is skipped.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BNBL"] != null) && (row["BNBL"].ToString() != ""))
                {
                    model.BNBL = decimal.Parse(row["BNBL"].ToString());
                }
                if ((row["BNDZZKBL"] != null) && (row["BNDZZKBL"].ToString() != ""))
                {
                    model.BNDZZKBL = decimal.Parse(row["BNDZZKBL"].ToString());
                }
                if ((row["BNGJ"] != null) && (row["BNGJ"].ToString() != ""))
                {
                    model.BNGJ = decimal.Parse(row["BNGJ"].ToString());
                }
                if ((row["BNGXJSCP"] != null) && (row["BNGXJSCP"].ToString() != ""))
                {
                    model.BNGXJSCP = decimal.Parse(row["BNGXJSCP"].ToString());
                }
                if ((row["BNKJRS"] != null) && (row["BNKJRS"].ToString() != ""))
                {
                    model.BNKJRS = decimal.Parse(row["BNKJRS"].ToString());
                }
                if ((row["BNQYZSR"] != null) && (row["BNQYZSR"].ToString() != ""))
                {
                    model.BNQYZSR = decimal.Parse(row["BNQYZSR"].ToString());
                }
                if ((row["BNYFFYBL"] != null) && (row["BNYFFYBL"].ToString() != ""))
                {
                    model.BNYFFYBL = decimal.Parse(row["BNYFFYBL"].ToString());
                }
                if ((row["BNYFRS"] != null) && (row["BNYFRS"].ToString() != ""))
                {
                    model.BNYFRS = decimal.Parse(row["BNYFRS"].ToString());
                }
                if ((row["BNYFRYBL"] != null) && (row["BNYFRYBL"].ToString() != ""))
                {
                    model.BNYFRYBL = decimal.Parse(row["BNYFRYBL"].ToString());
                }
                if ((row["BNZGZS"] != null) && (row["BNZGZS"].ToString() != ""))
                {
                    model.BNZGZS = decimal.Parse(row["BNZGZS"].ToString());
                }
                if ((row["CPFWSR"] != null) && (row["CPFWSR"].ToString() != ""))
                {
                    model.CPFWSR = decimal.Parse(row["CPFWSR"].ToString());
                }
                // CPFWSY and GXJSBH are plain text, so NULL becomes "" and any content is kept as
                // is.
                if (row["CPFWSY"] != null)
                {
                    model.CPFWSY = row["CPFWSY"].ToString();
                }
                if (row["GXJSBH"] != null)
                {
                    model.GXJSBH = row["GXJSBH"].ToString();
                }
                // GXJSSJ is rendered with the current culture's general date format and parsed
                // back under that culture. Only what that format prints survives, so fractional
                // seconds are dropped.
                if ((row["GXJSSJ"] != null) && (row["GXJSSJ"].ToString() != ""))
                {
                    model.GXJSSJ = DateTime.Parse(row["GXJSSJ"].ToString());
                }
                if ((row["JMSJE"] != null) && (row["JMSJE"].ToString() != ""))
                {
                    model.JMSJE = decimal.Parse(row["JMSJE"].ToString());
                }
                if ((row["JNYFF"] != null) && (row["JNYFF"].ToString() != ""))
                {
                    model.JNYFF = decimal.Parse(row["JNYFF"].ToString());
                }
                if ((row["JSXSR"] != null) && (row["JSXSR"].ToString() != ""))
                {
                    model.JSXSR = decimal.Parse(row["JSXSR"].ToString());
                }
                if ((row["JWYFF"] != null) && (row["JWYFF"].ToString() != ""))
                {
                    model.JWYFF = decimal.Parse(row["JWYFF"].ToString());
                }
                if ((row["NBYJKFTR"] != null) && (row["NBYJKFTR"].ToString() != ""))
                {
                    model.NBYJKFTR = decimal.Parse(row["NBYJKFTR"].ToString());
                }
                if ((row["QTFY"] != null) && (row["QTFY"].ToString() != ""))
                {
                    model.QTFY = decimal.Parse(row["QTFY"].ToString());
                }
                if ((row["QZKJRYF"] != null) && (row["QZKJRYF"].ToString() != ""))
                {
                    model.QZKJRYF = decimal.Parse(row["QZKJRYF"].ToString());
                }
                if ((row["RYRG"] != null) && (row["RYRG"].ToString() != ""))
                {
                    model.RYRG = decimal.Parse(row["RYRG"].ToString());
                }
                // SFFSSG, SFFSTPS and SFYHJWF use int.Parse, so their text must be a whole number.
                // "1" parses, "1.0" throws.
                if ((row["SFFSSG"] != null) && (row["SFFSSG"].ToString() != ""))
                {
                    model.SFFSSG = int.Parse(row["SFFSSG"].ToString());
                }
                if ((row["SFFSTPS"] != null) && (row["SFFSTPS"].ToString() != ""))
                {
                    model.SFFSTPS = int.Parse(row["SFFSTPS"].ToString());
                }
                if ((row["SFYHJWF"] != null) && (row["SFYHJWF"].ToString() != ""))
                {
                    model.SFYHJWF = int.Parse(row["SFYHJWF"].ToString());
                }
                if ((row["SJFY"] != null) && (row["SJFY"].ToString() != ""))
                {
                    model.SJFY = decimal.Parse(row["SJFY"].ToString());
                }
                if ((row["WTWBYJ"] != null) && (row["WTWBYJ"].ToString() != ""))
                {
                    model.WTWBYJ = decimal.Parse(row["WTWBYJ"].ToString());
                }
                if ((row["WXZCTX"] != null) && (row["WXZCTX"].ToString() != ""))
                {
                    model.WXZCTX = decimal.Parse(row["WXZCTX"].ToString());
                }
                if ((row["ZBTSF"] != null) && (row["ZBTSF"].ToString() != ""))
                {
                    model.ZBTSF = decimal.Parse(row["ZBTSF"].ToString());
                }
                if ((row["ZJFY"] != null) && (row["ZJFY"].ToString() != ""))
                {
                    model.ZJFY = decimal.Parse(row["ZJFY"].ToString());
                }
                if ((row["ZJTR"] != null) && (row["ZJTR"].ToString() != ""))
                {
                    // ZJTR is the last column read. Any column added to GetList needs its own
                    // guarded branch here to reach the model.
                    model.ZJTR = decimal.Parse(row["ZJTR"].ToString());
                }
            }
            // Properties for NULL columns keep their constructed values, so a caller sees no
            // difference between NULL and a never-set field.
            return model;
        }
    }
}
