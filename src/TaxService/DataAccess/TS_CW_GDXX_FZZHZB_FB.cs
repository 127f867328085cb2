/*
 * Loads and stores rows of TS_CW_GDXX_FZZHZB_FB. Each row is keyed by the integers BXH and LC and
 * has 93 further columns: 16 text fields, 47 COLn_m decimals, 15 F decimals and 15 V texts.
 * GetList and GetModel read the same column list, and GetModel converts its first match with
 * DataRowToModel. Within this class, writes go only through DeleteAddTran, which queues a delete
 * of all rows for one BXH, then one GetAddSql insert per model, and passes that ordered list to
 * DbHelperSQL.ExecuteSqlTran. The column names recur in GetList, GetModel, the insert text, the
 * parameter array and DataRowToModel, so a column change must touch all five.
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
    /// 数据访问类:TS_CW_GDXX_FZZHZB_FB
    /// </summary>
    public class TS_CW_GDXX_FZZHZB_FB
    {
        /// <summary>
        /// Hands column BXH and this table's name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged; LC is not passed.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_GDXX_FZZHZB_FB");
        }
        /// <summary>
        /// Copies one row into a new model, column by column. The row must contain every column
        /// named below, because indexing a missing name throws ArgumentException. Rows from GetList
        /// or GetModel fit, but a select with fewer columns would not. A null row returns the fresh
        /// model untouched rather than null.
        /// </summary>
        public Model.TS_CW_GDXX_FZZHZB_FB DataRowToModel(DataRow row)
        {
            Model.TS_CW_GDXX_FZZHZB_FB model = new Model.TS_CW_GDXX_FZZHZB_FB();
            if (row != null)
            {
                // Each guard first turns the cell into text. DBNull gives "" and the field is
                // skipped, so a SQL NULL leaves the model's initial value instead of writing zero.
                // Example: BXH stored as 42 gives "42", and int.Parse yields 42. A value outside
                // the Int32 range would throw OverflowException and abort the whole conversion.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // BSND through YFCGZSH are copied as the cell's ToString text with no trimming or
                // parsing. A stored empty string fails the guard just as NULL does, so the two
                // cannot be told apart in the model.
                if ((row["BSND"] != null) && (row["BSND"].ToString() != ""))
                {
                    model.BSND = row["BSND"].ToString();
                }
                if ((row["XH"] != null) && (row["XH"].ToString() != ""))
                {
                    model.XH = row["XH"].ToString();
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if ((row["XMBH"] != null) && (row["XMBH"].ToString() != ""))
                {
                    model.XMBH = row["XMBH"].ToString();
                }
                if ((row["YFXS"] != null) && (row["YFXS"].ToString() != ""))
                {
                    model.YFXS = row["YFXS"].ToString();
                }
                // Each *_DM field sits beside a field of the same name without the suffix. Both
                // are read independently, and nothing here checks that the pair agree.
                if ((row["YFXS_DM"] != null) && (row["YFXS_DM"].ToString() != ""))
                {
                    model.YFXS_DM = row["YFXS_DM"].ToString();
                }
                if ((row["ZBHFYHZC"] != null) && (row["ZBHFYHZC"].ToString() != ""))
                {
                    model.ZBHFYHZC = row["ZBHFYHZC"].ToString();
                }
                if ((row["ZBHFYHZC_DM"] != null) && (row["ZBHFYHZC_DM"].ToString() != ""))
                {
                    model.ZBHFYHZC_DM = row["ZBHFYHZC_DM"].ToString();
                }
                if ((row["XMSSZT"] != null) && (row["XMSSZT"].ToString() != ""))
                {
                    model.XMSSZT = row["XMSSZT"].ToString();
                }
                if ((row["XMSSZT_DM"] != null) && (row["XMSSZT_DM"].ToString() != ""))
                {
                    model.XMSSZT_DM = row["XMSSZT_DM"].ToString();
                }
                if ((row["WTYSTSFCZGL"] != null) && (row["WTYSTSFCZGL"].ToString() != ""))
                {
                    model.WTYSTSFCZGL = row["WTYSTSFCZGL"].ToString();
                }
                if ((row["WTYSTSFCZGL_DM"] != null) && (row["WTYSTSFCZGL_DM"].ToString() != ""))
                {
                    model.WTYSTSFCZGL_DM = row["WTYSTSFCZGL_DM"].ToString();
                }
                if ((row["SFWTJW"] != null) && (row["SFWTJW"].ToString() != ""))
                {
                    model.SFWTJW = row["SFWTJW"].ToString();
                }
                if ((row["SFWTJW_DM"] != null) && (row["SFWTJW_DM"].ToString() != ""))
                {
                    model.SFWTJW_DM = row["SFWTJW_DM"].ToString();
                }
                if ((row["YFCG"] != null) && (row["YFCG"].ToString() != ""))
                {
                    model.YFCG = row["YFCG"].ToString();
                }
                if ((row["YFCGZSH"] != null) && (row["YFCGZSH"].ToString() != ""))
                {
                    model.YFCGZSH = row["YFCGZSH"].ToString();
                }
                // The COL and F amounts round-trip through ToString and decimal.Parse under the
                // current culture. A cell of 1234.50 becomes a culture-formatted string and is
                // parsed back to 1234.50. Text that is not a number raises FormatException, and no
                // model is returned.
                if ((row["COL1_1"] != null) && (row["COL1_1"].ToString() != ""))
                {
                    model.COL1_1 = decimal.Parse(row["COL1_1"].ToString());
                }
                if ((row["COL1_2"] != null) && (row["COL1_2"].ToString() != ""))
                {
                    model.COL1_2 = decimal.Parse(row["COL1_2"].ToString());
                }
                if ((row["COL1_3"] != null) && (row["COL1_3"].ToString() != ""))
                {
                    model.COL1_3 = decimal.Parse(row["COL1_3"].ToString());
                }
                // COL2_1 to COL2_8 are eight consecutive amounts. Like every COL group, they map
                // one-to-one onto model properties of the same name, and no totals or cross-checks
                // are computed here.
                if ((row["COL2_1"] != null) && (row["COL2_1"].ToString() != ""))
                {
                    model.COL2_1 = decimal.Parse(row["COL2_1"].ToString());
                }
                if ((row["COL2_2"] != null) && (row["COL2_2"].ToString() != ""))
                {
                    model.COL2_2 = decimal.Parse(row["COL2_2"].ToString());
                }
                if ((row["COL2_3"] != null) && (row["COL2_3"].ToString() != ""))
                {
                    model.COL2_3 = decimal.Parse(row["COL2_3"].ToString());
                }
                if ((row["COL2_4"] != null) && (row["COL2_4"].ToString() != ""))
                {
                    model.COL2_4 = decimal.Parse(row["COL2_4"].ToString());
                }
                if ((row["COL2_5"] != null) && (row["COL2_5"].ToString() != ""))
                {
                    model.COL2_5 = decimal.Parse(row["COL2_5"].ToString());
                }
                if ((row["COL2_6"] != null) && (row["COL2_6"].ToString() != ""))
                {
                    model.COL2_6 = decimal.Parse(row["COL2_6"].ToString());
                }
                if ((row["COL2_7"] != null) && (row["COL2_7"].ToString() != ""))
                {
                    model.COL2_7 = decimal.Parse(row["COL2_7"].ToString());
                }
                if ((row["COL2_8"] != null) && (row["COL2_8"].ToString() != ""))
                {
                    model.COL2_8 = decimal.Parse(row["COL2_8"].ToString());
                }
                if ((row["COL3_1"] != null) && (row["COL3_1"].ToString() != ""))
                {
                    model.COL3_1 = decimal.Parse(row["COL3_1"].ToString());
                }
                if ((row["COL3_2"] != null) && (row["COL3_2"].ToString() != ""))
                {
                    model.COL3_2 = decimal.Parse(row["COL3_2"].ToString());
                }
                if ((row["COL4_1"] != null) && (row["COL4_1"].ToString() != ""))
                {
                    model.COL4_1 = decimal.Parse(row["COL4_1"].ToString());
                }
                if ((row["COL4_2"] != null) && (row["COL4_2"].ToString() != ""))
                {
                    model.COL4_2 = decimal.Parse(row["COL4_2"].ToString());
                }
                if ((row["COL4_3"] != null) && (row["COL4_3"].ToString() != ""))
                {
                    model.COL4_3 = decimal.Parse(row["COL4_3"].ToString());
                }
                if ((row["COL5_1"] != null) && (row["COL5_1"].ToString() != ""))
                {
                    model.COL5_1 = decimal.Parse(row["COL5_1"].ToString());
                }
                if ((row["COL5_2"] != null) && (row["COL5_2"].ToString() != ""))
                {
                    model.COL5_2 = decimal.Parse(row["COL5_2"].ToString());
                }
                if ((row["COL5_3"] != null) && (row["COL5_3"].ToString() != ""))
                {
                    model.COL5_3 = decimal.Parse(row["COL5_3"].ToString());
                }
                if ((row["COL5_4"] != null) && (row["COL5_4"].ToString() != ""))
                {
                    model.COL5_4 = decimal.Parse(row["COL5_4"].ToString());
                }
                // The COL6 group is the longest, with twenty-one amounts from COL6_1 to COL6_21;
                // its numbering is used verbatim as the property name.
                if ((row["COL6_1"] != null) && (row["COL6_1"].ToString() != ""))
                {
                    model.COL6_1 = decimal.Parse(row["COL6_1"].ToString());
                }
                if ((row["COL6_2"] != null) && (row["COL6_2"].ToString() != ""))
                {
                    model.COL6_2 = decimal.Parse(row["COL6_2"].ToString());
                }
                if ((row["COL6_3"] != null) && (row["COL6_3"].ToString() != ""))
                {
                    model.COL6_3 = decimal.Parse(row["COL6_3"].ToString());
                }
                if ((row["COL6_4"] != null) && (row["COL6_4"].ToString() != ""))
                {
                    model.COL6_4 = decimal.Parse(row["COL6_4"].ToString());
                }
                if ((row["COL6_5"] != null) && (row["COL6_5"].ToString() != ""))
                {
                    model.COL6_5 = decimal.Parse(row["COL6_5"].ToString());
                }
                if ((row["COL6_6"] != null) && (row["COL6_6"].ToString() != ""))
                {
                    model.COL6_6 = decimal.Parse(row["COL6_6"].ToString());
                }
                if ((row["COL6_7"] != null) && (row["COL6_7"].ToString() != ""))
                {
                    model.COL6_7 = decimal.Parse(row["COL6_7"].ToString());
                }
                if ((row["COL6_8"] != null) && (row["COL6_8"].ToString() != ""))
                {
                    model.COL6_8 = decimal.Parse(row["COL6_8"].ToString());
                }
                if ((row["COL6_9"] != null) && (row["COL6_9"].ToString() != ""))
                {
                    model.COL6_9 = decimal.Parse(row["COL6_9"].ToString());
                }
                if ((row["COL6_10"] != null) && (row["COL6_10"].ToString() != ""))
                {
                    model.COL6_10 = decimal.Parse(row["COL6_10"].ToString());
                }
                if ((row["COL6_11"] != null) && (row["COL6_11"].ToString() != ""))
                {
                    model.COL6_11 = decimal.Parse(row["COL6_11"].ToString());
                }
                if ((row["COL6_12"] != null) && (row["COL6_12"].ToString() != ""))
                {
                    model.COL6_12 = decimal.Parse(row["COL6_12"].ToString());
                }
                if ((row["COL6_13"] != null) && (row["COL6_13"].ToString() != ""))
                {
                    model.COL6_13 = decimal.Parse(row["COL6_13"].ToString());
                }
                if ((row["COL6_14"] != null) && (row["COL6_14"].ToString() != ""))
                {
                    model.COL6_14 = decimal.Parse(row["COL6_14"].ToString());
                }
                if ((row["COL6_15"] != null) && (row["COL6_15"].ToString() != ""))
                {
                    model.COL6_15 = decimal.Parse(row["COL6_15"].ToString());
                }
                if ((row["COL6_16"] != null) && (row["COL6_16"].ToString() != ""))
                {
                    model.COL6_16 = decimal.Parse(row["COL6_16"].ToString());
                }
                if ((row["COL6_17"] != null) && (row["COL6_17"].ToString() != ""))
                {
                    model.COL6_17 = decimal.Parse(row["COL6_17"].ToString());
                }
                if ((row["COL6_18"] != null) && (row["COL6_18"].ToString() != ""))
                {
                    model.COL6_18 = decimal.Parse(row["COL6_18"].ToString());
                }
                if ((row["COL6_19"] != null) && (row["COL6_19"].ToString() != ""))
                {
                    model.COL6_19 = decimal.Parse(row["COL6_19"].ToString());
                }
                if ((row["COL6_20"] != null) && (row["COL6_20"].ToString() != ""))
                {
                    model.COL6_20 = decimal.Parse(row["COL6_20"].ToString());
                }
                if ((row["COL6_21"] != null) && (row["COL6_21"].ToString() != ""))
                {
                    model.COL6_21 = decimal.Parse(row["COL6_21"].ToString());
                }
                // COL7, COL8 and COL9 each hold two amounts numbered from _0, unlike the earlier
                // groups, which start at _1.
                if ((row["COL7_0"] != null) && (row["COL7_0"].ToString() != ""))
                {
                    model.COL7_0 = decimal.Parse(row["COL7_0"].ToString());
                }
                if ((row["COL7_1"] != null) && (row["COL7_1"].ToString() != ""))
                {
                    model.COL7_1 = decimal.Parse(row["COL7_1"].ToString());
                }
                if ((row["COL8_0"] != null) && (row["COL8_0"].ToString() != ""))
                {
                    model.COL8_0 = decimal.Parse(row["COL8_0"].ToString());
                }
                if ((row["COL8_1"] != null) && (row["COL8_1"].ToString() != ""))
                {
                    model.COL8_1 = decimal.Parse(row["COL8_1"].ToString());
                }
                if ((row["COL9_0"] != null) && (row["COL9_0"].ToString() != ""))
                {
                    model.COL9_0 = decimal.Parse(row["COL9_0"].ToString());
                }
                if ((row["COL9_1"] != null) && (row["COL9_1"].ToString() != ""))
                {
                    model.COL9_1 = decimal.Parse(row["COL9_1"].ToString());
                }
                // F1 to F15 are decimals read exactly like the COL groups.
                if ((row["F1"] != null) && (row["F1"].ToString() != ""))
                {
                    model.F1 = decimal.Parse(row["F1"].ToString());
                }
                if ((row["F2"] != null) && (row["F2"].ToString() != ""))
                {
                    model.F2 = decimal.Parse(row["F2"].ToString());
                }
                if ((row["F3"] != null) && (row["F3"].ToString() != ""))
                {
                    model.F3 = decimal.Parse(row["F3"].ToString());
                }
                if ((row["F4"] != null) && (row["F4"].ToString() != ""))
                {
                    model.F4 = decimal.Parse(row["F4"].ToString());
                }
                if ((row["F5"] != null) && (row["F5"].ToString() != ""))
                {
                    model.F5 = decimal.Parse(row["F5"].ToString());
                }
                if ((row["F6"] != null) && (row["F6"].ToString() != ""))
                {
                    model.F6 = decimal.Parse(row["F6"].ToString());
                }
                if ((row["F7"] != null) && (row["F7"].ToString() != ""))
                {
                    model.F7 = decimal.Parse(row["F7"].ToString());
                }
                if ((row["F8"] != null) && (row["F8"].ToString() != ""))
                {
                    model.F8 = decimal.Parse(row["F8"].ToString());
                }
                if ((row["F9"] != null) && (row["F9"].ToString() != ""))
                {
                    model.F9 = decimal.Parse(row["F9"].ToString());
                }
                if ((row["F10"] != null) && (row["F10"].ToString() != ""))
                {
                    model.F10 = decimal.Parse(row["F10"].ToString());
                }
                if ((row["F11"] != null) && (row["F11"].ToString() != ""))
                {
                    model.F11 = decimal.Parse(row["F11"].ToString());
                }
                if ((row["F12"] != null) && (row["F12"].ToString() != ""))
                {
                    model.F12 = decimal.Parse(row["F12"].ToString());
                }
                if ((row["F13"] != null) && (row["F13"].ToString() != ""))
                {
                    model.F13 = decimal.Parse(row["F13"].ToString());
                }
                if ((row["F14"] != null) && (row["F14"].ToString() != ""))
                {
                    model.F14 = decimal.Parse(row["F14"].ToString());
                }
                if ((row["F15"] != null) && (row["F15"].ToString() != ""))
                {
                    model.F15 = decimal.Parse(row["F15"].ToString());
                }
                // V1 to V15 are texts read like BSND. A row whose cells are all NULL still yields
                // a model object rather than null.
                if ((row["V1"] != null) && (row["V1"].ToString() != ""))
                {
                    model.V1 = row["V1"].ToString();
                }
                if ((row["V2"] != null) && (row["V2"].ToString() != ""))
                {
                    model.V2 = row["V2"].ToString();
                }
                if ((row["V3"] != null) && (row["V3"].ToString() != ""))
                {
                    model.V3 = row["V3"].ToString();
                }
                if ((row["V4"] != null) && (row["V4"].ToString() != ""))
                {
                    model.V4 = row["V4"].ToString();
                }
                if ((row["V5"] != null) && (row["V5"].ToString() != ""))
                {
                    model.V5 = row["V5"].ToString();
                }
                if ((row["V6"] != null) && (row["V6"].ToString() != ""))
                {
                    model.V6 = row["V6"].ToString();
                }
                if ((row["V7"] != null) && (row["V7"].ToString() != ""))
                {
                    model.V7 = row["V7"].ToString();
                }
                if ((row["V8"] != null) && (row["V8"].ToString() != ""))
                {
                    model.V8 = row["V8"].ToString();
                }
                if ((row["V9"] != null) && (row["V9"].ToString() != ""))
                {
                    model.V9 = row["V9"].ToString();
                }
                if ((row["V10"] != null) && (row["V10"].ToString() != ""))
                {
                    model.V10 = row["V10"].ToString();
                }
                if ((row["V11"] != null) && (row["V11"].ToString() != ""))
                {
                    model.V11 = row["V11"].ToString();
                }
                if ((row["V12"] != null) && (row["V12"].ToString() != ""))
                {
                    model.V12 = row["V12"].ToString();
                }
                if ((row["V13"] != null) && (row["V13"].ToString() != ""))
                {
                    model.V13 = row["V13"].ToString();
                }
                if ((row["V14"] != null) && (row["V14"].ToString() != ""))
                {
                    model.V14 = row["V14"].ToString();
                }
                if ((row["V15"] != null) && (row["V15"].ToString() != ""))
                {
                    model.V15 = row["V15"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the raw DataSet rather than models; a caller wanting models passes each row to
        /// DataRowToModel, as GetModel does with Tables[0]. strWhere goes in verbatim after where,
        /// so it must be a SQL condition over these column names, such as BXH=5. A blank or
        /// whitespace value selects the whole table, and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // The select list has the same 95 names in the same order as the insert in GetAddSql.
            // DataRowToModel reads by name, so the order here matters only to callers that read
            // columns by position.
            builder.Append("select BXH,LC,BSND,XH,XMMC,XMBH,YFXS,YFXS_DM,ZBHFYHZC,ZBHFYHZC_DM,XMSSZT,XMSSZT_DM,WTYSTSFCZGL,WTYSTSFCZGL_DM,SFWTJW,SFWTJW_DM,YFCG,YFCGZSH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_2,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_20,COL6_21,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15 ");
            builder.Append(" FROM TS_CW_GDXX_FZZHZB_FB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // No parameters are passed, unlike GetModel, because the whole condition arrives as
            // text.
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert for a model and returns the SQL text as the key and the SqlParameter
        /// array, boxed as object, as the value; DeleteAddTran collects pairs of this shape. The
        /// method only prepares the command and touches no database.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_GDXX_FZZHZB_FB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_GDXX_FZZHZB_FB(");
            builder.Append("BXH,LC,BSND,XH,XMMC,XMBH,YFXS,YFXS_DM,ZBHFYHZC,ZBHFYHZC_DM,XMSSZT,XMSSZT_DM,WTYSTSFCZGL,WTYSTSFCZGL_DM,SFWTJW,SFWTJW_DM,YFCG,YFCGZSH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_2,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_20,COL6_21,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15)");
            builder.Append(" values (");
            // The values placeholders follow the column list above name for name. SqlClient binds
            // parameters by name, so the array order only has to agree with the index assignments
            // below.
            builder.Append("@BXH,@LC,@BSND,@XH,@XMMC,@XMBH,@YFXS,@YFXS_DM,@ZBHFYHZC,@ZBHFYHZC_DM,@XMSSZT,@XMSSZT_DM,@WTYSTSFCZGL,@WTYSTSFCZGL_DM,@SFWTJW,@SFWTJW_DM,@YFCG,@YFCGZSH,@COL1_1,@COL1_2,@COL1_3,@COL2_1,@COL2_2,@COL2_3,@COL2_4,@COL2_5,@COL2_6,@COL2_7,@COL2_8,@COL3_1,@COL3_2,@COL4_1,@COL4_2,@COL4_3,@COL5_1,@COL5_2,@COL5_3,@COL5_4,@COL6_1,@COL6_2,@COL6_3,@COL6_4,@COL6_5,@COL6_6,@COL6_7,@COL6_8,@COL6_9,@COL6_10,@COL6_11,@COL6_12,@COL6_13,@COL6_14,@COL6_15,@COL6_16,@COL6_17,@COL6_18,@COL6_19,@COL6_20,@COL6_21,@COL7_0,@COL7_1,@COL8_0,@COL8_1,@COL9_0,@COL9_1,@F1,@F2,@F3,@F4,@F5,@F6,@F7,@F8,@F9,@F10,@F11,@F12,@F13,@F14,@F15,@V1,@V2,@V3,@V4,@V5,@V6,@V7,@V8,@V9,@V10,@V11,@V12,@V13,@V14,@V15)");
            // The array holds 95 parameters. Indices 0 and 1 are Int for BXH and LC, 2 to 17 are
            // VarChar of size 500 for the text fields, 18 to 79 are Decimal for COL and F, and 80
            // to 94 are VarChar of size 500 for V.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BSND", SqlDbType.VarChar, 500), new SqlParameter("@XH", SqlDbType.VarChar, 500), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@XMBH", SqlDbType.VarChar, 500), new SqlParameter("@YFXS", SqlDbType.VarChar, 500), new SqlParameter("@YFXS_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZBHFYHZC", SqlDbType.VarChar, 500), new SqlParameter("@ZBHFYHZC_DM", SqlDbType.VarChar, 500), new SqlParameter("@XMSSZT", SqlDbType.VarChar, 500), new SqlParameter("@XMSSZT_DM", SqlDbType.VarChar, 500), new SqlParameter("@WTYSTSFCZGL", SqlDbType.VarChar, 500), new SqlParameter("@WTYSTSFCZGL_DM", SqlDbType.VarChar, 500), new SqlParameter("@SFWTJW", SqlDbType.VarChar, 500), new SqlParameter("@SFWTJW_DM", SqlDbType.VarChar, 500), new SqlParameter("@YFCG", SqlDbType.VarChar, 500), new SqlParameter("@YFCGZSH", SqlDbType.VarChar, 500), new SqlParameter("@COL1_1", SqlDbType.Decimal, 9), new SqlParameter("@COL1_2", SqlDbType.Decimal, 9), new SqlParameter("@COL1_3", SqlDbType.Decimal, 9), new SqlParameter("@COL2_1", SqlDbType.Decimal, 9), new SqlParameter("@COL2_2", SqlDbType.Decimal, 9), new SqlParameter("@COL2_3", SqlDbType.Decimal, 9), new SqlParameter("@COL2_4", SqlDbType.Decimal, 9), new SqlParameter("@COL2_5", SqlDbType.Decimal, 9), new SqlParameter("@COL2_6", SqlDbType.Decimal, 9), new SqlParameter("@COL2_7", SqlDbType.Decimal, 9), new SqlParameter("@COL2_8", SqlDbType.Decimal, 9), new SqlParameter("@COL3_1", SqlDbType.Decimal, 9), new SqlParameter("@COL3_2", SqlDbType.Decimal, 9), new SqlParameter("@COL4_1", SqlDbType.Decimal, 9), new SqlParameter("@COL4_2", SqlDbType.Decimal, 9), new SqlParameter("@COL4_3", SqlDbType.Decimal, 9), new SqlParameter("@COL5_1", SqlDbType.Decimal, 9), new SqlParameter("@COL5_2", SqlDbType.Decimal, 9), new SqlParameter("@COL5_3", SqlDbType.Decimal, 9), new SqlParameter("@COL5_4", SqlDbType.Decimal, 9), new SqlParameter("@COL6_1", SqlDbType.Decimal, 9), new SqlParameter("@COL6_2", SqlDbType.Decimal, 9), new SqlParameter("@COL6_3", SqlDbType.Decimal, 9), new SqlParameter("@COL6_4", SqlDbType.Decimal, 9), new SqlParameter("@COL6_5", SqlDbType.Decimal, 9), new SqlParameter("@COL6_6", SqlDbType.Decimal, 9), new SqlParameter("@COL6_7", SqlDbType.Decimal, 9), new SqlParameter("@COL6_8", SqlDbType.Decimal, 9), new SqlParameter("@COL6_9", SqlDbType.Decimal, 9), new SqlParameter("@COL6_10", SqlDbType.Decimal, 9), new SqlParameter("@COL6_11", SqlDbType.Decimal, 9), new SqlParameter("@COL6_12", SqlDbType.Decimal, 9), new SqlParameter("@COL6_13", SqlDbType.Decimal, 9), new SqlParameter("@COL6_14", SqlDbType.Decimal, 9), new SqlParameter("@COL6_15", SqlDbType.Decimal, 9), new SqlParameter("@COL6_16", SqlDbType.Decimal, 9), new SqlParameter("@COL6_17", SqlDbType.Decimal, 9), new SqlParameter("@COL6_18", SqlDbType.Decimal, 9), new SqlParameter("@COL6_19", SqlDbType.Decimal, 9), new SqlParameter("@COL6_20", SqlDbType.Decimal, 9), new SqlParameter("@COL6_21", SqlDbType.Decimal, 9), new SqlParameter("@COL7_0", SqlDbType.Decimal, 9), new SqlParameter("@COL7_1", SqlDbType.Decimal, 9), new SqlParameter("@COL8_0", SqlDbType.Decimal, 9), new SqlParameter("@COL8_1", SqlDbType.Decimal, 9), new SqlParameter("@COL9_0", SqlDbType.Decimal, 9), new SqlParameter("@COL9_1", SqlDbType.Decimal, 9), new SqlParameter("@F1", SqlDbType.Decimal, 9), new SqlParameter("@F2", SqlDbType.Decimal, 9), new SqlParameter("@F3", SqlDbType.Decimal, 9), new SqlParameter("@F4", SqlDbType.Decimal, 9), new SqlParameter("@F5", SqlDbType.Decimal, 9), new SqlParameter("@F6", SqlDbType.Decimal, 9), new SqlParameter("@F7", SqlDbType.Decimal, 9), new SqlParameter("@F8", SqlDbType.Decimal, 9), new SqlParameter("@F9", SqlDbType.Decimal, 9), new SqlParameter("@F10", SqlDbType.Decimal, 9), new SqlParameter("@F11", SqlDbType.Decimal, 9), new SqlParameter("@F12", SqlDbType.Decimal, 9), new SqlParameter("@F13", SqlDbType.Decimal, 9), new SqlParameter("@F14", SqlDbType.Decimal, 9), new SqlParameter("@F15", SqlDbType.Decimal, 9), new SqlParameter("@V1", SqlDbType.VarChar, 500), new SqlParameter("@V2", SqlDbType.VarChar, 500), new SqlParameter("@V3", SqlDbType.VarChar, 500), new SqlParameter("@V4", SqlDbType.VarChar, 500), new SqlParameter("@V5", SqlDbType.VarChar, 500), new SqlParameter("@V6", SqlDbType.VarChar, 500), new SqlParameter("@V7", SqlDbType.VarChar, 500), new SqlParameter("@V8", SqlDbType.VarChar, 500), new SqlParameter("@V9", SqlDbType.VarChar, 500), new SqlParameter("@V10", SqlDbType.VarChar, 500), new SqlParameter("@V11", SqlDbType.VarChar, 500), new SqlParameter("@V12", SqlDbType.VarChar, 500), new SqlParameter("@V13", SqlDbType.VarChar, 500), new SqlParameter("@V14", SqlDbType.VarChar, 500), new SqlParameter("@V15", SqlDbType.VarChar, 500) };
            // Values are assigned by index, so each line must match the name at that position in
            // the array above. A mismatch sends a value under the wrong parameter name, and
            // nothing here reports it.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BSND;
            parameters[3].Value = model.XH;
            parameters[4].Value = model.XMMC;
            parameters[5].Value = model.XMBH;
            parameters[6].Value = model.YFXS;
            parameters[7].Value = model.YFXS_DM;
            parameters[8].Value = model.ZBHFYHZC;
            parameters[9].Value = model.ZBHFYHZC_DM;
            parameters[10].Value = model.XMSSZT;
            parameters[11].Value = model.XMSSZT_DM;
            parameters[12].Value = model.WTYSTSFCZGL;
            parameters[13].Value = model.WTYSTSFCZGL_DM;
            parameters[14].Value = model.SFWTJW;
            parameters[15].Value = model.SFWTJW_DM;
            parameters[16].Value = model.YFCG;
            parameters[17].Value = model.YFCGZSH;
            // COL1_1 lands at index 18 because it follows two keys and sixteen text fields (2 + 16
            // = 18). Adding any column earlier shifts every later index.
            parameters[18].Value = model.COL1_1;
            parameters[19].Value = model.COL1_2;
            parameters[20].Value = model.COL1_3;
            parameters[21].Value = model.COL2_1;
            parameters[22].Value = model.COL2_2;
            parameters[23].Value = model.COL2_3;
            parameters[24].Value = model.COL2_4;
            parameters[25].Value = model.COL2_5;
            parameters[26].Value = model.COL2_6;
            parameters[27].Value = model.COL2_7;
            parameters[28].Value = model.COL2_8;
            parameters[29].Value = model.COL3_1;
            parameters[30].Value = model.COL3_2;
            parameters[31].Value = model.COL4_1;
            parameters[32].Value = model.COL4_2;
            parameters[33].Value = model.COL4_3;
            parameters[34].Value = model.COL5_1;
            parameters[35].Value = model.COL5_2;
            parameters[36].Value = model.COL5_3;
            parameters[37].Value = model.COL5_4;
            parameters[38].Value = model.COL6_1;
            parameters[39].Value = model.COL6_2;
            parameters[40].Value = model.COL6_3;
            parameters[41].Value = model.COL6_4;
            parameters[42].Value = model.COL6_5;
            parameters[43].Value = model.COL6_6;
            parameters[44].Value = model.COL6_7;
            parameters[45].Value = model.COL6_8;
            parameters[46].Value = model.COL6_9;
            parameters[47].Value = model.COL6_10;
            parameters[48].Value = model.COL6_11;
            parameters[49].Value = model.COL6_12;
            parameters[50].Value = model.COL6_13;
            parameters[51].Value = model.COL6_14;
            parameters[52].Value = model.COL6_15;
            parameters[53].Value = model.COL6_16;
            parameters[54].Value = model.COL6_17;
            parameters[55].Value = model.COL6_18;
            parameters[56].Value = model.COL6_19;
            parameters[57].Value = model.COL6_20;
            parameters[58].Value = model.COL6_21;
            parameters[59].Value = model.COL7_0;
            parameters[60].Value = model.COL7_1;
            parameters[61].Value = model.COL8_0;
            parameters[62].Value = model.COL8_1;
            parameters[63].Value = model.COL9_0;
            parameters[64].Value = model.COL9_1;
            // F1 sits at 65, which is 18 plus the 47 COL amounts (3+8+2+3+4+21+2+2+2).
            parameters[65].Value = model.F1;
            parameters[66].Value = model.F2;
            parameters[67].Value = model.F3;
            parameters[68].Value = model.F4;
            parameters[69].Value = model.F5;
            parameters[70].Value = model.F6;
            parameters[71].Value = model.F7;
            parameters[72].Value = model.F8;
            parameters[73].Value = model.F9;
            parameters[74].Value = model.F10;
            parameters[75].Value = model.F11;
            parameters[76].Value = model.F12;
            parameters[77].Value = model.F13;
            parameters[78].Value = model.F14;
            parameters[79].Value = model.F15;
            // V1 starts at 80, right after the fifteen F values (65 + 15), and V15 at 94 is the
            // last of the 95 entries.
            parameters[80].Value = model.V1;
            parameters[81].Value = model.V2;
            parameters[82].Value = model.V3;
            parameters[83].Value = model.V4;
            parameters[84].Value = model.V5;
            parameters[85].Value = model.V6;
            parameters[86].Value = model.V7;
            parameters[87].Value = model.V8;
            parameters[88].Value = model.V9;
            parameters[89].Value = model.V10;
            parameters[90].Value = model.V11;
            parameters[91].Value = model.V12;
            parameters[92].Value = model.V13;
            parameters[93].Value = model.V14;
            parameters[94].Value = model.V15;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Looks up one row by the pair BXH and LC, both bound as Int parameters. The select text
        /// repeats the GetList column list, so DataRowToModel finds every column it indexes.
        /// </summary>
        public Model.TS_CW_GDXX_FZZHZB_FB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BSND,XH,XMMC,XMBH,YFXS,YFXS_DM,ZBHFYHZC,ZBHFYHZC_DM,XMSSZT,XMSSZT_DM,WTYSTSFCZGL,WTYSTSFCZGL_DM,SFWTJW,SFWTJW_DM,YFCG,YFCGZSH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_2,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_20,COL6_21,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15 from TS_CW_GDXX_FZZHZB_FB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // If several rows share the pair, only the first returned is converted. With no match
            // the result is null, unlike DataRowToModel, which never returns null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the whole set of rows for inBXH. The delete matches on BXH alone, so every LC
        /// row under it goes, and then each model in lst is inserted. Example: inBXH 12 with five
        /// models gives six commands, the delete first. An empty list leaves only the delete, which
        /// clears that BXH. A null list throws at the foreach before ExecuteSqlTran is called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_GDXX_FZZHZB_FB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_GDXX_FZZHZB_FB ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert takes BXH from its own model, not from inBXH. A model whose BXH differs
            // is stored under that other key and is not covered by this delete.
            foreach (Model.TS_CW_GDXX_FZZHZB_FB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete is queued ahead of the inserts, so rows with the same BXH and LC are
            // removed before they are written again; ExecuteSqlTran receives the commands in that
            // order.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
