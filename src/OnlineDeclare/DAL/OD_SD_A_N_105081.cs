/*
 * Reads rows of the OD_SD_A_N_105081 table and turns a row into the matching model object. GetList
 * builds one select over a fixed list of twenty-two columns, adds the caller's filter text as its
 * where clause and passes the SQL to DbHelperSQL.Query. DataRowToModel converts one row of such a
 * result. The two methods share no state, so one instance can serve any number of calls. The
 * select must keep naming every column that DataRowToModel reads, because indexing a DataRow by a
 * column it does not have throws.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105081
    {
        /// <summary>
        /// Returns every row when strWhere is empty or only whitespace. Otherwise the text is
        /// appended after the word where exactly as given, so it must be a complete condition
        /// written in the table's column names, such as BXH=5. A null strWhere throws at the Trim
        /// call before any SQL is built.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FWYZ,FWBQ,FJYZ,FJBQ,YYZ,YBQ,FFJYZ,FFJBQ,DZYZ,DZBQ,FWLJ,FJLJ,HJYZ,HJBQJS,HJBQZC,HJLJZC,HJLJJS,YLJ,FFJLJ,DZLJ ");
            strSql.Append(" FROM OD_SD_A_N_105081 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Fills a new model from one row, one column at a time. It returns that model even when
        /// row is null, in which case every property keeps the value a freshly constructed model
        /// has.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105081 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105081 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105081();
            if (row != null)
            {
                // A DBNull cell turns into an empty string, so this check skips it. The property
                // is then left at its default instead of failing to parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws on text with a fractional part or outside the int range,
                    // and that exception ends the whole conversion.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["FWYZ"] != null) && (row["FWYZ"].ToString() != ""))
                {
                    // Decimal cells go through their string form and back. Both ToString and
                    // decimal.Parse use the current culture, so a stored 1234.50 comes back as
                    // 1234.50m as long as the culture does not change between the two calls.
                    model.FWYZ = decimal.Parse(row["FWYZ"].ToString());
                }
                if ((row["FWBQ"] != null) && (row["FWBQ"].ToString() != ""))
                {
                    model.FWBQ = decimal.Parse(row["FWBQ"].ToString());
                }
                if ((row["FJYZ"] != null) && (row["FJYZ"].ToString() != ""))
                {
                    model.FJYZ = decimal.Parse(row["FJYZ"].ToString());
                }
                if ((row["FJBQ"] != null) && (row["FJBQ"].ToString() != ""))
                {
                    model.FJBQ = decimal.Parse(row["FJBQ"].ToString());
                }
                if ((row["YYZ"] != null) && (row["YYZ"].ToString() != ""))
                {
                    model.YYZ = decimal.Parse(row["YYZ"].ToString());
                }
                if ((row["YBQ"] != null) && (row["YBQ"].ToString() != ""))
                {
                    model.YBQ = decimal.Parse(row["YBQ"].ToString());
                }
                if ((row["FFJYZ"] != null) && (row["FFJYZ"].ToString() != ""))
                {
                    model.FFJYZ = decimal.Parse(row["FFJYZ"].ToString());
                }
                if ((row["FFJBQ"] != null) && (row["FFJBQ"].ToString() != ""))
                {
                    model.FFJBQ = decimal.Parse(row["FFJBQ"].ToString());
                }
                if ((row["DZYZ"] != null) && (row["DZYZ"].ToString() != ""))
                {
                    model.DZYZ = decimal.Parse(row["DZYZ"].ToString());
                }
                if ((row["DZBQ"] != null) && (row["DZBQ"].ToString() != ""))
                {
                    model.DZBQ = decimal.Parse(row["DZBQ"].ToString());
                }
                if ((row["FWLJ"] != null) && (row["FWLJ"].ToString() != ""))
                {
                    model.FWLJ = decimal.Parse(row["FWLJ"].ToString());
                }
                if ((row["FJLJ"] != null) && (row["FJLJ"].ToString() != ""))
                {
                    model.FJLJ = decimal.Parse(row["FJLJ"].ToString());
                }
                if ((row["HJYZ"] != null) && (row["HJYZ"].ToString() != ""))
                {
                    model.HJYZ = decimal.Parse(row["HJYZ"].ToString());
                }
                if ((row["HJBQJS"] != null) && (row["HJBQJS"].ToString() != ""))
                {
                    model.HJBQJS = decimal.Parse(row["HJBQJS"].ToString());
                }
                if ((row["HJBQZC"] != null) && (row["HJBQZC"].ToString() != ""))
                {
                    model.HJBQZC = decimal.Parse(row["HJBQZC"].ToString());
                }
                if ((row["HJLJZC"] != null) && (row["HJLJZC"].ToString() != ""))
                {
                    model.HJLJZC = decimal.Parse(row["HJLJZC"].ToString());
                }
                if ((row["HJLJJS"] != null) && (row["HJLJJS"].ToString() != ""))
                {
                    model.HJLJJS = decimal.Parse(row["HJLJJS"].ToString());
                }
                if ((row["YLJ"] != null) && (row["YLJ"].ToString() != ""))
                {
                    model.YLJ = decimal.Parse(row["YLJ"].ToString());
                }
                if ((row["FFJLJ"] != null) && (row["FFJLJ"].ToString() != ""))
                {
                    model.FFJLJ = decimal.Parse(row["FFJLJ"].ToString());
                }
                if ((row["DZLJ"] != null) && (row["DZLJ"].ToString() != ""))
                {
                    // Each column is read independently, so a bad value in one column stops the
                    // conversion but leaves no partly shared state behind.
                    model.DZLJ = decimal.Parse(row["DZLJ"].ToString());
                }
            }
            return model;
        }
    }
}
