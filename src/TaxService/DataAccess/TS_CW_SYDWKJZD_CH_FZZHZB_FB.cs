/*
 * Reads and writes rows of table TS_CW_SYDWKJZD_CH_FZZHZB_FB, keyed by the ints BXH and LC and
 * holding 16 text fields, 47 numeric COL fields, 15 numeric F fields and 15 text V fields. Exists,
 * GetModel, Update and Delete(int, int) address one (BXH, LC) pair through SQL parameters, while
 * Delete(int) and DeleteAddTran act on every row of one BXH. The GetList overloads, GetRecordCount
 * and GetListByPage splice caller-supplied SQL text into their queries. GetModel converts rows
 * with DataRowToModel, and DeleteAddTran combines GetDeleteSql and GetAddSql into one command list
 * for DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Holds no fields: each method builds its own StringBuilder and parameter array and reaches
    /// the database only through static DbHelperSQL calls. An instance therefore carries nothing
    /// from one call to the next, and methods may be called in any order. Rows are addressed either
    /// by the (BXH, LC) pair or by BXH alone, depending on the method.
    /// </summary>
    public class TS_CW_SYDWKJZD_CH_FZZHZB_FB
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID gives for column BXH of this table; this method
        /// writes nothing itself.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SYDWKJZD_CH_FZZHZB_FB");
        }

        /// <summary>
        /// Checks for one (BXH, LC) pair, with both keys bound as Int parameters, so the caller
        /// passes plain ints and needs no quoting. The bool is the result of DbHelperSQL.Exists,
        /// returned unchanged.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            // count(1) yields a single number that is zero when no row has the pair. Turning that
            // number into true or false is left to DbHelperSQL.Exists.
            builder.Append("select count(1) from TS_CW_SYDWKJZD_CH_FZZHZB_FB");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            cmdParms[0].Value = BXH;
            cmdParms[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), cmdParms);
        }

        /// <summary>
        /// Inserts one row with all 95 columns taken from the model and returns true when
        /// DbHelperSQL.ExecuteSql reports at least one affected row. It does not consult Exists
        /// first, so callers that must avoid a second row for the same (BXH, LC) pair have to check
        /// beforehand.
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SYDWKJZD_CH_FZZHZB_FB(");
            // This column list and the @-value list appended after it must keep the same 95
            // entries in the same order. Adding or removing a column means editing both strings,
            // the parameter array and the index assignments together, and doing the same in
            // GetAddSql.
            builder.Append("BXH,LC,BSND,XH,XMMC,XMBH,YFXS,YFXS_DM,ZBHFYHZC,ZBHFYHZC_DM,XMSSZT,XMSSZT_DM,WTYSTSFCZGL,WTYSTSFCZGL_DM,SFWTJW,SFWTJW_DM,YFCG,YFCGZSH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_2,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_20,COL6_21,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BSND,@XH,@XMMC,@XMBH,@YFXS,@YFXS_DM,@ZBHFYHZC,@ZBHFYHZC_DM,@XMSSZT,@XMSSZT_DM,@WTYSTSFCZGL,@WTYSTSFCZGL_DM,@SFWTJW,@SFWTJW_DM,@YFCG,@YFCGZSH,@COL1_1,@COL1_2,@COL1_3,@COL2_1,@COL2_2,@COL2_3,@COL2_4,@COL2_5,@COL2_6,@COL2_7,@COL2_8,@COL3_1,@COL3_2,@COL4_1,@COL4_2,@COL4_3,@COL5_1,@COL5_2,@COL5_3,@COL5_4,@COL6_1,@COL6_2,@COL6_3,@COL6_4,@COL6_5,@COL6_6,@COL6_7,@COL6_8,@COL6_9,@COL6_10,@COL6_11,@COL6_12,@COL6_13,@COL6_14,@COL6_15,@COL6_16,@COL6_17,@COL6_18,@COL6_19,@COL6_20,@COL6_21,@COL7_0,@COL7_1,@COL8_0,@COL8_1,@COL9_0,@COL9_1,@F1,@F2,@F3,@F4,@F5,@F6,@F7,@F8,@F9,@F10,@F11,@F12,@F13,@F14,@F15,@V1,@V2,@V3,@V4,@V5,@V6,@V7,@V8,@V9,@V10,@V11,@V12,@V13,@V14,@V15)");
            // Layout: 0–1 BXH and LC (Int), 2–17 the sixteen text fields (Char, size 50), 18–64
            // the 47 COL fields, 65–79 F1–F15 (Float, size 8), and 80–94 V1–V15 (Char, size 50).
            // SqlClient matches parameters by name, so this order only has to agree with the index
            // assignments that follow.
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BSND", SqlDbType.Char, 50), new SqlParameter("@XH", SqlDbType.Char, 50), new SqlParameter("@XMMC", SqlDbType.Char, 50), new SqlParameter("@XMBH", SqlDbType.Char, 50), new SqlParameter("@YFXS", SqlDbType.Char, 50), new SqlParameter("@YFXS_DM", SqlDbType.Char, 50), new SqlParameter("@ZBHFYHZC", SqlDbType.Char, 50), new SqlParameter("@ZBHFYHZC_DM", SqlDbType.Char, 50), new SqlParameter("@XMSSZT", SqlDbType.Char, 50), new SqlParameter("@XMSSZT_DM", SqlDbType.Char, 50), new SqlParameter("@WTYSTSFCZGL", SqlDbType.Char, 50), new SqlParameter("@WTYSTSFCZGL_DM", SqlDbType.Char, 50), new SqlParameter("@SFWTJW", SqlDbType.Char, 50), new SqlParameter("@SFWTJW_DM", SqlDbType.Char, 50), new SqlParameter("@YFCG", SqlDbType.Char, 50), new SqlParameter("@YFCGZSH", SqlDbType.Char, 50),
                new SqlParameter("@COL1_1", SqlDbType.Float, 8), new SqlParameter("@COL1_2", SqlDbType.Float, 8), new SqlParameter("@COL1_3", SqlDbType.Float, 8), new SqlParameter("@COL2_1", SqlDbType.Float, 8), new SqlParameter("@COL2_2", SqlDbType.Float, 8), new SqlParameter("@COL2_3", SqlDbType.Float, 8), new SqlParameter("@COL2_4", SqlDbType.Float, 8), new SqlParameter("@COL2_5", SqlDbType.Float, 8), new SqlParameter("@COL2_6", SqlDbType.Float, 8), new SqlParameter("@COL2_7", SqlDbType.Float, 8), new SqlParameter("@COL2_8", SqlDbType.Float, 8), new SqlParameter("@COL3_1", SqlDbType.Float, 8), new SqlParameter("@COL3_2", SqlDbType.Float, 8), new SqlParameter("@COL4_1", SqlDbType.Float, 8), new SqlParameter("@COL4_2", SqlDbType.Float, 8), new SqlParameter("@COL4_3", SqlDbType.Float, 8), new SqlParameter("@COL5_1", SqlDbType.Float, 8), new SqlParameter("@COL5_2", SqlDbType.Float, 8), new SqlParameter("@COL5_3", SqlDbType.Float, 8), new SqlParameter("@COL5_4", SqlDbType.Float, 8), new SqlParameter("@COL6_1", SqlDbType.Float, 8), new SqlParameter("@COL6_2", SqlDbType.Float, 8), new SqlParameter("@COL6_3", SqlDbType.Float, 8), new SqlParameter("@COL6_4", SqlDbType.Float, 8), new SqlParameter("@COL6_5", SqlDbType.Float, 8), new SqlParameter("@COL6_6", SqlDbType.Float, 8), new SqlParameter("@COL6_7", SqlDbType.Float, 8), new SqlParameter("@COL6_8", SqlDbType.Float, 8), new SqlParameter("@COL6_9", SqlDbType.Float, 8), new SqlParameter("@COL6_10", SqlDbType.Float, 8), new SqlParameter("@COL6_11", SqlDbType.Float, 8), new SqlParameter("@COL6_12", SqlDbType.Float, 8), new SqlParameter("@COL6_13", SqlDbType.Float, 8), new SqlParameter("@COL6_14", SqlDbType.Float, 8), new SqlParameter("@COL6_15", SqlDbType.Float, 8), new SqlParameter("@COL6_16", SqlDbType.Float, 8), new SqlParameter("@COL6_17", SqlDbType.Float, 8), new SqlParameter("@COL6_18", SqlDbType.Float, 8), new SqlParameter("@COL6_19", SqlDbType.Float, 8), new SqlParameter("@COL6_20", SqlDbType.Float, 8), new SqlParameter("@COL6_21", SqlDbType.Float, 8), new SqlParameter("@COL7_0", SqlDbType.Float, 8), new SqlParameter("@COL7_1", SqlDbType.Float, 8), new SqlParameter("@COL8_0", SqlDbType.Float, 8), new SqlParameter("@COL8_1", SqlDbType.Float, 8), new SqlParameter("@COL9_0", SqlDbType.Float, 8), new SqlParameter("@COL9_1", SqlDbType.Float, 8), new SqlParameter("@F1", SqlDbType.Float, 8),
                new SqlParameter("@F2", SqlDbType.Float, 8), new SqlParameter("@F3", SqlDbType.Float, 8), new SqlParameter("@F4", SqlDbType.Float, 8), new SqlParameter("@F5", SqlDbType.Float, 8), new SqlParameter("@F6", SqlDbType.Float, 8), new SqlParameter("@F7", SqlDbType.Float, 8), new SqlParameter("@F8", SqlDbType.Float, 8), new SqlParameter("@F9", SqlDbType.Float, 8), new SqlParameter("@F10", SqlDbType.Float, 8), new SqlParameter("@F11", SqlDbType.Float, 8), new SqlParameter("@F12", SqlDbType.Float, 8), new SqlParameter("@F13", SqlDbType.Float, 8), new SqlParameter("@F14", SqlDbType.Float, 8), new SqlParameter("@F15", SqlDbType.Float, 8), new SqlParameter("@V1", SqlDbType.Char, 50), new SqlParameter("@V2", SqlDbType.Char, 50), new SqlParameter("@V3", SqlDbType.Char, 50), new SqlParameter("@V4", SqlDbType.Char, 50), new SqlParameter("@V5", SqlDbType.Char, 50), new SqlParameter("@V6", SqlDbType.Char, 50), new SqlParameter("@V7", SqlDbType.Char, 50), new SqlParameter("@V8", SqlDbType.Char, 50), new SqlParameter("@V9", SqlDbType.Char, 50), new SqlParameter("@V10", SqlDbType.Char, 50), new SqlParameter("@V11", SqlDbType.Char, 50), new SqlParameter("@V12", SqlDbType.Char, 50), new SqlParameter("@V13", SqlDbType.Char, 50), new SqlParameter("@V14", SqlDbType.Char, 50), new SqlParameter("@V15", SqlDbType.Char, 50)
             };
            // Each index below must point at the parameter created with the matching name. The
            // literals mix hex and decimal: 0x10 is 16, 0x12 is 18 (COL1_1), 20 is decimal
            // (COL1_3), 0x40 is 64 (COL9_1), 0x41 is 65 (F1), 80 is decimal (V1) and 0x5e is 94
            // (V15).
            cmdParms[0].Value = model.BXH;
            cmdParms[1].Value = model.LC;
            cmdParms[2].Value = model.BSND;
            cmdParms[3].Value = model.XH;
            cmdParms[4].Value = model.XMMC;
            cmdParms[5].Value = model.XMBH;
            cmdParms[6].Value = model.YFXS;
            cmdParms[7].Value = model.YFXS_DM;
            cmdParms[8].Value = model.ZBHFYHZC;
            cmdParms[9].Value = model.ZBHFYHZC_DM;
            cmdParms[10].Value = model.XMSSZT;
            cmdParms[11].Value = model.XMSSZT_DM;
            cmdParms[12].Value = model.WTYSTSFCZGL;
            cmdParms[13].Value = model.WTYSTSFCZGL_DM;
            cmdParms[14].Value = model.SFWTJW;
            cmdParms[15].Value = model.SFWTJW_DM;
            // 0x10 = 16 and 0x11 = 17 close the text block with YFCG and YFCGZSH.
            cmdParms[0x10].Value = model.YFCG;
            cmdParms[0x11].Value = model.YFCGZSH;
            // The numeric block begins at 0x12 = 18. From here to index 79 every value is bound to
            // a Float parameter of size 8.
            cmdParms[0x12].Value = model.COL1_1;
            cmdParms[0x13].Value = model.COL1_2;
            cmdParms[20].Value = model.COL1_3;
            cmdParms[0x15].Value = model.COL2_1;
            cmdParms[0x16].Value = model.COL2_2;
            cmdParms[0x17].Value = model.COL2_3;
            cmdParms[0x18].Value = model.COL2_4;
            cmdParms[0x19].Value = model.COL2_5;
            cmdParms[0x1a].Value = model.COL2_6;
            cmdParms[0x1b].Value = model.COL2_7;
            cmdParms[0x1c].Value = model.COL2_8;
            cmdParms[0x1d].Value = model.COL3_1;
            cmdParms[0x1e].Value = model.COL3_2;
            cmdParms[0x1f].Value = model.COL4_1;
            cmdParms[0x20].Value = model.COL4_2;
            cmdParms[0x21].Value = model.COL4_3;
            cmdParms[0x22].Value = model.COL5_1;
            cmdParms[0x23].Value = model.COL5_2;
            cmdParms[0x24].Value = model.COL5_3;
            cmdParms[0x25].Value = model.COL5_4;
            // COL6_1 at 0x26 = 38 opens the 21-value COL6 run, which ends with COL6_21 at 0x3a =
            // 58.
            cmdParms[0x26].Value = model.COL6_1;
            cmdParms[0x27].Value = model.COL6_2;
            cmdParms[40].Value = model.COL6_3;
            cmdParms[0x29].Value = model.COL6_4;
            cmdParms[0x2a].Value = model.COL6_5;
            cmdParms[0x2b].Value = model.COL6_6;
            cmdParms[0x2c].Value = model.COL6_7;
            cmdParms[0x2d].Value = model.COL6_8;
            cmdParms[0x2e].Value = model.COL6_9;
            cmdParms[0x2f].Value = model.COL6_10;
            cmdParms[0x30].Value = model.COL6_11;
            cmdParms[0x31].Value = model.COL6_12;
            cmdParms[50].Value = model.COL6_13;
            cmdParms[0x33].Value = model.COL6_14;
            cmdParms[0x34].Value = model.COL6_15;
            cmdParms[0x35].Value = model.COL6_16;
            cmdParms[0x36].Value = model.COL6_17;
            cmdParms[0x37].Value = model.COL6_18;
            cmdParms[0x38].Value = model.COL6_19;
            cmdParms[0x39].Value = model.COL6_20;
            cmdParms[0x3a].Value = model.COL6_21;
            // COL7_0 sits at 0x3b = 59, then COL8_0 and COL8_1 at 61–62 and COL9_0 and COL9_1 at
            // 63–64. These three groups are numbered from 0, unlike COL1 to COL6.
            cmdParms[0x3b].Value = model.COL7_0;
            cmdParms[60].Value = model.COL7_1;
            cmdParms[0x3d].Value = model.COL8_0;
            cmdParms[0x3e].Value = model.COL8_1;
            cmdParms[0x3f].Value = model.COL9_0;
            cmdParms[0x40].Value = model.COL9_1;
            // F1 sits at 0x41 = 65, directly after COL9_1 at 0x40 = 64.
            cmdParms[0x41].Value = model.F1;
            cmdParms[0x42].Value = model.F2;
            cmdParms[0x43].Value = model.F3;
            cmdParms[0x44].Value = model.F4;
            cmdParms[0x45].Value = model.F5;
            cmdParms[70].Value = model.F6;
            cmdParms[0x47].Value = model.F7;
            cmdParms[0x48].Value = model.F8;
            cmdParms[0x49].Value = model.F9;
            cmdParms[0x4a].Value = model.F10;
            cmdParms[0x4b].Value = model.F11;
            cmdParms[0x4c].Value = model.F12;
            cmdParms[0x4d].Value = model.F13;
            cmdParms[0x4e].Value = model.F14;
            cmdParms[0x4f].Value = model.F15;
            // V1 at decimal 80 starts the last text block, which ends with V15 at 0x5e = 94, the
            // final slot of the 95-element array.
            cmdParms[80].Value = model.V1;
            cmdParms[0x51].Value = model.V2;
            cmdParms[0x52].Value = model.V3;
            cmdParms[0x53].Value = model.V4;
            cmdParms[0x54].Value = model.V5;
            cmdParms[0x55].Value = model.V6;
            cmdParms[0x56].Value = model.V7;
            cmdParms[0x57].Value = model.V8;
            cmdParms[0x58].Value = model.V9;
            cmdParms[0x59].Value = model.V10;
            cmdParms[90].Value = model.V11;
            cmdParms[0x5b].Value = model.V12;
            cmdParms[0x5c].Value = model.V13;
            cmdParms[0x5d].Value = model.V14;
            cmdParms[0x5e].Value = model.V15;
            // The affected-row count from DbHelperSQL.ExecuteSql becomes the bool: 1 gives true
            // and 0 gives false.
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), cmdParms);
            return (rows > 0);
        }

        /// <summary>
        /// Overwrites every non-key column of the row matched by model.BXH and model.LC and returns
        /// true when at least one row was affected. A pair that matches nothing gives false and
        /// leaves the table unchanged. BXH and LC are never rewritten here, so moving a row to
        /// another key takes Delete followed by Add.
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB model)
        {
            StringBuilder builder = new StringBuilder();
            // Each set fragment ends with a comma except the last one, V15=@V15, because the where
            // clause is appended directly after it. Adding a column after V15 means moving that
            // comma as well.
            builder.Append("update TS_CW_SYDWKJZD_CH_FZZHZB_FB set ");
            builder.Append("BSND=@BSND,");
            builder.Append("XH=@XH,");
            builder.Append("XMMC=@XMMC,");
            builder.Append("XMBH=@XMBH,");
            builder.Append("YFXS=@YFXS,");
            builder.Append("YFXS_DM=@YFXS_DM,");
            builder.Append("ZBHFYHZC=@ZBHFYHZC,");
            builder.Append("ZBHFYHZC_DM=@ZBHFYHZC_DM,");
            builder.Append("XMSSZT=@XMSSZT,");
            builder.Append("XMSSZT_DM=@XMSSZT_DM,");
            builder.Append("WTYSTSFCZGL=@WTYSTSFCZGL,");
            builder.Append("WTYSTSFCZGL_DM=@WTYSTSFCZGL_DM,");
            builder.Append("SFWTJW=@SFWTJW,");
            builder.Append("SFWTJW_DM=@SFWTJW_DM,");
            builder.Append("YFCG=@YFCG,");
            builder.Append("YFCGZSH=@YFCGZSH,");
            builder.Append("COL1_1=@COL1_1,");
            builder.Append("COL1_2=@COL1_2,");
            builder.Append("COL1_3=@COL1_3,");
            builder.Append("COL2_1=@COL2_1,");
            builder.Append("COL2_2=@COL2_2,");
            builder.Append("COL2_3=@COL2_3,");
            builder.Append("COL2_4=@COL2_4,");
            builder.Append("COL2_5=@COL2_5,");
            builder.Append("COL2_6=@COL2_6,");
            builder.Append("COL2_7=@COL2_7,");
            builder.Append("COL2_8=@COL2_8,");
            builder.Append("COL3_1=@COL3_1,");
            builder.Append("COL3_2=@COL3_2,");
            builder.Append("COL4_1=@COL4_1,");
            builder.Append("COL4_2=@COL4_2,");
            builder.Append("COL4_3=@COL4_3,");
            builder.Append("COL5_1=@COL5_1,");
            builder.Append("COL5_2=@COL5_2,");
            builder.Append("COL5_3=@COL5_3,");
            builder.Append("COL5_4=@COL5_4,");
            builder.Append("COL6_1=@COL6_1,");
            builder.Append("COL6_2=@COL6_2,");
            builder.Append("COL6_3=@COL6_3,");
            builder.Append("COL6_4=@COL6_4,");
            builder.Append("COL6_5=@COL6_5,");
            builder.Append("COL6_6=@COL6_6,");
            builder.Append("COL6_7=@COL6_7,");
            builder.Append("COL6_8=@COL6_8,");
            builder.Append("COL6_9=@COL6_9,");
            builder.Append("COL6_10=@COL6_10,");
            builder.Append("COL6_11=@COL6_11,");
            builder.Append("COL6_12=@COL6_12,");
            builder.Append("COL6_13=@COL6_13,");
            builder.Append("COL6_14=@COL6_14,");
            builder.Append("COL6_15=@COL6_15,");
            builder.Append("COL6_16=@COL6_16,");
            builder.Append("COL6_17=@COL6_17,");
            builder.Append("COL6_18=@COL6_18,");
            builder.Append("COL6_19=@COL6_19,");
            builder.Append("COL6_20=@COL6_20,");
            builder.Append("COL6_21=@COL6_21,");
            builder.Append("COL7_0=@COL7_0,");
            builder.Append("COL7_1=@COL7_1,");
            builder.Append("COL8_0=@COL8_0,");
            builder.Append("COL8_1=@COL8_1,");
            builder.Append("COL9_0=@COL9_0,");
            builder.Append("COL9_1=@COL9_1,");
            builder.Append("F1=@F1,");
            builder.Append("F2=@F2,");
            builder.Append("F3=@F3,");
            builder.Append("F4=@F4,");
            builder.Append("F5=@F5,");
            builder.Append("F6=@F6,");
            builder.Append("F7=@F7,");
            builder.Append("F8=@F8,");
            builder.Append("F9=@F9,");
            builder.Append("F10=@F10,");
            builder.Append("F11=@F11,");
            builder.Append("F12=@F12,");
            builder.Append("F13=@F13,");
            builder.Append("F14=@F14,");
            builder.Append("F15=@F15,");
            builder.Append("V1=@V1,");
            builder.Append("V2=@V2,");
            builder.Append("V3=@V3,");
            builder.Append("V4=@V4,");
            builder.Append("V5=@V5,");
            builder.Append("V6=@V6,");
            builder.Append("V7=@V7,");
            builder.Append("V8=@V8,");
            builder.Append("V9=@V9,");
            builder.Append("V10=@V10,");
            builder.Append("V11=@V11,");
            builder.Append("V12=@V12,");
            builder.Append("V13=@V13,");
            builder.Append("V14=@V14,");
            builder.Append("V15=@V15");
            // The key pair appears only in this where clause, which is why @BXH and @LC come last
            // in the parameter array below.
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // The layout differs from Add: 0–15 the sixteen text fields, 16–62 the 47 COL fields,
            // 63–77 F1–F15, 78–92 V1–V15, then 93 @BXH and 94 @LC. Copying an index from Add into
            // this method would bind a value to the wrong column.
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@BSND", SqlDbType.Char, 50), new SqlParameter("@XH", SqlDbType.Char, 50), new SqlParameter("@XMMC", SqlDbType.Char, 50), new SqlParameter("@XMBH", SqlDbType.Char, 50), new SqlParameter("@YFXS", SqlDbType.Char, 50), new SqlParameter("@YFXS_DM", SqlDbType.Char, 50), new SqlParameter("@ZBHFYHZC", SqlDbType.Char, 50), new SqlParameter("@ZBHFYHZC_DM", SqlDbType.Char, 50), new SqlParameter("@XMSSZT", SqlDbType.Char, 50), new SqlParameter("@XMSSZT_DM", SqlDbType.Char, 50), new SqlParameter("@WTYSTSFCZGL", SqlDbType.Char, 50), new SqlParameter("@WTYSTSFCZGL_DM", SqlDbType.Char, 50), new SqlParameter("@SFWTJW", SqlDbType.Char, 50), new SqlParameter("@SFWTJW_DM", SqlDbType.Char, 50), new SqlParameter("@YFCG", SqlDbType.Char, 50), new SqlParameter("@YFCGZSH", SqlDbType.Char, 50),
                new SqlParameter("@COL1_1", SqlDbType.Float, 8), new SqlParameter("@COL1_2", SqlDbType.Float, 8), new SqlParameter("@COL1_3", SqlDbType.Float, 8), new SqlParameter("@COL2_1", SqlDbType.Float, 8), new SqlParameter("@COL2_2", SqlDbType.Float, 8), new SqlParameter("@COL2_3", SqlDbType.Float, 8), new SqlParameter("@COL2_4", SqlDbType.Float, 8), new SqlParameter("@COL2_5", SqlDbType.Float, 8), new SqlParameter("@COL2_6", SqlDbType.Float, 8), new SqlParameter("@COL2_7", SqlDbType.Float, 8), new SqlParameter("@COL2_8", SqlDbType.Float, 8), new SqlParameter("@COL3_1", SqlDbType.Float, 8), new SqlParameter("@COL3_2", SqlDbType.Float, 8), new SqlParameter("@COL4_1", SqlDbType.Float, 8), new SqlParameter("@COL4_2", SqlDbType.Float, 8), new SqlParameter("@COL4_3", SqlDbType.Float, 8), new SqlParameter("@COL5_1", SqlDbType.Float, 8), new SqlParameter("@COL5_2", SqlDbType.Float, 8), new SqlParameter("@COL5_3", SqlDbType.Float, 8), new SqlParameter("@COL5_4", SqlDbType.Float, 8), new SqlParameter("@COL6_1", SqlDbType.Float, 8), new SqlParameter("@COL6_2", SqlDbType.Float, 8), new SqlParameter("@COL6_3", SqlDbType.Float, 8), new SqlParameter("@COL6_4", SqlDbType.Float, 8), new SqlParameter("@COL6_5", SqlDbType.Float, 8), new SqlParameter("@COL6_6", SqlDbType.Float, 8), new SqlParameter("@COL6_7", SqlDbType.Float, 8), new SqlParameter("@COL6_8", SqlDbType.Float, 8), new SqlParameter("@COL6_9", SqlDbType.Float, 8), new SqlParameter("@COL6_10", SqlDbType.Float, 8), new SqlParameter("@COL6_11", SqlDbType.Float, 8), new SqlParameter("@COL6_12", SqlDbType.Float, 8), new SqlParameter("@COL6_13", SqlDbType.Float, 8), new SqlParameter("@COL6_14", SqlDbType.Float, 8), new SqlParameter("@COL6_15", SqlDbType.Float, 8), new SqlParameter("@COL6_16", SqlDbType.Float, 8), new SqlParameter("@COL6_17", SqlDbType.Float, 8), new SqlParameter("@COL6_18", SqlDbType.Float, 8), new SqlParameter("@COL6_19", SqlDbType.Float, 8), new SqlParameter("@COL6_20", SqlDbType.Float, 8), new SqlParameter("@COL6_21", SqlDbType.Float, 8), new SqlParameter("@COL7_0", SqlDbType.Float, 8), new SqlParameter("@COL7_1", SqlDbType.Float, 8), new SqlParameter("@COL8_0", SqlDbType.Float, 8), new SqlParameter("@COL8_1", SqlDbType.Float, 8), new SqlParameter("@COL9_0", SqlDbType.Float, 8), new SqlParameter("@COL9_1", SqlDbType.Float, 8), new SqlParameter("@F1", SqlDbType.Float, 8),
                new SqlParameter("@F2", SqlDbType.Float, 8), new SqlParameter("@F3", SqlDbType.Float, 8), new SqlParameter("@F4", SqlDbType.Float, 8), new SqlParameter("@F5", SqlDbType.Float, 8), new SqlParameter("@F6", SqlDbType.Float, 8), new SqlParameter("@F7", SqlDbType.Float, 8), new SqlParameter("@F8", SqlDbType.Float, 8), new SqlParameter("@F9", SqlDbType.Float, 8), new SqlParameter("@F10", SqlDbType.Float, 8), new SqlParameter("@F11", SqlDbType.Float, 8), new SqlParameter("@F12", SqlDbType.Float, 8), new SqlParameter("@F13", SqlDbType.Float, 8), new SqlParameter("@F14", SqlDbType.Float, 8), new SqlParameter("@F15", SqlDbType.Float, 8), new SqlParameter("@V1", SqlDbType.Char, 50), new SqlParameter("@V2", SqlDbType.Char, 50), new SqlParameter("@V3", SqlDbType.Char, 50), new SqlParameter("@V4", SqlDbType.Char, 50), new SqlParameter("@V5", SqlDbType.Char, 50), new SqlParameter("@V6", SqlDbType.Char, 50), new SqlParameter("@V7", SqlDbType.Char, 50), new SqlParameter("@V8", SqlDbType.Char, 50), new SqlParameter("@V9", SqlDbType.Char, 50), new SqlParameter("@V10", SqlDbType.Char, 50), new SqlParameter("@V11", SqlDbType.Char, 50), new SqlParameter("@V12", SqlDbType.Char, 50), new SqlParameter("@V13", SqlDbType.Char, 50), new SqlParameter("@V14", SqlDbType.Char, 50), new SqlParameter("@V15", SqlDbType.Char, 50), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4)
             };
            // model.BSND lands at index 0 here rather than 2 as in Add, because the keys were
            // moved to the end.
            cmdParms[0].Value = model.BSND;
            cmdParms[1].Value = model.XH;
            cmdParms[2].Value = model.XMMC;
            cmdParms[3].Value = model.XMBH;
            cmdParms[4].Value = model.YFXS;
            cmdParms[5].Value = model.YFXS_DM;
            cmdParms[6].Value = model.ZBHFYHZC;
            cmdParms[7].Value = model.ZBHFYHZC_DM;
            cmdParms[8].Value = model.XMSSZT;
            cmdParms[9].Value = model.XMSSZT_DM;
            cmdParms[10].Value = model.WTYSTSFCZGL;
            cmdParms[11].Value = model.WTYSTSFCZGL_DM;
            cmdParms[12].Value = model.SFWTJW;
            cmdParms[13].Value = model.SFWTJW_DM;
            cmdParms[14].Value = model.YFCG;
            cmdParms[15].Value = model.YFCGZSH;
            // 0x10 = 16 is COL1_1 here, the start of the numeric block and two slots earlier than
            // in Add.
            cmdParms[0x10].Value = model.COL1_1;
            cmdParms[0x11].Value = model.COL1_2;
            cmdParms[0x12].Value = model.COL1_3;
            cmdParms[0x13].Value = model.COL2_1;
            cmdParms[20].Value = model.COL2_2;
            cmdParms[0x15].Value = model.COL2_3;
            cmdParms[0x16].Value = model.COL2_4;
            cmdParms[0x17].Value = model.COL2_5;
            cmdParms[0x18].Value = model.COL2_6;
            cmdParms[0x19].Value = model.COL2_7;
            cmdParms[0x1a].Value = model.COL2_8;
            cmdParms[0x1b].Value = model.COL3_1;
            cmdParms[0x1c].Value = model.COL3_2;
            cmdParms[0x1d].Value = model.COL4_1;
            cmdParms[0x1e].Value = model.COL4_2;
            cmdParms[0x1f].Value = model.COL4_3;
            cmdParms[0x20].Value = model.COL5_1;
            cmdParms[0x21].Value = model.COL5_2;
            cmdParms[0x22].Value = model.COL5_3;
            cmdParms[0x23].Value = model.COL5_4;
            // COL6_1 is at 0x24 = 36 here, against 0x26 = 38 in Add.
            cmdParms[0x24].Value = model.COL6_1;
            cmdParms[0x25].Value = model.COL6_2;
            cmdParms[0x26].Value = model.COL6_3;
            cmdParms[0x27].Value = model.COL6_4;
            cmdParms[40].Value = model.COL6_5;
            cmdParms[0x29].Value = model.COL6_6;
            cmdParms[0x2a].Value = model.COL6_7;
            cmdParms[0x2b].Value = model.COL6_8;
            cmdParms[0x2c].Value = model.COL6_9;
            cmdParms[0x2d].Value = model.COL6_10;
            cmdParms[0x2e].Value = model.COL6_11;
            cmdParms[0x2f].Value = model.COL6_12;
            cmdParms[0x30].Value = model.COL6_13;
            cmdParms[0x31].Value = model.COL6_14;
            cmdParms[50].Value = model.COL6_15;
            cmdParms[0x33].Value = model.COL6_16;
            cmdParms[0x34].Value = model.COL6_17;
            cmdParms[0x35].Value = model.COL6_18;
            cmdParms[0x36].Value = model.COL6_19;
            cmdParms[0x37].Value = model.COL6_20;
            cmdParms[0x38].Value = model.COL6_21;
            // COL7_0 is at 0x39 = 57, with COL8 at 59–60 and COL9 at 61–62.
            cmdParms[0x39].Value = model.COL7_0;
            cmdParms[0x3a].Value = model.COL7_1;
            cmdParms[0x3b].Value = model.COL8_0;
            cmdParms[60].Value = model.COL8_1;
            cmdParms[0x3d].Value = model.COL9_0;
            cmdParms[0x3e].Value = model.COL9_1;
            // F1 is at 0x3f = 63, right after COL9_1 at 0x3e = 62.
            cmdParms[0x3f].Value = model.F1;
            cmdParms[0x40].Value = model.F2;
            cmdParms[0x41].Value = model.F3;
            cmdParms[0x42].Value = model.F4;
            cmdParms[0x43].Value = model.F5;
            cmdParms[0x44].Value = model.F6;
            cmdParms[0x45].Value = model.F7;
            cmdParms[70].Value = model.F8;
            cmdParms[0x47].Value = model.F9;
            cmdParms[0x48].Value = model.F10;
            cmdParms[0x49].Value = model.F11;
            cmdParms[0x4a].Value = model.F12;
            cmdParms[0x4b].Value = model.F13;
            cmdParms[0x4c].Value = model.F14;
            cmdParms[0x4d].Value = model.F15;
            // V1 is at 0x4e = 78, and V15 ends the text block at 0x5c = 92.
            cmdParms[0x4e].Value = model.V1;
            cmdParms[0x4f].Value = model.V2;
            cmdParms[80].Value = model.V3;
            cmdParms[0x51].Value = model.V4;
            cmdParms[0x52].Value = model.V5;
            cmdParms[0x53].Value = model.V6;
            cmdParms[0x54].Value = model.V7;
            cmdParms[0x55].Value = model.V8;
            cmdParms[0x56].Value = model.V9;
            cmdParms[0x57].Value = model.V10;
            cmdParms[0x58].Value = model.V11;
            cmdParms[0x59].Value = model.V12;
            cmdParms[90].Value = model.V13;
            cmdParms[0x5b].Value = model.V14;
            cmdParms[0x5c].Value = model.V15;
            // 0x5d = 93 and 0x5e = 94 hold the key pair that the where clause compares against.
            cmdParms[0x5d].Value = model.BXH;
            cmdParms[0x5e].Value = model.LC;
            // A positive affected-row count becomes true. Zero, when no row has this (BXH, LC),
            // becomes false.
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), cmdParms);
            return (rows > 0);
        }

        /// <summary>
        /// Removes only the row whose BXH and LC both match and returns true when something was
        /// removed. Delete(int) further down clears every LC for a BXH instead.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_SYDWKJZD_CH_FZZHZB_FB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            cmdParms[0].Value = BXH;
            cmdParms[1].Value = LC;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), cmdParms);
            return (rows > 0);
        }

        /// <summary>
        /// Looks up one (BXH, LC) row with top 1 and converts it through DataRowToModel. An empty
        /// result gives null rather than an empty model, so callers must check for null before
        /// reading any field.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            // The select list names every column DataRowToModel reads. Dropping one here would
            // make the DataRow indexer throw ArgumentException for that name during conversion.
            builder.Append("select  top 1 BXH,LC,BSND,XH,XMMC,XMBH,YFXS,YFXS_DM,ZBHFYHZC,ZBHFYHZC_DM,XMSSZT,XMSSZT_DM,WTYSTSFCZGL,WTYSTSFCZGL_DM,SFWTJW,SFWTJW_DM,YFCG,YFCGZSH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_2,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_20,COL6_21,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15 from TS_CW_SYDWKJZD_CH_FZZHZB_FB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            cmdParms[0].Value = BXH;
            cmdParms[1].Value = LC;
            // Unlike the GetList overloads, this query receives its keys as Int parameters, so no
            // caller SQL text enters the statement.
            DataSet set = DbHelperSQL.Query(builder.ToString(), cmdParms);
            // Only the first table of the result is examined, and top 1 means it holds at most one
            // row.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a fresh model from a row produced by GetModel or one of the list queries. Every
        /// column named below must exist in the row's table, because the DataRow indexer throws for
        /// an unknown name. A null row skips all assignments and the empty model is returned.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB ts_cw_sydwkjzd_ch_fzzhzb_fb = new Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB();
            if (row != null)
            {
                // The int keys are parsed only when their text is non-empty. DBNull prints as "",
                // so a null key is skipped and keeps the model's starting value instead of sending
                // "" to int.Parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.LC = int.Parse(row["LC"].ToString());
                }
                // Text fields test only for null, so a database null arrives as "" through
                // DBNull.ToString rather than as a null string. Code comparing these fields should
                // therefore expect empty strings for missing values.
                if (row["BSND"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.BSND = row["BSND"].ToString();
                }
                if (row["XH"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.XH = row["XH"].ToString();
                }
                if (row["XMMC"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.XMMC = row["XMMC"].ToString();
                }
                if (row["XMBH"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.XMBH = row["XMBH"].ToString();
                }
                if (row["YFXS"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.YFXS = row["YFXS"].ToString();
                }
                if (row["YFXS_DM"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.YFXS_DM = row["YFXS_DM"].ToString();
                }
                if (row["ZBHFYHZC"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.ZBHFYHZC = row["ZBHFYHZC"].ToString();
                }
                if (row["ZBHFYHZC_DM"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.ZBHFYHZC_DM = row["ZBHFYHZC_DM"].ToString();
                }
                if (row["XMSSZT"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.XMSSZT = row["XMSSZT"].ToString();
                }
                if (row["XMSSZT_DM"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.XMSSZT_DM = row["XMSSZT_DM"].ToString();
                }
                if (row["WTYSTSFCZGL"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.WTYSTSFCZGL = row["WTYSTSFCZGL"].ToString();
                }
                if (row["WTYSTSFCZGL_DM"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.WTYSTSFCZGL_DM = row["WTYSTSFCZGL_DM"].ToString();
                }
                if (row["SFWTJW"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.SFWTJW = row["SFWTJW"].ToString();
                }
                if (row["SFWTJW_DM"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.SFWTJW_DM = row["SFWTJW_DM"].ToString();
                }
                if (row["YFCG"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.YFCG = row["YFCG"].ToString();
                }
                if (row["YFCGZSH"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.YFCGZSH = row["YFCGZSH"].ToString();
                }
                // Numeric fields are wrapped in decimal?. A DBNull column is skipped by the
                // emptiness test and the property keeps the value the new model starts with.
                // Present values go through ToString and then decimal.Parse, both with the current
                // culture, so for example a stored 12.5 becomes the text "12.5" and then 12.5m.
                if ((row["COL1_1"] != null) && (row["COL1_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL1_1 = new decimal?(decimal.Parse(row["COL1_1"].ToString()));
                }
                if ((row["COL1_2"] != null) && (row["COL1_2"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL1_2 = new decimal?(decimal.Parse(row["COL1_2"].ToString()));
                }
                if ((row["COL1_3"] != null) && (row["COL1_3"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL1_3 = new decimal?(decimal.Parse(row["COL1_3"].ToString()));
                }
                if ((row["COL2_1"] != null) && (row["COL2_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL2_1 = new decimal?(decimal.Parse(row["COL2_1"].ToString()));
                }
                if ((row["COL2_2"] != null) && (row["COL2_2"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL2_2 = new decimal?(decimal.Parse(row["COL2_2"].ToString()));
                }
                if ((row["COL2_3"] != null) && (row["COL2_3"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL2_3 = new decimal?(decimal.Parse(row["COL2_3"].ToString()));
                }
                if ((row["COL2_4"] != null) && (row["COL2_4"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL2_4 = new decimal?(decimal.Parse(row["COL2_4"].ToString()));
                }
                if ((row["COL2_5"] != null) && (row["COL2_5"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL2_5 = new decimal?(decimal.Parse(row["COL2_5"].ToString()));
                }
                if ((row["COL2_6"] != null) && (row["COL2_6"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL2_6 = new decimal?(decimal.Parse(row["COL2_6"].ToString()));
                }
                if ((row["COL2_7"] != null) && (row["COL2_7"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL2_7 = new decimal?(decimal.Parse(row["COL2_7"].ToString()));
                }
                if ((row["COL2_8"] != null) && (row["COL2_8"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL2_8 = new decimal?(decimal.Parse(row["COL2_8"].ToString()));
                }
                if ((row["COL3_1"] != null) && (row["COL3_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL3_1 = new decimal?(decimal.Parse(row["COL3_1"].ToString()));
                }
                if ((row["COL3_2"] != null) && (row["COL3_2"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL3_2 = new decimal?(decimal.Parse(row["COL3_2"].ToString()));
                }
                if ((row["COL4_1"] != null) && (row["COL4_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL4_1 = new decimal?(decimal.Parse(row["COL4_1"].ToString()));
                }
                if ((row["COL4_2"] != null) && (row["COL4_2"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL4_2 = new decimal?(decimal.Parse(row["COL4_2"].ToString()));
                }
                if ((row["COL4_3"] != null) && (row["COL4_3"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL4_3 = new decimal?(decimal.Parse(row["COL4_3"].ToString()));
                }
                if ((row["COL5_1"] != null) && (row["COL5_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL5_1 = new decimal?(decimal.Parse(row["COL5_1"].ToString()));
                }
                if ((row["COL5_2"] != null) && (row["COL5_2"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL5_2 = new decimal?(decimal.Parse(row["COL5_2"].ToString()));
                }
                if ((row["COL5_3"] != null) && (row["COL5_3"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL5_3 = new decimal?(decimal.Parse(row["COL5_3"].ToString()));
                }
                if ((row["COL5_4"] != null) && (row["COL5_4"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL5_4 = new decimal?(decimal.Parse(row["COL5_4"].ToString()));
                }
                // The COL6 run reads 21 columns, COL6_1 through COL6_21, each under the same
                // nullable-decimal rule as COL1 to COL5.
                if ((row["COL6_1"] != null) && (row["COL6_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_1 = new decimal?(decimal.Parse(row["COL6_1"].ToString()));
                }
                if ((row["COL6_2"] != null) && (row["COL6_2"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_2 = new decimal?(decimal.Parse(row["COL6_2"].ToString()));
                }
                if ((row["COL6_3"] != null) && (row["COL6_3"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_3 = new decimal?(decimal.Parse(row["COL6_3"].ToString()));
                }
                if ((row["COL6_4"] != null) && (row["COL6_4"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_4 = new decimal?(decimal.Parse(row["COL6_4"].ToString()));
                }
                if ((row["COL6_5"] != null) && (row["COL6_5"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_5 = new decimal?(decimal.Parse(row["COL6_5"].ToString()));
                }
                if ((row["COL6_6"] != null) && (row["COL6_6"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_6 = new decimal?(decimal.Parse(row["COL6_6"].ToString()));
                }
                if ((row["COL6_7"] != null) && (row["COL6_7"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_7 = new decimal?(decimal.Parse(row["COL6_7"].ToString()));
                }
                if ((row["COL6_8"] != null) && (row["COL6_8"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_8 = new decimal?(decimal.Parse(row["COL6_8"].ToString()));
                }
                if ((row["COL6_9"] != null) && (row["COL6_9"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_9 = new decimal?(decimal.Parse(row["COL6_9"].ToString()));
                }
                if ((row["COL6_10"] != null) && (row["COL6_10"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_10 = new decimal?(decimal.Parse(row["COL6_10"].ToString()));
                }
                if ((row["COL6_11"] != null) && (row["COL6_11"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_11 = new decimal?(decimal.Parse(row["COL6_11"].ToString()));
                }
                if ((row["COL6_12"] != null) && (row["COL6_12"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_12 = new decimal?(decimal.Parse(row["COL6_12"].ToString()));
                }
                if ((row["COL6_13"] != null) && (row["COL6_13"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_13 = new decimal?(decimal.Parse(row["COL6_13"].ToString()));
                }
                if ((row["COL6_14"] != null) && (row["COL6_14"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_14 = new decimal?(decimal.Parse(row["COL6_14"].ToString()));
                }
                if ((row["COL6_15"] != null) && (row["COL6_15"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_15 = new decimal?(decimal.Parse(row["COL6_15"].ToString()));
                }
                if ((row["COL6_16"] != null) && (row["COL6_16"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_16 = new decimal?(decimal.Parse(row["COL6_16"].ToString()));
                }
                if ((row["COL6_17"] != null) && (row["COL6_17"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_17 = new decimal?(decimal.Parse(row["COL6_17"].ToString()));
                }
                if ((row["COL6_18"] != null) && (row["COL6_18"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_18 = new decimal?(decimal.Parse(row["COL6_18"].ToString()));
                }
                if ((row["COL6_19"] != null) && (row["COL6_19"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_19 = new decimal?(decimal.Parse(row["COL6_19"].ToString()));
                }
                if ((row["COL6_20"] != null) && (row["COL6_20"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_20 = new decimal?(decimal.Parse(row["COL6_20"].ToString()));
                }
                if ((row["COL6_21"] != null) && (row["COL6_21"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL6_21 = new decimal?(decimal.Parse(row["COL6_21"].ToString()));
                }
                // COL7, COL8 and COL9 read suffixes 0 and 1, matching the names used in the select
                // lists and in the insert and update statements.
                if ((row["COL7_0"] != null) && (row["COL7_0"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL7_0 = new decimal?(decimal.Parse(row["COL7_0"].ToString()));
                }
                if ((row["COL7_1"] != null) && (row["COL7_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL7_1 = new decimal?(decimal.Parse(row["COL7_1"].ToString()));
                }
                if ((row["COL8_0"] != null) && (row["COL8_0"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL8_0 = new decimal?(decimal.Parse(row["COL8_0"].ToString()));
                }
                if ((row["COL8_1"] != null) && (row["COL8_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL8_1 = new decimal?(decimal.Parse(row["COL8_1"].ToString()));
                }
                if ((row["COL9_0"] != null) && (row["COL9_0"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL9_0 = new decimal?(decimal.Parse(row["COL9_0"].ToString()));
                }
                if ((row["COL9_1"] != null) && (row["COL9_1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.COL9_1 = new decimal?(decimal.Parse(row["COL9_1"].ToString()));
                }
                // F1 to F15 follow the same nullable-decimal rule as the COL fields.
                if ((row["F1"] != null) && (row["F1"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F1 = new decimal?(decimal.Parse(row["F1"].ToString()));
                }
                if ((row["F2"] != null) && (row["F2"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F2 = new decimal?(decimal.Parse(row["F2"].ToString()));
                }
                if ((row["F3"] != null) && (row["F3"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F3 = new decimal?(decimal.Parse(row["F3"].ToString()));
                }
                if ((row["F4"] != null) && (row["F4"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F4 = new decimal?(decimal.Parse(row["F4"].ToString()));
                }
                if ((row["F5"] != null) && (row["F5"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F5 = new decimal?(decimal.Parse(row["F5"].ToString()));
                }
                if ((row["F6"] != null) && (row["F6"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F6 = new decimal?(decimal.Parse(row["F6"].ToString()));
                }
                if ((row["F7"] != null) && (row["F7"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F7 = new decimal?(decimal.Parse(row["F7"].ToString()));
                }
                if ((row["F8"] != null) && (row["F8"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F8 = new decimal?(decimal.Parse(row["F8"].ToString()));
                }
                if ((row["F9"] != null) && (row["F9"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F9 = new decimal?(decimal.Parse(row["F9"].ToString()));
                }
                if ((row["F10"] != null) && (row["F10"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F10 = new decimal?(decimal.Parse(row["F10"].ToString()));
                }
                if ((row["F11"] != null) && (row["F11"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F11 = new decimal?(decimal.Parse(row["F11"].ToString()));
                }
                if ((row["F12"] != null) && (row["F12"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F12 = new decimal?(decimal.Parse(row["F12"].ToString()));
                }
                if ((row["F13"] != null) && (row["F13"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F13 = new decimal?(decimal.Parse(row["F13"].ToString()));
                }
                if ((row["F14"] != null) && (row["F14"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F14 = new decimal?(decimal.Parse(row["F14"].ToString()));
                }
                if ((row["F15"] != null) && (row["F15"].ToString() != ""))
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.F15 = new decimal?(decimal.Parse(row["F15"].ToString()));
                }
                // V1 to V15 follow the text rule: DBNull becomes "", and any other value becomes
                // its ToString text.
                if (row["V1"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V1 = row["V1"].ToString();
                }
                if (row["V2"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V2 = row["V2"].ToString();
                }
                if (row["V3"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V3 = row["V3"].ToString();
                }
                if (row["V4"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V4 = row["V4"].ToString();
                }
                if (row["V5"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V5 = row["V5"].ToString();
                }
                if (row["V6"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V6 = row["V6"].ToString();
                }
                if (row["V7"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V7 = row["V7"].ToString();
                }
                if (row["V8"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V8 = row["V8"].ToString();
                }
                if (row["V9"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V9 = row["V9"].ToString();
                }
                if (row["V10"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V10 = row["V10"].ToString();
                }
                if (row["V11"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V11 = row["V11"].ToString();
                }
                if (row["V12"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V12 = row["V12"].ToString();
                }
                if (row["V13"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V13 = row["V13"].ToString();
                }
                if (row["V14"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V14 = row["V14"].ToString();
                }
                if (row["V15"] != null)
                {
                    ts_cw_sydwkjzd_ch_fzzhzb_fb.V15 = row["V15"].ToString();
                }
            }
            // The model is returned even when row was null, so a null row and a row whose columns
            // were all null look alike to the caller.
            return ts_cw_sydwkjzd_ch_fzzhzb_fb;
        }

        /// <summary>
        /// Returns every column for the rows matching strWhere, which is appended as raw SQL after
        /// " where ". A blank string returns the whole table, and null throws on Trim. No order by
        /// is added, so row order is left to the database.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // This select list has the same columns as GetModel's, so DataRowToModel can convert
            // any row of the returned table.
            builder.Append("select BXH,LC,BSND,XH,XMMC,XMBH,YFXS,YFXS_DM,ZBHFYHZC,ZBHFYHZC_DM,XMSSZT,XMSSZT_DM,WTYSTSFCZGL,WTYSTSFCZGL_DM,SFWTJW,SFWTJW_DM,YFCG,YFCGZSH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_2,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_20,COL6_21,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15 ");
            builder.Append(" FROM TS_CW_SYDWKJZD_CH_FZZHZB_FB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top of zero or less omits the top clause and returns all matching rows, while Top = 5
        /// produces "select  top 5 BXH,...". strWhere follows the same rules as in the other
        /// overload.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" BXH,LC,BSND,XH,XMMC,XMBH,YFXS,YFXS_DM,ZBHFYHZC,ZBHFYHZC_DM,XMSSZT,XMSSZT_DM,WTYSTSFCZGL,WTYSTSFCZGL_DM,SFWTJW,SFWTJW_DM,YFCG,YFCGZSH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_2,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_20,COL6_21,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15 ");
            builder.Append(" FROM TS_CW_SYDWKJZD_CH_FZZHZB_FB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // filedOrder is always appended after " order by ", so it must be a non-empty ordering
            // expression such as "LC desc". It is not prefixed with a table alias here, unlike in
            // GetListByPage.
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts the rows matching strWhere, which is spliced in exactly as in GetList.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            object single;
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_CW_SYDWKJZD_CH_FZZHZB_FB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The scalar is checked for null before conversion, so a null from
            // DbHelperSQL.GetSingle reads as 0. Any other value is turned into an int by
            // Convert.ToInt32.
            if ((single = DbHelperSQL.GetSingle(builder.ToString())) == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Numbers the filtered rows with ROW_NUMBER and keeps those whose number lies between
        /// startIndex and endIndex, both inclusive and counting from 1. For example, startIndex 11
        /// and endIndex 20 return the second page of ten rows, and startIndex 5 with endIndex 4
        /// returns nothing. Each row carries an extra Row column before the table's own columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so it must start with a column of this table: "BXH
            // asc" becomes "order by T.BXH asc". A blank value falls back to LC descending, and a
            // null one throws on Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.LC desc");
            }
            // T.* brings every column of the table after the computed Row number, so callers see
            // one more column than GetList returns for the same table.
            builder.Append(")AS Row, T.*  from TS_CW_SYDWKJZD_CH_FZZHZB_FB T ");
            // The filter sits inside the subquery, before numbering, so Row counts only matching
            // rows and page boundaries follow the filtered set.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The bounds are formatted straight into the text, so startIndex 11 and endIndex 20
            // give " WHERE TT.Row between 11 and 20".
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Removes every row with this BXH whatever its LC and returns true when at least one row
        /// went. GetDeleteSql prepares the same statement as a pair without running it.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_SYDWKJZD_CH_FZZHZB_FB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            cmdParms[0].Value = BXH;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), cmdParms);
            return (rows > 0);
        }

        /// <summary>
        /// Replaces all rows of inBXH with the models in inLst by handing
        /// DbHelperSQL.ExecuteSqlTran one delete followed by one insert per model, in list order.
        /// inBXH only selects what is deleted, and each model is inserted with its own BXH, so a
        /// model carrying another BXH ends up under that key. An empty inLst leaves only the delete
        /// in the list.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB> inLst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete goes in first so that, run in list order, it clears the old rows before
            // the new ones are inserted rather than removing them afterwards.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB ts_cw_sydwkjzd_ch_fzzhzb_fb in inLst)
            {
                cmdList.Add(this.GetAddSql(ts_cw_sydwkjzd_ch_fzzhzb_fb));
            }
            // The delete and all inserts reach ExecuteSqlTran in one call. What happens when one
            // of them fails is decided there, not in this method.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }
        /// <summary>
        /// Prepares, without executing, the same BXH-wide delete as Delete(int), returned as a
        /// text-and-parameters pair for a command list.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_SYDWKJZD_CH_FZZHZB_FB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            cmdParms[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), cmdParms);
        }

        /// <summary>
        /// Prepares the same insert as Add but returns it as SQL text paired with its SqlParameter
        /// array instead of running it, so DeleteAddTran can batch it. Any column change has to be
        /// made in Add and here alike, and the index layout is the same as Add's: 0–1 keys, 2–17
        /// text, 18–64 COL, 65–79 F, 80–94 V.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_CW_SYDWKJZD_CH_FZZHZB_FB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SYDWKJZD_CH_FZZHZB_FB(");
            builder.Append("BXH,LC,BSND,XH,XMMC,XMBH,YFXS,YFXS_DM,ZBHFYHZC,ZBHFYHZC_DM,XMSSZT,XMSSZT_DM,WTYSTSFCZGL,WTYSTSFCZGL_DM,SFWTJW,SFWTJW_DM,YFCG,YFCGZSH,COL1_1,COL1_2,COL1_3,COL2_1,COL2_2,COL2_3,COL2_4,COL2_5,COL2_6,COL2_7,COL2_8,COL3_1,COL3_2,COL4_1,COL4_2,COL4_3,COL5_1,COL5_2,COL5_3,COL5_4,COL6_1,COL6_2,COL6_3,COL6_4,COL6_5,COL6_6,COL6_7,COL6_8,COL6_9,COL6_10,COL6_11,COL6_12,COL6_13,COL6_14,COL6_15,COL6_16,COL6_17,COL6_18,COL6_19,COL6_20,COL6_21,COL7_0,COL7_1,COL8_0,COL8_1,COL9_0,COL9_1,F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BSND,@XH,@XMMC,@XMBH,@YFXS,@YFXS_DM,@ZBHFYHZC,@ZBHFYHZC_DM,@XMSSZT,@XMSSZT_DM,@WTYSTSFCZGL,@WTYSTSFCZGL_DM,@SFWTJW,@SFWTJW_DM,@YFCG,@YFCGZSH,@COL1_1,@COL1_2,@COL1_3,@COL2_1,@COL2_2,@COL2_3,@COL2_4,@COL2_5,@COL2_6,@COL2_7,@COL2_8,@COL3_1,@COL3_2,@COL4_1,@COL4_2,@COL4_3,@COL5_1,@COL5_2,@COL5_3,@COL5_4,@COL6_1,@COL6_2,@COL6_3,@COL6_4,@COL6_5,@COL6_6,@COL6_7,@COL6_8,@COL6_9,@COL6_10,@COL6_11,@COL6_12,@COL6_13,@COL6_14,@COL6_15,@COL6_16,@COL6_17,@COL6_18,@COL6_19,@COL6_20,@COL6_21,@COL7_0,@COL7_1,@COL8_0,@COL8_1,@COL9_0,@COL9_1,@F1,@F2,@F3,@F4,@F5,@F6,@F7,@F8,@F9,@F10,@F11,@F12,@F13,@F14,@F15,@V1,@V2,@V3,@V4,@V5,@V6,@V7,@V8,@V9,@V10,@V11,@V12,@V13,@V14,@V15)");
            // Names, types and sizes repeat Add's array entry for entry, so both inserts send the
            // same values for the same model.
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BSND", SqlDbType.Char, 50), new SqlParameter("@XH", SqlDbType.Char, 50), new SqlParameter("@XMMC", SqlDbType.Char, 50), new SqlParameter("@XMBH", SqlDbType.Char, 50), new SqlParameter("@YFXS", SqlDbType.Char, 50), new SqlParameter("@YFXS_DM", SqlDbType.Char, 50), new SqlParameter("@ZBHFYHZC", SqlDbType.Char, 50), new SqlParameter("@ZBHFYHZC_DM", SqlDbType.Char, 50), new SqlParameter("@XMSSZT", SqlDbType.Char, 50), new SqlParameter("@XMSSZT_DM", SqlDbType.Char, 50), new SqlParameter("@WTYSTSFCZGL", SqlDbType.Char, 50), new SqlParameter("@WTYSTSFCZGL_DM", SqlDbType.Char, 50), new SqlParameter("@SFWTJW", SqlDbType.Char, 50), new SqlParameter("@SFWTJW_DM", SqlDbType.Char, 50), new SqlParameter("@YFCG", SqlDbType.Char, 50), new SqlParameter("@YFCGZSH", SqlDbType.Char, 50),
                new SqlParameter("@COL1_1", SqlDbType.Float, 8), new SqlParameter("@COL1_2", SqlDbType.Float, 8), new SqlParameter("@COL1_3", SqlDbType.Float, 8), new SqlParameter("@COL2_1", SqlDbType.Float, 8), new SqlParameter("@COL2_2", SqlDbType.Float, 8), new SqlParameter("@COL2_3", SqlDbType.Float, 8), new SqlParameter("@COL2_4", SqlDbType.Float, 8), new SqlParameter("@COL2_5", SqlDbType.Float, 8), new SqlParameter("@COL2_6", SqlDbType.Float, 8), new SqlParameter("@COL2_7", SqlDbType.Float, 8), new SqlParameter("@COL2_8", SqlDbType.Float, 8), new SqlParameter("@COL3_1", SqlDbType.Float, 8), new SqlParameter("@COL3_2", SqlDbType.Float, 8), new SqlParameter("@COL4_1", SqlDbType.Float, 8), new SqlParameter("@COL4_2", SqlDbType.Float, 8), new SqlParameter("@COL4_3", SqlDbType.Float, 8), new SqlParameter("@COL5_1", SqlDbType.Float, 8), new SqlParameter("@COL5_2", SqlDbType.Float, 8), new SqlParameter("@COL5_3", SqlDbType.Float, 8), new SqlParameter("@COL5_4", SqlDbType.Float, 8), new SqlParameter("@COL6_1", SqlDbType.Float, 8), new SqlParameter("@COL6_2", SqlDbType.Float, 8), new SqlParameter("@COL6_3", SqlDbType.Float, 8), new SqlParameter("@COL6_4", SqlDbType.Float, 8), new SqlParameter("@COL6_5", SqlDbType.Float, 8), new SqlParameter("@COL6_6", SqlDbType.Float, 8), new SqlParameter("@COL6_7", SqlDbType.Float, 8), new SqlParameter("@COL6_8", SqlDbType.Float, 8), new SqlParameter("@COL6_9", SqlDbType.Float, 8), new SqlParameter("@COL6_10", SqlDbType.Float, 8), new SqlParameter("@COL6_11", SqlDbType.Float, 8), new SqlParameter("@COL6_12", SqlDbType.Float, 8), new SqlParameter("@COL6_13", SqlDbType.Float, 8), new SqlParameter("@COL6_14", SqlDbType.Float, 8), new SqlParameter("@COL6_15", SqlDbType.Float, 8), new SqlParameter("@COL6_16", SqlDbType.Float, 8), new SqlParameter("@COL6_17", SqlDbType.Float, 8), new SqlParameter("@COL6_18", SqlDbType.Float, 8), new SqlParameter("@COL6_19", SqlDbType.Float, 8), new SqlParameter("@COL6_20", SqlDbType.Float, 8), new SqlParameter("@COL6_21", SqlDbType.Float, 8), new SqlParameter("@COL7_0", SqlDbType.Float, 8), new SqlParameter("@COL7_1", SqlDbType.Float, 8), new SqlParameter("@COL8_0", SqlDbType.Float, 8), new SqlParameter("@COL8_1", SqlDbType.Float, 8), new SqlParameter("@COL9_0", SqlDbType.Float, 8), new SqlParameter("@COL9_1", SqlDbType.Float, 8), new SqlParameter("@F1", SqlDbType.Float, 8),
                new SqlParameter("@F2", SqlDbType.Float, 8), new SqlParameter("@F3", SqlDbType.Float, 8), new SqlParameter("@F4", SqlDbType.Float, 8), new SqlParameter("@F5", SqlDbType.Float, 8), new SqlParameter("@F6", SqlDbType.Float, 8), new SqlParameter("@F7", SqlDbType.Float, 8), new SqlParameter("@F8", SqlDbType.Float, 8), new SqlParameter("@F9", SqlDbType.Float, 8), new SqlParameter("@F10", SqlDbType.Float, 8), new SqlParameter("@F11", SqlDbType.Float, 8), new SqlParameter("@F12", SqlDbType.Float, 8), new SqlParameter("@F13", SqlDbType.Float, 8), new SqlParameter("@F14", SqlDbType.Float, 8), new SqlParameter("@F15", SqlDbType.Float, 8), new SqlParameter("@V1", SqlDbType.Char, 50), new SqlParameter("@V2", SqlDbType.Char, 50), new SqlParameter("@V3", SqlDbType.Char, 50), new SqlParameter("@V4", SqlDbType.Char, 50), new SqlParameter("@V5", SqlDbType.Char, 50), new SqlParameter("@V6", SqlDbType.Char, 50), new SqlParameter("@V7", SqlDbType.Char, 50), new SqlParameter("@V8", SqlDbType.Char, 50), new SqlParameter("@V9", SqlDbType.Char, 50), new SqlParameter("@V10", SqlDbType.Char, 50), new SqlParameter("@V11", SqlDbType.Char, 50), new SqlParameter("@V12", SqlDbType.Char, 50), new SqlParameter("@V13", SqlDbType.Char, 50), new SqlParameter("@V14", SqlDbType.Char, 50), new SqlParameter("@V15", SqlDbType.Char, 50)
             };
            cmdParms[0].Value = model.BXH;
            cmdParms[1].Value = model.LC;
            cmdParms[2].Value = model.BSND;
            cmdParms[3].Value = model.XH;
            cmdParms[4].Value = model.XMMC;
            cmdParms[5].Value = model.XMBH;
            cmdParms[6].Value = model.YFXS;
            cmdParms[7].Value = model.YFXS_DM;
            cmdParms[8].Value = model.ZBHFYHZC;
            cmdParms[9].Value = model.ZBHFYHZC_DM;
            cmdParms[10].Value = model.XMSSZT;
            cmdParms[11].Value = model.XMSSZT_DM;
            cmdParms[12].Value = model.WTYSTSFCZGL;
            cmdParms[13].Value = model.WTYSTSFCZGL_DM;
            cmdParms[14].Value = model.SFWTJW;
            cmdParms[15].Value = model.SFWTJW_DM;
            cmdParms[0x10].Value = model.YFCG;
            cmdParms[0x11].Value = model.YFCGZSH;
            // Here too 0x12 = 18 is COL1_1 and decimal 20 is COL1_3. These indices must stay equal
            // to Add's, or the two inserts would store different columns.
            cmdParms[0x12].Value = model.COL1_1;
            cmdParms[0x13].Value = model.COL1_2;
            cmdParms[20].Value = model.COL1_3;
            cmdParms[0x15].Value = model.COL2_1;
            cmdParms[0x16].Value = model.COL2_2;
            cmdParms[0x17].Value = model.COL2_3;
            cmdParms[0x18].Value = model.COL2_4;
            cmdParms[0x19].Value = model.COL2_5;
            cmdParms[0x1a].Value = model.COL2_6;
            cmdParms[0x1b].Value = model.COL2_7;
            cmdParms[0x1c].Value = model.COL2_8;
            cmdParms[0x1d].Value = model.COL3_1;
            cmdParms[0x1e].Value = model.COL3_2;
            cmdParms[0x1f].Value = model.COL4_1;
            cmdParms[0x20].Value = model.COL4_2;
            cmdParms[0x21].Value = model.COL4_3;
            cmdParms[0x22].Value = model.COL5_1;
            cmdParms[0x23].Value = model.COL5_2;
            cmdParms[0x24].Value = model.COL5_3;
            cmdParms[0x25].Value = model.COL5_4;
            cmdParms[0x26].Value = model.COL6_1;
            cmdParms[0x27].Value = model.COL6_2;
            cmdParms[40].Value = model.COL6_3;
            cmdParms[0x29].Value = model.COL6_4;
            cmdParms[0x2a].Value = model.COL6_5;
            cmdParms[0x2b].Value = model.COL6_6;
            cmdParms[0x2c].Value = model.COL6_7;
            cmdParms[0x2d].Value = model.COL6_8;
            cmdParms[0x2e].Value = model.COL6_9;
            cmdParms[0x2f].Value = model.COL6_10;
            cmdParms[0x30].Value = model.COL6_11;
            cmdParms[0x31].Value = model.COL6_12;
            cmdParms[50].Value = model.COL6_13;
            cmdParms[0x33].Value = model.COL6_14;
            cmdParms[0x34].Value = model.COL6_15;
            cmdParms[0x35].Value = model.COL6_16;
            cmdParms[0x36].Value = model.COL6_17;
            cmdParms[0x37].Value = model.COL6_18;
            cmdParms[0x38].Value = model.COL6_19;
            cmdParms[0x39].Value = model.COL6_20;
            cmdParms[0x3a].Value = model.COL6_21;
            cmdParms[0x3b].Value = model.COL7_0;
            cmdParms[60].Value = model.COL7_1;
            cmdParms[0x3d].Value = model.COL8_0;
            cmdParms[0x3e].Value = model.COL8_1;
            cmdParms[0x3f].Value = model.COL9_0;
            cmdParms[0x40].Value = model.COL9_1;
            // F1 sits at 0x41 = 65, as in Add.
            cmdParms[0x41].Value = model.F1;
            cmdParms[0x42].Value = model.F2;
            cmdParms[0x43].Value = model.F3;
            cmdParms[0x44].Value = model.F4;
            cmdParms[0x45].Value = model.F5;
            cmdParms[70].Value = model.F6;
            cmdParms[0x47].Value = model.F7;
            cmdParms[0x48].Value = model.F8;
            cmdParms[0x49].Value = model.F9;
            cmdParms[0x4a].Value = model.F10;
            cmdParms[0x4b].Value = model.F11;
            cmdParms[0x4c].Value = model.F12;
            cmdParms[0x4d].Value = model.F13;
            cmdParms[0x4e].Value = model.F14;
            cmdParms[0x4f].Value = model.F15;
            // V1 at decimal 80 starts the text block, which runs to V15 at 0x5e = 94.
            cmdParms[80].Value = model.V1;
            cmdParms[0x51].Value = model.V2;
            cmdParms[0x52].Value = model.V3;
            cmdParms[0x53].Value = model.V4;
            cmdParms[0x54].Value = model.V5;
            cmdParms[0x55].Value = model.V6;
            cmdParms[0x56].Value = model.V7;
            cmdParms[0x57].Value = model.V8;
            cmdParms[0x58].Value = model.V9;
            cmdParms[0x59].Value = model.V10;
            cmdParms[90].Value = model.V11;
            cmdParms[0x5b].Value = model.V12;
            cmdParms[0x5c].Value = model.V13;
            cmdParms[0x5d].Value = model.V14;
            cmdParms[0x5e].Value = model.V15;
            // The parameter array is stored as the pair's object value and goes with its SQL text
            // into the list that DeleteAddTran passes to ExecuteSqlTran.
            return new KeyValuePair<string, object>(builder.ToString(), cmdParms);
        }
    }
}
