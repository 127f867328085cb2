/*
 * Loads rows of table OD_SD_A_N_107014 and converts one row into a model with two integer fields,
 * one text field and eighteen decimal fields. GetList selects exactly the columns DataRowToModel
 * later reads by name. Keep the two lists in step: a column dropped from the select but still read
 * here makes the row indexer throw. Conversion goes value → ToString → Parse, so each numeric
 * column's text must parse under the current culture.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_107014
    {
        /// <summary>
        /// The SQL is assembled by appending strings, and the leading spaces in each piece keep
        /// "FROM" and "where" apart from the preceding token. A whitespace-only strWhere counts as
        /// no filter, because the test trims before comparing.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The order of columns here is the DataSet column order. DataRowToModel reads by name,
            // so reordering is harmless, but renaming a column needs the matching change below.
            strSql.Append("select BXH,LC,YFXM,YFHDZJXF,ZJCSYFHD,ZMYYYFHD,ZMYYYFTXF,ZJSY,YFCGLZ,KTKFJS,SJZDZL,NDYFFY,JZWBZS,KJJKC,JRBNSY,JRBNYFKC,BNWXZCJE,BNJJTXE,YQBNJJTXE,WXZCBN,BNHJ ");
            strSql.Append(" FROM OD_SD_A_N_107014 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Each numeric column is guarded twice. The null check handles a missing value object, and
        /// the "" check handles a database NULL, which prints as an empty string. Only after both
        /// does the value reach Parse.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107014 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107014 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107014();
            // A null row is not an error here: the caller gets an empty model and cannot tell it
            // apart from a row whose columns were all NULL.
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // LC is parsed with int.Parse, which accepts "3" but throws FormatException on
                // "3.00". The column's text form must therefore be a whole number.
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // YFXM is the only text column in this table. A NULL in it still assigns ""
                // instead of leaving the property alone.
                if (row["YFXM"] != null)
                {
                    model.YFXM = row["YFXM"].ToString();
                }
                // From here on, every field uses the same decimal guard. A NULL leaves the
                // property at its constructed value, and a stored 0 sets it to 0m, so NULL and
                // zero stay distinct only if the model's initial value is not 0.
                if ((row["YFHDZJXF"] != null) && (row["YFHDZJXF"].ToString() != ""))
                {
                    model.YFHDZJXF = decimal.Parse(row["YFHDZJXF"].ToString());
                }
                if ((row["ZJCSYFHD"] != null) && (row["ZJCSYFHD"].ToString() != ""))
                {
                    model.ZJCSYFHD = decimal.Parse(row["ZJCSYFHD"].ToString());
                }
                if ((row["ZMYYYFHD"] != null) && (row["ZMYYYFHD"].ToString() != ""))
                {
                    model.ZMYYYFHD = decimal.Parse(row["ZMYYYFHD"].ToString());
                }
                if ((row["ZMYYYFTXF"] != null) && (row["ZMYYYFTXF"].ToString() != ""))
                {
                    model.ZMYYYFTXF = decimal.Parse(row["ZMYYYFTXF"].ToString());
                }
                if ((row["ZJSY"] != null) && (row["ZJSY"].ToString() != ""))
                {
                    model.ZJSY = decimal.Parse(row["ZJSY"].ToString());
                }
                if ((row["YFCGLZ"] != null) && (row["YFCGLZ"].ToString() != ""))
                {
                    model.YFCGLZ = decimal.Parse(row["YFCGLZ"].ToString());
                }
                if ((row["KTKFJS"] != null) && (row["KTKFJS"].ToString() != ""))
                {
                    model.KTKFJS = decimal.Parse(row["KTKFJS"].ToString());
                }
                if ((row["SJZDZL"] != null) && (row["SJZDZL"].ToString() != ""))
                {
                    model.SJZDZL = decimal.Parse(row["SJZDZL"].ToString());
                }
                if ((row["NDYFFY"] != null) && (row["NDYFFY"].ToString() != ""))
                {
                    model.NDYFFY = decimal.Parse(row["NDYFFY"].ToString());
                }
                if ((row["JZWBZS"] != null) && (row["JZWBZS"].ToString() != ""))
                {
                    model.JZWBZS = decimal.Parse(row["JZWBZS"].ToString());
                }
                if ((row["KJJKC"] != null) && (row["KJJKC"].ToString() != ""))
                {
                    model.KJJKC = decimal.Parse(row["KJJKC"].ToString());
                }
                if ((row["JRBNSY"] != null) && (row["JRBNSY"].ToString() != ""))
                {
                    model.JRBNSY = decimal.Parse(row["JRBNSY"].ToString());
                }
                if ((row["JRBNYFKC"] != null) && (row["JRBNYFKC"].ToString() != ""))
                {
                    model.JRBNYFKC = decimal.Parse(row["JRBNYFKC"].ToString());
                }
                if ((row["BNWXZCJE"] != null) && (row["BNWXZCJE"].ToString() != ""))
                {
                    model.BNWXZCJE = decimal.Parse(row["BNWXZCJE"].ToString());
                }
                if ((row["BNJJTXE"] != null) && (row["BNJJTXE"].ToString() != ""))
                {
                    model.BNJJTXE = decimal.Parse(row["BNJJTXE"].ToString());
                }
                if ((row["YQBNJJTXE"] != null) && (row["YQBNJJTXE"].ToString() != ""))
                {
                    model.YQBNJJTXE = decimal.Parse(row["YQBNJJTXE"].ToString());
                }
                if ((row["WXZCBN"] != null) && (row["WXZCBN"].ToString() != ""))
                {
                    model.WXZCBN = decimal.Parse(row["WXZCBN"].ToString());
                }
                if ((row["BNHJ"] != null) && (row["BNHJ"].ToString() != ""))
                {
                    model.BNHJ = decimal.Parse(row["BNHJ"].ToString());
                }
            }
            // The model is returned even when some columns were skipped. Nothing here flags which
            // fields came from the row.
            return model;
        }
    }
}
