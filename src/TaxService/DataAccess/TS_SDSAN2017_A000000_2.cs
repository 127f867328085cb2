/*
 * Reads and writes rows of table TS_SDSAN2017_A000000_2 through the static DbHelperSQL helper,
 * binding its 45 columns as Int, DateTime or VarChar(500) parameters. Reads go through GetList or
 * GetModel, which select every column, and DataRowToModel turns one returned DataRow into a
 * Model.TS_SDSAN2017_A000000_2. Delete removes every row for one BXH. DeleteAddTran queues that
 * same delete ahead of one insert per model built by GetAddSql, then hands the whole list to
 * DbHelperSQL.ExecuteSqlTran. Single reads address a row by BXH and LC together, while deletes use
 * BXH alone. The class has no fields, so each call builds its own SQL and parameters.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_SDSAN2017_A000000_2
    /// </summary>
    public class TS_SDSAN2017_A000000_2
    {
        /// <summary>
        /// Hands the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged; nothing here adds to it or checks it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SDSAN2017_A000000_2");
        }
        /// <summary>
        /// Copies one row into a new model, reading each column by name. A row that lacks any of
        /// the 45 listed columns makes the DataRow indexer throw ArgumentException. A cell that
        /// passes the test below but holds text int.Parse or DateTime.Parse cannot read throws
        /// FormatException, and the model built so far is lost.
        /// </summary>
        public Model.TS_SDSAN2017_A000000_2 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A000000_2 model = new Model.TS_SDSAN2017_A000000_2();
            // A null row is not an error: the model comes back with every property at its default
            // value.
            if (row != null)
            {
                // For a column that exists the cell is never null. A database NULL arrives as
                // DBNull.Value, whose ToString gives an empty string, so the second test is the
                // one that skips NULLs and leaves the property at its default. For example, a BXH
                // cell of 12 is parsed to 12, while a NULL LC leaves LC at the model's default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["TSXSWCLSX201"] != null) && (row["TSXSWCLSX201"].ToString() != ""))
                {
                    model.TSXSWCLSX201 = int.Parse(row["TSXSWCLSX201"].ToString());
                }
                if ((row["FHBTZDYNSSX202"] != null) && (row["FHBTZDYNSSX202"].ToString() != ""))
                {
                    model.FHBTZDYNSSX202 = int.Parse(row["FHBTZDYNSSX202"].ToString());
                }
                if ((row["JSDYNSSX203"] != null) && (row["JSDYNSSX203"].ToString() != ""))
                {
                    model.JSDYNSSX203 = int.Parse(row["JSDYNSSX203"].ToString());
                }
                if ((row["FSQYCZSX1204"] != null) && (row["FSQYCZSX1204"].ToString() != ""))
                {
                    model.FSQYCZSX1204 = int.Parse(row["FSQYCZSX1204"].ToString());
                }
                // Unlike FSQYCZSX1204 just above, this column keeps the cell's string form with no
                // parsing, matching its VarChar parameter in GetAddSql. The same split holds for
                // the pairs below: the 1204 columns are parsed as integers and the 2204 columns
                // stay raw text.
                if ((row["FSQYCZSX2204"] != null) && (row["FSQYCZSX2204"].ToString() != ""))
                {
                    model.FSQYCZSX2204 = row["FSQYCZSX2204"].ToString();
                }
                // The DateTime cell is turned into text with the current culture's general format
                // and parsed back with that same culture. The date and time survive to the second,
                // but any fraction of a second is dropped.
                if ((row["CZKSSJ204_1"] != null) && (row["CZKSSJ204_1"].ToString() != ""))
                {
                    model.CZKSSJ204_1 = DateTime.Parse(row["CZKSSJ204_1"].ToString());
                }
                if ((row["CZWCSJ204_2"] != null) && (row["CZWCSJ204_2"].ToString() != ""))
                {
                    model.CZWCSJ204_2 = DateTime.Parse(row["CZWCSJ204_2"].ToString());
                }
                if ((row["CZJYLX_FLXSGB2204_3"] != null) && (row["CZJYLX_FLXSGB2204_3"].ToString() != ""))
                {
                    model.CZJYLX_FLXSGB2204_3 = row["CZJYLX_FLXSGB2204_3"].ToString();
                }
                if ((row["CZJYLX_ZWCZ2204_3"] != null) && (row["CZJYLX_ZWCZ2204_3"].ToString() != ""))
                {
                    model.CZJYLX_ZWCZ2204_3 = row["CZJYLX_ZWCZ2204_3"].ToString();
                }
                if ((row["CZJYLX_GQSG2204_3"] != null) && (row["CZJYLX_GQSG2204_3"].ToString() != ""))
                {
                    model.CZJYLX_GQSG2204_3 = row["CZJYLX_GQSG2204_3"].ToString();
                }
                if ((row["CZJYLX_ZCSG2204_3"] != null) && (row["CZJYLX_ZCSG2204_3"].ToString() != ""))
                {
                    model.CZJYLX_ZCSG2204_3 = row["CZJYLX_ZCSG2204_3"].ToString();
                }
                if ((row["CZJYLX_HB2204_3"] != null) && (row["CZJYLX_HB2204_3"].ToString() != ""))
                {
                    model.CZJYLX_HB2204_3 = row["CZJYLX_HB2204_3"].ToString();
                }
                if ((row["CZJYLX_FL2204_3"] != null) && (row["CZJYLX_FL2204_3"].ToString() != ""))
                {
                    model.CZJYLX_FL2204_3 = row["CZJYLX_FL2204_3"].ToString();
                }
                if ((row["CZJYLX_FLXSGB1204_3"] != null) && (row["CZJYLX_FLXSGB1204_3"].ToString() != ""))
                {
                    model.CZJYLX_FLXSGB1204_3 = int.Parse(row["CZJYLX_FLXSGB1204_3"].ToString());
                }
                if ((row["CZJYLX_ZWCZ1204_3"] != null) && (row["CZJYLX_ZWCZ1204_3"].ToString() != ""))
                {
                    model.CZJYLX_ZWCZ1204_3 = int.Parse(row["CZJYLX_ZWCZ1204_3"].ToString());
                }
                if ((row["CZJYLX_GQSG1204_3"] != null) && (row["CZJYLX_GQSG1204_3"].ToString() != ""))
                {
                    model.CZJYLX_GQSG1204_3 = int.Parse(row["CZJYLX_GQSG1204_3"].ToString());
                }
                if ((row["CZJYLX_ZCSG1204_3"] != null) && (row["CZJYLX_ZCSG1204_3"].ToString() != ""))
                {
                    model.CZJYLX_ZCSG1204_3 = int.Parse(row["CZJYLX_ZCSG1204_3"].ToString());
                }
                if ((row["CZJYLX_HB1204_3"] != null) && (row["CZJYLX_HB1204_3"].ToString() != ""))
                {
                    model.CZJYLX_HB1204_3 = int.Parse(row["CZJYLX_HB1204_3"].ToString());
                }
                if ((row["CZJYLX_FL1204_3"] != null) && (row["CZJYLX_FL1204_3"].ToString() != ""))
                {
                    model.CZJYLX_FL1204_3 = int.Parse(row["CZJYLX_FL1204_3"].ToString());
                }
                if ((row["CZYWDSFLX_FLXSGB1204_4"] != null) && (row["CZYWDSFLX_FLXSGB1204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_FLXSGB1204_4 = int.Parse(row["CZYWDSFLX_FLXSGB1204_4"].ToString());
                }
                if ((row["CZYWDSFLX_ZWCZ1204_4"] != null) && (row["CZYWDSFLX_ZWCZ1204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_ZWCZ1204_4 = int.Parse(row["CZYWDSFLX_ZWCZ1204_4"].ToString());
                }
                if ((row["CZYWDSFLX_GQSG1204_4"] != null) && (row["CZYWDSFLX_GQSG1204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_GQSG1204_4 = int.Parse(row["CZYWDSFLX_GQSG1204_4"].ToString());
                }
                if ((row["CZYWDSFLX_ZCSG1204_4"] != null) && (row["CZYWDSFLX_ZCSG1204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_ZCSG1204_4 = int.Parse(row["CZYWDSFLX_ZCSG1204_4"].ToString());
                }
                if ((row["CZYWDSFLX_HB1204_4"] != null) && (row["CZYWDSFLX_HB1204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_HB1204_4 = int.Parse(row["CZYWDSFLX_HB1204_4"].ToString());
                }
                if ((row["CZYWDSFLX_FL1204_4"] != null) && (row["CZYWDSFLX_FL1204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_FL1204_4 = int.Parse(row["CZYWDSFLX_FL1204_4"].ToString());
                }
                if ((row["CZYWDSFLX_FLXSGB2204_4"] != null) && (row["CZYWDSFLX_FLXSGB2204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_FLXSGB2204_4 = row["CZYWDSFLX_FLXSGB2204_4"].ToString();
                }
                if ((row["CZYWDSFLX_ZWC2204_4"] != null) && (row["CZYWDSFLX_ZWC2204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_ZWC2204_4 = row["CZYWDSFLX_ZWC2204_4"].ToString();
                }
                if ((row["CZYWDSFLX_GQSG2204_4"] != null) && (row["CZYWDSFLX_GQSG2204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_GQSG2204_4 = row["CZYWDSFLX_GQSG2204_4"].ToString();
                }
                if ((row["CZYWDSFLX_ZCSG2204_4"] != null) && (row["CZYWDSFLX_ZCSG2204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_ZCSG2204_4 = row["CZYWDSFLX_ZCSG2204_4"].ToString();
                }
                if ((row["CZYWDSFLX_HB2204_4"] != null) && (row["CZYWDSFLX_HB2204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_HB2204_4 = row["CZYWDSFLX_HB2204_4"].ToString();
                }
                if ((row["CZYWDSFLX_FL2204_4"] != null) && (row["CZYWDSFLX_FL2204_4"].ToString() != ""))
                {
                    model.CZYWDSFLX_FL2204_4 = row["CZYWDSFLX_FL2204_4"].ToString();
                }
                // BY1 to BY12 are all carried as plain text with no conversion, like the 2204
                // columns.
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if ((row["BY4"] != null) && (row["BY4"].ToString() != ""))
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if ((row["BY5"] != null) && (row["BY5"].ToString() != ""))
                {
                    model.BY5 = row["BY5"].ToString();
                }
                if ((row["BY6"] != null) && (row["BY6"].ToString() != ""))
                {
                    model.BY6 = row["BY6"].ToString();
                }
                if ((row["BY7"] != null) && (row["BY7"].ToString() != ""))
                {
                    model.BY7 = row["BY7"].ToString();
                }
                if ((row["BY8"] != null) && (row["BY8"].ToString() != ""))
                {
                    model.BY8 = row["BY8"].ToString();
                }
                if ((row["BY9"] != null) && (row["BY9"].ToString() != ""))
                {
                    model.BY9 = row["BY9"].ToString();
                }
                if ((row["BY10"] != null) && (row["BY10"].ToString() != ""))
                {
                    model.BY10 = row["BY10"].ToString();
                }
                if ((row["BY11"] != null) && (row["BY11"].ToString() != ""))
                {
                    model.BY11 = row["BY11"].ToString();
                }
                if ((row["BY12"] != null) && (row["BY12"].ToString() != ""))
                {
                    model.BY12 = row["BY12"].ToString();
                }
            }
            // Every call that does not throw returns a model object, never null, even when row is
            // null.
            return model;
        }

        /// <summary>
        /// Lists every row of the table, optionally filtered. strWhere is appended after the word
        /// where exactly as given, so it must be a complete SQL condition written with this table's
        /// column names. It must not be null, because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // This column order matches DataRowToModel and the insert in GetAddSql. A column added
            // to the table needs adding here, there and in GetModel's own select.
            builder.Append("select BXH,LC,TSXSWCLSX201,FHBTZDYNSSX202,JSDYNSSX203,FSQYCZSX1204,FSQYCZSX2204,CZKSSJ204_1,CZWCSJ204_2,CZJYLX_FLXSGB2204_3,CZJYLX_ZWCZ2204_3,CZJYLX_GQSG2204_3,CZJYLX_ZCSG2204_3,CZJYLX_HB2204_3,CZJYLX_FL2204_3,CZJYLX_FLXSGB1204_3,CZJYLX_ZWCZ1204_3,CZJYLX_GQSG1204_3,CZJYLX_ZCSG1204_3,CZJYLX_HB1204_3,CZJYLX_FL1204_3,CZYWDSFLX_FLXSGB1204_4,CZYWDSFLX_ZWCZ1204_4,CZYWDSFLX_GQSG1204_4,CZYWDSFLX_ZCSG1204_4,CZYWDSFLX_HB1204_4,CZYWDSFLX_FL1204_4,CZYWDSFLX_FLXSGB2204_4,CZYWDSFLX_ZWC2204_4,CZYWDSFLX_GQSG2204_4,CZYWDSFLX_ZCSG2204_4,CZYWDSFLX_HB2204_4,CZYWDSFLX_FL2204_4,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12 ");
            builder.Append(" FROM TS_SDSAN2017_A000000_2 ");
            // Whitespace-only input counts as empty. With strWhere of "  " no where clause is
            // added and all rows come back, while "LC=1" yields "... FROM TS_SDSAN2017_A000000_2
            // where LC=1".
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The query runs with no parameters, so any value strWhere needs must already be
            // written into its text.
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one parameterized insert for a model but does not run it. The SQL text is the
        /// pair's key and the SqlParameter array is its value. The value is typed object, so
        /// whoever runs the pair must cast it back to SqlParameter[]. DeleteAddTran is the only
        /// caller in this class.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A000000_2 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A000000_2(");
            builder.Append("BXH,LC,TSXSWCLSX201,FHBTZDYNSSX202,JSDYNSSX203,FSQYCZSX1204,FSQYCZSX2204,CZKSSJ204_1,CZWCSJ204_2,CZJYLX_FLXSGB2204_3,CZJYLX_ZWCZ2204_3,CZJYLX_GQSG2204_3,CZJYLX_ZCSG2204_3,CZJYLX_HB2204_3,CZJYLX_FL2204_3,CZJYLX_FLXSGB1204_3,CZJYLX_ZWCZ1204_3,CZJYLX_GQSG1204_3,CZJYLX_ZCSG1204_3,CZJYLX_HB1204_3,CZJYLX_FL1204_3,CZYWDSFLX_FLXSGB1204_4,CZYWDSFLX_ZWCZ1204_4,CZYWDSFLX_GQSG1204_4,CZYWDSFLX_ZCSG1204_4,CZYWDSFLX_HB1204_4,CZYWDSFLX_FL1204_4,CZYWDSFLX_FLXSGB2204_4,CZYWDSFLX_ZWC2204_4,CZYWDSFLX_GQSG2204_4,CZYWDSFLX_ZCSG2204_4,CZYWDSFLX_HB2204_4,CZYWDSFLX_FL2204_4,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@TSXSWCLSX201,@FHBTZDYNSSX202,@JSDYNSSX203,@FSQYCZSX1204,@FSQYCZSX2204,@CZKSSJ204_1,@CZWCSJ204_2,@CZJYLX_FLXSGB2204_3,@CZJYLX_ZWCZ2204_3,@CZJYLX_GQSG2204_3,@CZJYLX_ZCSG2204_3,@CZJYLX_HB2204_3,@CZJYLX_FL2204_3,@CZJYLX_FLXSGB1204_3,@CZJYLX_ZWCZ1204_3,@CZJYLX_GQSG1204_3,@CZJYLX_ZCSG1204_3,@CZJYLX_HB1204_3,@CZJYLX_FL1204_3,@CZYWDSFLX_FLXSGB1204_4,@CZYWDSFLX_ZWCZ1204_4,@CZYWDSFLX_GQSG1204_4,@CZYWDSFLX_ZCSG1204_4,@CZYWDSFLX_HB1204_4,@CZYWDSFLX_FL1204_4,@CZYWDSFLX_FLXSGB2204_4,@CZYWDSFLX_ZWC2204_4,@CZYWDSFLX_GQSG2204_4,@CZYWDSFLX_ZCSG2204_4,@CZYWDSFLX_HB2204_4,@CZYWDSFLX_FL2204_4,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8,@BY9,@BY10,@BY11,@BY12)");
            // The 45 parameters are positional: index 0 is @BXH and index 44 is @BY12, in the same
            // order as the column and placeholder lists above. The assignments below rely on that
            // order, so inserting a column means renumbering every later index. The VarChar
            // parameters are sized 500, so longer text is cut to 500 characters when sent.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@TSXSWCLSX201", SqlDbType.Int, 4), new SqlParameter("@FHBTZDYNSSX202", SqlDbType.Int, 4), new SqlParameter("@JSDYNSSX203", SqlDbType.Int, 4), new SqlParameter("@FSQYCZSX1204", SqlDbType.Int, 4), new SqlParameter("@FSQYCZSX2204", SqlDbType.VarChar, 500), new SqlParameter("@CZKSSJ204_1", SqlDbType.DateTime, 8), new SqlParameter("@CZWCSJ204_2", SqlDbType.DateTime, 8), new SqlParameter("@CZJYLX_FLXSGB2204_3", SqlDbType.VarChar, 500), new SqlParameter("@CZJYLX_ZWCZ2204_3", SqlDbType.VarChar, 500), new SqlParameter("@CZJYLX_GQSG2204_3", SqlDbType.VarChar, 500), new SqlParameter("@CZJYLX_ZCSG2204_3", SqlDbType.VarChar, 500), new SqlParameter("@CZJYLX_HB2204_3", SqlDbType.VarChar, 500), new SqlParameter("@CZJYLX_FL2204_3", SqlDbType.VarChar, 500), new SqlParameter("@CZJYLX_FLXSGB1204_3", SqlDbType.Int, 4), new SqlParameter("@CZJYLX_ZWCZ1204_3", SqlDbType.Int, 4), new SqlParameter("@CZJYLX_GQSG1204_3", SqlDbType.Int, 4), new SqlParameter("@CZJYLX_ZCSG1204_3", SqlDbType.Int, 4), new SqlParameter("@CZJYLX_HB1204_3", SqlDbType.Int, 4), new SqlParameter("@CZJYLX_FL1204_3", SqlDbType.Int, 4), new SqlParameter("@CZYWDSFLX_FLXSGB1204_4", SqlDbType.Int, 4), new SqlParameter("@CZYWDSFLX_ZWCZ1204_4", SqlDbType.Int, 4), new SqlParameter("@CZYWDSFLX_GQSG1204_4", SqlDbType.Int, 4), new SqlParameter("@CZYWDSFLX_ZCSG1204_4", SqlDbType.Int, 4), new SqlParameter("@CZYWDSFLX_HB1204_4", SqlDbType.Int, 4), new SqlParameter("@CZYWDSFLX_FL1204_4", SqlDbType.Int, 4), new SqlParameter("@CZYWDSFLX_FLXSGB2204_4", SqlDbType.VarChar, 500), new SqlParameter("@CZYWDSFLX_ZWC2204_4", SqlDbType.VarChar, 500), new SqlParameter("@CZYWDSFLX_GQSG2204_4", SqlDbType.VarChar, 500), new SqlParameter("@CZYWDSFLX_ZCSG2204_4", SqlDbType.VarChar, 500), new SqlParameter("@CZYWDSFLX_HB2204_4", SqlDbType.VarChar, 500), new SqlParameter("@CZYWDSFLX_FL2204_4", SqlDbType.VarChar, 500), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500), new SqlParameter("@BY4", SqlDbType.VarChar, 500), new SqlParameter("@BY5", SqlDbType.VarChar, 500), new SqlParameter("@BY6", SqlDbType.VarChar, 500), new SqlParameter("@BY7", SqlDbType.VarChar, 500), new SqlParameter("@BY8", SqlDbType.VarChar, 500), new SqlParameter("@BY9", SqlDbType.VarChar, 500), new SqlParameter("@BY10", SqlDbType.VarChar, 500), new SqlParameter("@BY11", SqlDbType.VarChar, 500), new SqlParameter("@BY12", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.TSXSWCLSX201;
            parameters[3].Value = model.FHBTZDYNSSX202;
            parameters[4].Value = model.JSDYNSSX203;
            parameters[5].Value = model.FSQYCZSX1204;
            parameters[6].Value = model.FSQYCZSX2204;
            parameters[7].Value = model.CZKSSJ204_1;
            parameters[8].Value = model.CZWCSJ204_2;
            parameters[9].Value = model.CZJYLX_FLXSGB2204_3;
            parameters[10].Value = model.CZJYLX_ZWCZ2204_3;
            parameters[11].Value = model.CZJYLX_GQSG2204_3;
            parameters[12].Value = model.CZJYLX_ZCSG2204_3;
            parameters[13].Value = model.CZJYLX_HB2204_3;
            parameters[14].Value = model.CZJYLX_FL2204_3;
            parameters[15].Value = model.CZJYLX_FLXSGB1204_3;
            parameters[16].Value = model.CZJYLX_ZWCZ1204_3;
            parameters[17].Value = model.CZJYLX_GQSG1204_3;
            parameters[18].Value = model.CZJYLX_ZCSG1204_3;
            parameters[19].Value = model.CZJYLX_HB1204_3;
            parameters[20].Value = model.CZJYLX_FL1204_3;
            parameters[21].Value = model.CZYWDSFLX_FLXSGB1204_4;
            parameters[22].Value = model.CZYWDSFLX_ZWCZ1204_4;
            parameters[23].Value = model.CZYWDSFLX_GQSG1204_4;
            parameters[24].Value = model.CZYWDSFLX_ZCSG1204_4;
            parameters[25].Value = model.CZYWDSFLX_HB1204_4;
            parameters[26].Value = model.CZYWDSFLX_FL1204_4;
            parameters[27].Value = model.CZYWDSFLX_FLXSGB2204_4;
            parameters[28].Value = model.CZYWDSFLX_ZWC2204_4;
            parameters[29].Value = model.CZYWDSFLX_GQSG2204_4;
            parameters[30].Value = model.CZYWDSFLX_ZCSG2204_4;
            parameters[31].Value = model.CZYWDSFLX_HB2204_4;
            parameters[32].Value = model.CZYWDSFLX_FL2204_4;
            parameters[33].Value = model.BY1;
            parameters[34].Value = model.BY2;
            parameters[35].Value = model.BY3;
            parameters[36].Value = model.BY4;
            parameters[37].Value = model.BY5;
            parameters[38].Value = model.BY6;
            parameters[39].Value = model.BY7;
            parameters[40].Value = model.BY8;
            parameters[41].Value = model.BY9;
            parameters[42].Value = model.BY10;
            parameters[43].Value = model.BY11;
            parameters[44].Value = model.BY12;
            // Nothing has touched the database yet; the pair only runs when DeleteAddTran passes
            // it to DbHelperSQL.ExecuteSqlTran.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row whose BXH equals the argument, whatever its LC, so all LC rows stored
        /// under one BXH go together.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A000000_2 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Returns true only when DbHelperSQL.ExecuteSql gives back a value above zero, and
            // false for zero or any negative value.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fetches a single row by the pair BXH and LC, passing both as Int parameters, and maps it
        /// with DataRowToModel.
        /// </summary>
        public Model.TS_SDSAN2017_A000000_2 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,TSXSWCLSX201,FHBTZDYNSSX202,JSDYNSSX203,FSQYCZSX1204,FSQYCZSX2204,CZKSSJ204_1,CZWCSJ204_2,CZJYLX_FLXSGB2204_3,CZJYLX_ZWCZ2204_3,CZJYLX_GQSG2204_3,CZJYLX_ZCSG2204_3,CZJYLX_HB2204_3,CZJYLX_FL2204_3,CZJYLX_FLXSGB1204_3,CZJYLX_ZWCZ1204_3,CZJYLX_GQSG1204_3,CZJYLX_ZCSG1204_3,CZJYLX_HB1204_3,CZJYLX_FL1204_3,CZYWDSFLX_FLXSGB1204_4,CZYWDSFLX_ZWCZ1204_4,CZYWDSFLX_GQSG1204_4,CZYWDSFLX_ZCSG1204_4,CZYWDSFLX_HB1204_4,CZYWDSFLX_FL1204_4,CZYWDSFLX_FLXSGB2204_4,CZYWDSFLX_ZWC2204_4,CZYWDSFLX_GQSG2204_4,CZYWDSFLX_ZCSG2204_4,CZYWDSFLX_HB2204_4,CZYWDSFLX_FL2204_4,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8,BY9,BY10,BY11,BY12 from TS_SDSAN2017_A000000_2 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row of the first table is used, and any other rows with the same BXH
            // and LC are ignored. The select has no order by, so which row comes first follows the
            // database's own row order.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            // Unlike DataRowToModel, this returns null when nothing matches, so callers must test
            // for null.
            return null;
        }
        /// <summary>
        /// Replaces the whole set of rows stored under inBXH. The list holds one delete for inBXH
        /// first, then one insert per item in lst order, and all of it goes to
        /// DbHelperSQL.ExecuteSqlTran in a single call. For example, inBXH 7 with three models
        /// gives four commands: delete where BXH=7, then three inserts. An empty lst leaves only
        /// the delete. A null lst throws NullReferenceException in the foreach before anything is
        /// sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A000000_2> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A000000_2 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each item is inserted with its own BXH and LC; the code does not compare them with
            // inBXH, so an item carrying another BXH is written under that other value.
            foreach (Model.TS_SDSAN2017_A000000_2 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // This method returns nothing, so a caller learns of a failure only if ExecuteSqlTran
            // throws.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
