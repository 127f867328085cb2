/*
 * Reads, converts and rewrites rows of the table TS_CW_KJZD_CPJG_FZZHZB_ZB through the DbHelperSQL
 * helper, and keeps no state between calls. GetList returns a DataSet whose columns match the
 * names DataRowToModel looks up, so its rows can be turned one at a time into
 * Model.TS_CW_KJZD_CPJG_FZZHZB_ZB objects. Writing goes the other way. DeleteAddTran deletes every
 * row with a given BXH and queues one insert per model, built by GetAddSql, then sends the whole
 * ordered command list to DbHelperSQL.ExecuteSqlTran in a single call. The column list is written
 * out four times: in the select, the insert text, the parameter array and the index assignments,
 * so all four must change together.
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
    /// 数据访问类:TS_CW_KJZD_CPJG_FZZHZB_ZB
    /// </summary>
    public class TS_CW_KJZD_CPJG_FZZHZB_ZB
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns
        /// that helper's result as is. This method adds no query or check of its own.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_KJZD_CPJG_FZZHZB_ZB");
        }
        /// <summary>
        /// Builds a model from one row and sets a property only when its column holds a value. A
        /// database NULL arrives as DBNull.Value, whose ToString() is the empty string, so NULL and
        /// empty text both leave the property at the model type's default. Indexing a column the
        /// row lacks throws ArgumentException, so the row must carry every column named here, as
        /// rows from GetList do. Numeric text that does not parse throws FormatException, and no
        /// partial model is returned.
        /// </summary>
        public Model.TS_CW_KJZD_CPJG_FZZHZB_ZB DataRowToModel(DataRow row)
        {
            Model.TS_CW_KJZD_CPJG_FZZHZB_ZB model = new Model.TS_CW_KJZD_CPJG_FZZHZB_ZB();
            // A null row is not an error: the new model is returned with every property at its
            // default.
            if (row != null)
            {
                // String columns are copied as text. An empty string in the database cannot be
                // told apart from NULL here, and the property is left unset.
                if ((row["BSND"] != null) && (row["BSND"].ToString() != ""))
                {
                    model.BSND = row["BSND"].ToString();
                }
                // BXH and LC go through int.Parse on their string form; for example, BXH = 42
                // gives the text "42", which parses back to 42.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // Decimal columns round-trip through text in the current culture. A stored 12.50
                // becomes "12.50" (or "12,50" under a comma-decimal culture), and decimal.Parse in
                // that same culture returns 12.50 with its scale kept.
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
                if ((row["COL6_1"] != null) && (row["COL6_1"].ToString() != ""))
                {
                    model.COL6_1 = decimal.Parse(row["COL6_1"].ToString());
                }
                // Columns are visited in sorted text order, so COL6_10 through COL6_19 come before
                // COL6_2. The order has no effect on the result, because each column is read by
                // name.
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
                if ((row["COL6_2"] != null) && (row["COL6_2"].ToString() != ""))
                {
                    model.COL6_2 = decimal.Parse(row["COL6_2"].ToString());
                }
                if ((row["COL6_20"] != null) && (row["COL6_20"].ToString() != ""))
                {
                    model.COL6_20 = decimal.Parse(row["COL6_20"].ToString());
                }
                if ((row["COL6_21"] != null) && (row["COL6_21"].ToString() != ""))
                {
                    model.COL6_21 = decimal.Parse(row["COL6_21"].ToString());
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
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["XH"] != null) && (row["XH"].ToString() != ""))
                {
                    model.XH = row["XH"].ToString();
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.XMMC = row["XMMC"].ToString();
                }
            }
            // The same kind of all-default model comes back for a null row and for a row whose
            // columns are all NULL, so callers cannot tell the two apart from the result.
            return model;
        }

        /// <summary>
        /// Returns rows with every column DataRowToModel reads. strWhere is condition text without
        /// the where keyword, and an empty or whitespace-only string selects every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BSND,BXH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_2,COL6_20,COL6_21,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,LC,XH,XMMC ");
            builder.Append(" FROM TS_CW_KJZD_CPJG_FZZHZB_ZB ");
            // strWhere is trimmed only for this test. It must not be null, since Trim on null
            // throws NullReferenceException before any query is sent.
            if (strWhere.Trim() != "")
            {
                // The condition is appended as written, untrimmed, after a leading space. For
                // example, strWhere "BXH=5" produces "... FROM TS_CW_KJZD_CPJG_FZZHZB_ZB  where
                // BXH=5". Anything the caller adds after the condition, such as an order by, goes
                // along in the same string.
                builder.Append(" where " + strWhere);
            }
            // The text goes to DbHelperSQL.Query with no parameters, so any literal values must
            // already be written into strWhere.
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert statement text (Key) with its SqlParameter array, typed as object
        /// (Value), which is the shape DeleteAddTran collects for ExecuteSqlTran. It only builds
        /// the command and touches no database.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_KJZD_CPJG_FZZHZB_ZB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_KJZD_CPJG_FZZHZB_ZB(");
            // The column list and the VALUES list below must name the same columns in the same
            // positions, since SQL matches them by position. The parameters themselves are matched
            // to their placeholders by name.
            builder.Append("BSND,BXH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_2,COL6_20,COL6_21,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,LC,XH,XMMC)");
            builder.Append(" values (");
            builder.Append("@BSND,@BXH,@COL1_1,@COL1_2,@COL1_3,@COL2_1,@COL2_2,@COL2_3,@COL2_4,@COL2_5,@COL2_6,@COL2_7,@COL2_8,@COL3_1,@COL3_2,@COL4_1,@COL4_2,@COL4_3,@COL5_1,@COL5_2,@COL5_3,@COL5_4,@COL6_1,@COL6_10,@COL6_11,@COL6_12,@COL6_13,@COL6_14,@COL6_15,@COL6_16,@COL6_17,@COL6_18,@COL6_19,@COL6_2,@COL6_20,@COL6_21,@COL6_3,@COL6_4,@COL6_5,@COL6_6,@COL6_7,@COL6_8,@COL6_9,@COL7_0,@COL7_1,@COL8_0,@COL8_1,@COL9_0,@COL9_1,@LC,@XH,@XMMC)");
            // Array positions follow the same sorted order as the column list. The index
            // assignments below depend on that order, so inserting a new parameter here shifts
            // every later index by one.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BSND", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@COL1_1", SqlDbType.Decimal, 9), new SqlParameter("@COL1_2", SqlDbType.Decimal, 9), new SqlParameter("@COL1_3", SqlDbType.Decimal, 9), new SqlParameter("@COL2_1", SqlDbType.Decimal, 9), new SqlParameter("@COL2_2", SqlDbType.Decimal, 9), new SqlParameter("@COL2_3", SqlDbType.Decimal, 9), new SqlParameter("@COL2_4", SqlDbType.Decimal, 9), new SqlParameter("@COL2_5", SqlDbType.Decimal, 9), new SqlParameter("@COL2_6", SqlDbType.Decimal, 9), new SqlParameter("@COL2_7", SqlDbType.Decimal, 9), new SqlParameter("@COL2_8", SqlDbType.Decimal, 9), new SqlParameter("@COL3_1", SqlDbType.Decimal, 9), new SqlParameter("@COL3_2", SqlDbType.Decimal, 9), new SqlParameter("@COL4_1", SqlDbType.Decimal, 9), new SqlParameter("@COL4_2", SqlDbType.Decimal, 9), new SqlParameter("@COL4_3", SqlDbType.Decimal, 9), new SqlParameter("@COL5_1", SqlDbType.Decimal, 9), new SqlParameter("@COL5_2", SqlDbType.Decimal, 9), new SqlParameter("@COL5_3", SqlDbType.Decimal, 9), new SqlParameter("@COL5_4", SqlDbType.Decimal, 9), new SqlParameter("@COL6_1", SqlDbType.Decimal, 9), new SqlParameter("@COL6_10", SqlDbType.Decimal, 9), new SqlParameter("@COL6_11", SqlDbType.Decimal, 9), new SqlParameter("@COL6_12", SqlDbType.Decimal, 9), new SqlParameter("@COL6_13", SqlDbType.Decimal, 9), new SqlParameter("@COL6_14", SqlDbType.Decimal, 9), new SqlParameter("@COL6_15", SqlDbType.Decimal, 9), new SqlParameter("@COL6_16", SqlDbType.Decimal, 9), new SqlParameter("@COL6_17", SqlDbType.Decimal, 9), new SqlParameter("@COL6_18", SqlDbType.Decimal, 9), new SqlParameter("@COL6_19", SqlDbType.Decimal, 9), new SqlParameter("@COL6_2", SqlDbType.Decimal, 9), new SqlParameter("@COL6_20", SqlDbType.Decimal, 9), new SqlParameter("@COL6_21", SqlDbType.Decimal, 9), new SqlParameter("@COL6_3", SqlDbType.Decimal, 9), new SqlParameter("@COL6_4", SqlDbType.Decimal, 9), new SqlParameter("@COL6_5", SqlDbType.Decimal, 9), new SqlParameter("@COL6_6", SqlDbType.Decimal, 9), new SqlParameter("@COL6_7", SqlDbType.Decimal, 9), new SqlParameter("@COL6_8", SqlDbType.Decimal, 9), new SqlParameter("@COL6_9", SqlDbType.Decimal, 9), new SqlParameter("@COL7_0", SqlDbType.Decimal, 9), new SqlParameter("@COL7_1", SqlDbType.Decimal, 9), new SqlParameter("@COL8_0", SqlDbType.Decimal, 9), new SqlParameter("@COL8_1", SqlDbType.Decimal, 9), new SqlParameter("@COL9_0", SqlDbType.Decimal, 9), new SqlParameter("@COL9_1", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XH", SqlDbType.VarChar, 500), new SqlParameter("@XMMC", SqlDbType.VarChar, 500) };
            // Values are assigned by index, not by name: position 0 is @BSND, 1 is @BXH, and so on
            // up to 51 for @XMMC, 52 parameters in all.
            parameters[0].Value = model.BSND;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.COL1_1;
            parameters[3].Value = model.COL1_2;
            parameters[4].Value = model.COL1_3;
            parameters[5].Value = model.COL2_1;
            parameters[6].Value = model.COL2_2;
            parameters[7].Value = model.COL2_3;
            parameters[8].Value = model.COL2_4;
            parameters[9].Value = model.COL2_5;
            parameters[10].Value = model.COL2_6;
            parameters[11].Value = model.COL2_7;
            parameters[12].Value = model.COL2_8;
            parameters[13].Value = model.COL3_1;
            parameters[14].Value = model.COL3_2;
            parameters[15].Value = model.COL4_1;
            parameters[16].Value = model.COL4_2;
            parameters[17].Value = model.COL4_3;
            parameters[18].Value = model.COL5_1;
            parameters[19].Value = model.COL5_2;
            parameters[20].Value = model.COL5_3;
            parameters[21].Value = model.COL5_4;
            parameters[22].Value = model.COL6_1;
            // Because of the sorted order, index 23 holds @COL6_10, not @COL6_2; @COL6_2 sits at
            // 33, after @COL6_19.
            parameters[23].Value = model.COL6_10;
            parameters[24].Value = model.COL6_11;
            parameters[25].Value = model.COL6_12;
            parameters[26].Value = model.COL6_13;
            parameters[27].Value = model.COL6_14;
            parameters[28].Value = model.COL6_15;
            parameters[29].Value = model.COL6_16;
            parameters[30].Value = model.COL6_17;
            parameters[31].Value = model.COL6_18;
            parameters[32].Value = model.COL6_19;
            parameters[33].Value = model.COL6_2;
            parameters[34].Value = model.COL6_20;
            parameters[35].Value = model.COL6_21;
            parameters[36].Value = model.COL6_3;
            parameters[37].Value = model.COL6_4;
            parameters[38].Value = model.COL6_5;
            parameters[39].Value = model.COL6_6;
            parameters[40].Value = model.COL6_7;
            parameters[41].Value = model.COL6_8;
            parameters[42].Value = model.COL6_9;
            parameters[43].Value = model.COL7_0;
            parameters[44].Value = model.COL7_1;
            parameters[45].Value = model.COL8_0;
            parameters[46].Value = model.COL8_1;
            parameters[47].Value = model.COL9_0;
            parameters[48].Value = model.COL9_1;
            // The model's properties are copied into the parameters exactly as they are. This
            // method checks no field and substitutes nothing for a property that DataRowToModel
            // left unset.
            parameters[49].Value = model.LC;
            parameters[50].Value = model.XH;
            parameters[51].Value = model.XMMC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Replaces the rows for inBXH with the models in lst. The command list starts with one
        /// delete for inBXH, followed by one insert per model in list order, and all of them go to
        /// DbHelperSQL.ExecuteSqlTran together; for inBXH 7 and three models that is four commands,
        /// with the delete first. Each insert uses the model's own BXH, which is not compared with
        /// inBXH. A model carrying another BXH is written under that value and is not covered by
        /// this delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_KJZD_CPJG_FZZHZB_ZB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_KJZD_CPJG_FZZHZB_ZB ");
                builder.Append(" where BXH=@BXH ");
                // The delete is parameterized by BXH alone, so every row with that BXH is removed,
                // whatever its other columns hold.
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // The delete must come before the inserts; placed after them, it would also remove the
            // rows just added for inBXH. An empty list leaves only the delete, which clears that
            // BXH. A null list throws NullReferenceException here, before ExecuteSqlTran is
            // called, so nothing runs.
            foreach (Model.TS_CW_KJZD_CPJG_FZZHZB_ZB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The list order is the execution order handed to the helper. Whether a failing insert
            // also undoes the delete is decided inside ExecuteSqlTran.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
