/*
 * Reads and writes rows of table TS_HBS_10121023, a wide table of 60 columns whose rows are
 * addressed by BXH and LC, through DbHelperSQL. Besides BXH, LC, LB, XZQH, JDXZ and ZGSWJ, its
 * columns fall into five prefixed groups, GTFW_, HGZH_, HGCZ_, HGZC_ and JSWT_, each of which ends
 * in two YL text columns and two NUM decimal columns. GetModel and GetList read rows,
 * DataRowToModel turns a row into a Model.TS_HBS_10121023, Delete removes one key, and
 * DeleteAddTran sends a delete by BXH followed by GetAddSql inserts in one ExecuteSqlTran call. No
 * state is kept between calls.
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
    /// 数据访问类:TS_HBS_10121023
    /// </summary>
    public class TS_HBS_10121023
    {
        /// <summary>
        /// Hands BXH and this table's name to DbHelperSQL.GetMaxID and returns whatever it gives
        /// back; the meaning of that number is set by the helper, not here.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121023");
        }
        /// <summary>
        /// Fills a new model from one DataRow: BXH and LC are parsed as int, the 13 columns
        /// GTFW_NUM1, GTFW_NUM2, HGZH_ZHLYNL, HGZH_NUM1, HGZH_NUM2, HGCZ_CZNL, HGCZ_NUM1,
        /// HGCZ_NUM2, HGZC_ZCNL, HGZC_NUM1, HGZC_NUM2, JSWT_NUM1 and JSWT_NUM2 as decimal, and the
        /// other 45 are copied as strings. Every one of the 60 columns must exist in the row, as in
        /// the selects of GetList and GetModel, or the indexer throws ArgumentException.
        /// </summary>
        public Model.TS_HBS_10121023 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121023 model = new Model.TS_HBS_10121023();
            // With a null row the method returns the freshly built model with all properties at
            // their defaults, so a caller gets an object, never null, from this method.
            if (row != null)
            {
                // Each column gets the same two tests: the null test alone would pass a database
                // NULL, which arrives as DBNull.Value, but DBNull's ToString is empty, so the
                // empty-text test skips it and the property keeps its default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // Example: a stored LC of 3 reads as "3" and int.Parse returns 3; a NULL LC is
                    // skipped by the test above and never parsed.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns are copied as ToString gives them, without trimming, so padding
                // stored in the column reaches the model unchanged.
                if ((row["LB"] != null) && (row["LB"].ToString() != ""))
                {
                    model.LB = row["LB"].ToString();
                }
                if ((row["XZQH"] != null) && (row["XZQH"].ToString() != ""))
                {
                    model.XZQH = row["XZQH"].ToString();
                }
                if ((row["JDXZ"] != null) && (row["JDXZ"].ToString() != ""))
                {
                    model.JDXZ = row["JDXZ"].ToString();
                }
                if ((row["ZGSWJ"] != null) && (row["ZGSWJ"].ToString() != ""))
                {
                    model.ZGSWJ = row["ZGSWJ"].ToString();
                }
                // The eight GTFW_ columns run from here to GTFW_NUM2; only the two NUM columns
                // among them are numeric.
                if ((row["GTFW_XH"] != null) && (row["GTFW_XH"].ToString() != ""))
                {
                    model.GTFW_XH = row["GTFW_XH"].ToString();
                }
                if ((row["GTFW_ZSPM"] != null) && (row["GTFW_ZSPM"].ToString() != ""))
                {
                    model.GTFW_ZSPM = row["GTFW_ZSPM"].ToString();
                }
                if ((row["GTFW_ZSZM"] != null) && (row["GTFW_ZSZM"].ToString() != ""))
                {
                    model.GTFW_ZSZM = row["GTFW_ZSZM"].ToString();
                }
                if ((row["GTFW_GTFWMS"] != null) && (row["GTFW_GTFWMS"].ToString() != ""))
                {
                    model.GTFW_GTFWMS = row["GTFW_GTFWMS"].ToString();
                }
                if ((row["GTFW_YL1"] != null) && (row["GTFW_YL1"].ToString() != ""))
                {
                    model.GTFW_YL1 = row["GTFW_YL1"].ToString();
                }
                if ((row["GTFW_YL2"] != null) && (row["GTFW_YL2"].ToString() != ""))
                {
                    model.GTFW_YL2 = row["GTFW_YL2"].ToString();
                }
                // Example: a stored 0.25 becomes "0.25" under the current culture and
                // decimal.Parse, also using the current culture, returns 0.25, so the round trip
                // holds even where the decimal separator is a comma.
                if ((row["GTFW_NUM1"] != null) && (row["GTFW_NUM1"].ToString() != ""))
                {
                    model.GTFW_NUM1 = decimal.Parse(row["GTFW_NUM1"].ToString());
                }
                if ((row["GTFW_NUM2"] != null) && (row["GTFW_NUM2"].ToString() != ""))
                {
                    model.GTFW_NUM2 = decimal.Parse(row["GTFW_NUM2"].ToString());
                }
                // The twelve HGZH_ columns run from here to HGZH_NUM2; ZHLYNL, NUM1 and NUM2 are
                // the decimal ones.
                if ((row["HGZH_SSBM"] != null) && (row["HGZH_SSBM"].ToString() != ""))
                {
                    model.HGZH_SSBM = row["HGZH_SSBM"].ToString();
                }
                if ((row["HGZH_SSMC"] != null) && (row["HGZH_SSMC"].ToString() != ""))
                {
                    model.HGZH_SSMC = row["HGZH_SSMC"].ToString();
                }
                if ((row["HGZH_ZSPM"] != null) && (row["HGZH_ZSPM"].ToString() != ""))
                {
                    model.HGZH_ZSPM = row["HGZH_ZSPM"].ToString();
                }
                if ((row["HGZH_ZSZM"] != null) && (row["HGZH_ZSZM"].ToString() != ""))
                {
                    model.HGZH_ZSZM = row["HGZH_ZSZM"].ToString();
                }
                if ((row["HGZH_ZHLYGT"] != null) && (row["HGZH_ZHLYGT"].ToString() != ""))
                {
                    model.HGZH_ZHLYGT = row["HGZH_ZHLYGT"].ToString();
                }
                if ((row["HGZH_ZHLYCW"] != null) && (row["HGZH_ZHLYCW"].ToString() != ""))
                {
                    model.HGZH_ZHLYCW = row["HGZH_ZHLYCW"].ToString();
                }
                if ((row["HGZH_ZHLYFS"] != null) && (row["HGZH_ZHLYFS"].ToString() != ""))
                {
                    model.HGZH_ZHLYFS = row["HGZH_ZHLYFS"].ToString();
                }
                if ((row["HGZH_ZHLYNL"] != null) && (row["HGZH_ZHLYNL"].ToString() != ""))
                {
                    // Parsed as decimal like the NUM columns; if this column ever held text that
                    // is not a number, decimal.Parse would throw FormatException and the whole
                    // conversion would stop, with no model returned.
                    model.HGZH_ZHLYNL = decimal.Parse(row["HGZH_ZHLYNL"].ToString());
                }
                if ((row["HGZH_YL1"] != null) && (row["HGZH_YL1"].ToString() != ""))
                {
                    model.HGZH_YL1 = row["HGZH_YL1"].ToString();
                }
                if ((row["HGZH_YL2"] != null) && (row["HGZH_YL2"].ToString() != ""))
                {
                    model.HGZH_YL2 = row["HGZH_YL2"].ToString();
                }
                if ((row["HGZH_NUM1"] != null) && (row["HGZH_NUM1"].ToString() != ""))
                {
                    model.HGZH_NUM1 = decimal.Parse(row["HGZH_NUM1"].ToString());
                }
                if ((row["HGZH_NUM2"] != null) && (row["HGZH_NUM2"].ToString() != ""))
                {
                    model.HGZH_NUM2 = decimal.Parse(row["HGZH_NUM2"].ToString());
                }
                // The eleven HGCZ_ columns run from here to HGCZ_NUM2; CZNL, NUM1 and NUM2 are the
                // decimal ones.
                if ((row["HGCZ_SSBM"] != null) && (row["HGCZ_SSBM"].ToString() != ""))
                {
                    model.HGCZ_SSBM = row["HGCZ_SSBM"].ToString();
                }
                if ((row["HGCZ_SSMC"] != null) && (row["HGCZ_SSMC"].ToString() != ""))
                {
                    model.HGCZ_SSMC = row["HGCZ_SSMC"].ToString();
                }
                if ((row["HGCZ_ZSPM"] != null) && (row["HGCZ_ZSPM"].ToString() != ""))
                {
                    model.HGCZ_ZSPM = row["HGCZ_ZSPM"].ToString();
                }
                if ((row["HGCZ_ZSZM"] != null) && (row["HGCZ_ZSZM"].ToString() != ""))
                {
                    model.HGCZ_ZSZM = row["HGCZ_ZSZM"].ToString();
                }
                if ((row["HGCZ_CZGTFWLY"] != null) && (row["HGCZ_CZGTFWLY"].ToString() != ""))
                {
                    model.HGCZ_CZGTFWLY = row["HGCZ_CZGTFWLY"].ToString();
                }
                if ((row["HGCZ_CZFS"] != null) && (row["HGCZ_CZFS"].ToString() != ""))
                {
                    model.HGCZ_CZFS = row["HGCZ_CZFS"].ToString();
                }
                // Decimal parse in the same pattern as HGZH_ZHLYNL; a NULL leaves the property at
                // its default rather than setting it to zero.
                if ((row["HGCZ_CZNL"] != null) && (row["HGCZ_CZNL"].ToString() != ""))
                {
                    model.HGCZ_CZNL = decimal.Parse(row["HGCZ_CZNL"].ToString());
                }
                if ((row["HGCZ_YL1"] != null) && (row["HGCZ_YL1"].ToString() != ""))
                {
                    model.HGCZ_YL1 = row["HGCZ_YL1"].ToString();
                }
                if ((row["HGCZ_YL2"] != null) && (row["HGCZ_YL2"].ToString() != ""))
                {
                    model.HGCZ_YL2 = row["HGCZ_YL2"].ToString();
                }
                if ((row["HGCZ_NUM1"] != null) && (row["HGCZ_NUM1"].ToString() != ""))
                {
                    model.HGCZ_NUM1 = decimal.Parse(row["HGCZ_NUM1"].ToString());
                }
                if ((row["HGCZ_NUM2"] != null) && (row["HGCZ_NUM2"].ToString() != ""))
                {
                    model.HGCZ_NUM2 = decimal.Parse(row["HGCZ_NUM2"].ToString());
                }
                // The ten HGZC_ columns run from here to HGZC_NUM2; ZCNL, NUM1 and NUM2 are the
                // decimal ones.
                if ((row["HGZC_SSBM"] != null) && (row["HGZC_SSBM"].ToString() != ""))
                {
                    model.HGZC_SSBM = row["HGZC_SSBM"].ToString();
                }
                if ((row["HGZC_SSMC"] != null) && (row["HGZC_SSMC"].ToString() != ""))
                {
                    model.HGZC_SSMC = row["HGZC_SSMC"].ToString();
                }
                if ((row["HGZC_JBQK"] != null) && (row["HGZC_JBQK"].ToString() != ""))
                {
                    model.HGZC_JBQK = row["HGZC_JBQK"].ToString();
                }
                if ((row["HGZC_ZSPM"] != null) && (row["HGZC_ZSPM"].ToString() != ""))
                {
                    model.HGZC_ZSPM = row["HGZC_ZSPM"].ToString();
                }
                if ((row["HGZC_ZSZM"] != null) && (row["HGZC_ZSZM"].ToString() != ""))
                {
                    model.HGZC_ZSZM = row["HGZC_ZSZM"].ToString();
                }
                // Decimal parse; an empty or NULL HGZC_ZCNL is skipped by the test above.
                if ((row["HGZC_ZCNL"] != null) && (row["HGZC_ZCNL"].ToString() != ""))
                {
                    model.HGZC_ZCNL = decimal.Parse(row["HGZC_ZCNL"].ToString());
                }
                if ((row["HGZC_YL1"] != null) && (row["HGZC_YL1"].ToString() != ""))
                {
                    model.HGZC_YL1 = row["HGZC_YL1"].ToString();
                }
                if ((row["HGZC_YL2"] != null) && (row["HGZC_YL2"].ToString() != ""))
                {
                    model.HGZC_YL2 = row["HGZC_YL2"].ToString();
                }
                if ((row["HGZC_NUM1"] != null) && (row["HGZC_NUM1"].ToString() != ""))
                {
                    model.HGZC_NUM1 = decimal.Parse(row["HGZC_NUM1"].ToString());
                }
                if ((row["HGZC_NUM2"] != null) && (row["HGZC_NUM2"].ToString() != ""))
                {
                    model.HGZC_NUM2 = decimal.Parse(row["HGZC_NUM2"].ToString());
                }
                // The thirteen JSWT_ columns run from here to the end of the row; only NUM1 and
                // NUM2 are numeric, the other eleven are copied as text.
                if ((row["JSWT_XH"] != null) && (row["JSWT_XH"].ToString() != ""))
                {
                    model.JSWT_XH = row["JSWT_XH"].ToString();
                }
                if ((row["JSWT_LX"] != null) && (row["JSWT_LX"].ToString() != ""))
                {
                    model.JSWT_LX = row["JSWT_LX"].ToString();
                }
                if ((row["JSWT_WTDWMC"] != null) && (row["JSWT_WTDWMC"].ToString() != ""))
                {
                    model.JSWT_WTDWMC = row["JSWT_WTDWMC"].ToString();
                }
                if ((row["JSWT_NSRSBH"] != null) && (row["JSWT_NSRSBH"].ToString() != ""))
                {
                    model.JSWT_NSRSBH = row["JSWT_NSRSBH"].ToString();
                }
                if ((row["JSWT_ZSPM"] != null) && (row["JSWT_ZSPM"].ToString() != ""))
                {
                    model.JSWT_ZSPM = row["JSWT_ZSPM"].ToString();
                }
                if ((row["JSWT_ZSZM"] != null) && (row["JSWT_ZSZM"].ToString() != ""))
                {
                    model.JSWT_ZSZM = row["JSWT_ZSZM"].ToString();
                }
                if ((row["JSWT_CZFS"] != null) && (row["JSWT_CZFS"].ToString() != ""))
                {
                    model.JSWT_CZFS = row["JSWT_CZFS"].ToString();
                }
                if ((row["JSWT_ZZHFXSM"] != null) && (row["JSWT_ZZHFXSM"].ToString() != ""))
                {
                    model.JSWT_ZZHFXSM = row["JSWT_ZZHFXSM"].ToString();
                }
                if ((row["JSWT_LXDH"] != null) && (row["JSWT_LXDH"].ToString() != ""))
                {
                    model.JSWT_LXDH = row["JSWT_LXDH"].ToString();
                }
                if ((row["JSWT_YL1"] != null) && (row["JSWT_YL1"].ToString() != ""))
                {
                    model.JSWT_YL1 = row["JSWT_YL1"].ToString();
                }
                if ((row["JSWT_YL2"] != null) && (row["JSWT_YL2"].ToString() != ""))
                {
                    model.JSWT_YL2 = row["JSWT_YL2"].ToString();
                }
                if ((row["JSWT_NUM1"] != null) && (row["JSWT_NUM1"].ToString() != ""))
                {
                    model.JSWT_NUM1 = decimal.Parse(row["JSWT_NUM1"].ToString());
                }
                if ((row["JSWT_NUM2"] != null) && (row["JSWT_NUM2"].ToString() != ""))
                {
                    model.JSWT_NUM2 = decimal.Parse(row["JSWT_NUM2"].ToString());
                }
            }
            // The model is returned whether or not any column was filled, so a row of all NULLs
            // yields an all-default model.
            return model;
        }

        /// <summary>
        /// Reads every column in the same order as GetModel, so each row of the returned table fits
        /// DataRowToModel.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,LB,XZQH,JDXZ,ZGSWJ,GTFW_XH,GTFW_ZSPM,GTFW_ZSZM,GTFW_GTFWMS,GTFW_YL1,GTFW_YL2,GTFW_NUM1,GTFW_NUM2,HGZH_SSBM,HGZH_SSMC,HGZH_ZSPM,HGZH_ZSZM,HGZH_ZHLYGT,HGZH_ZHLYCW,HGZH_ZHLYFS,HGZH_ZHLYNL,HGZH_YL1,HGZH_YL2,HGZH_NUM1,HGZH_NUM2,HGCZ_SSBM,HGCZ_SSMC,HGCZ_ZSPM,HGCZ_ZSZM,HGCZ_CZGTFWLY,HGCZ_CZFS,HGCZ_CZNL,HGCZ_YL1,HGCZ_YL2,HGCZ_NUM1,HGCZ_NUM2,HGZC_SSBM,HGZC_SSMC,HGZC_JBQK,HGZC_ZSPM,HGZC_ZSZM,HGZC_ZCNL,HGZC_YL1,HGZC_YL2,HGZC_NUM1,HGZC_NUM2,JSWT_XH,JSWT_LX,JSWT_WTDWMC,JSWT_NSRSBH,JSWT_ZSPM,JSWT_ZSZM,JSWT_CZFS,JSWT_ZZHFXSM,JSWT_LXDH,JSWT_YL1,JSWT_YL2,JSWT_NUM1,JSWT_NUM2 ");
            builder.Append(" FROM TS_HBS_10121023 ");
            // strWhere is pasted after the word where as SQL text: "BXH=5" gives "... FROM
            // TS_HBS_10121023  where BXH=5", an empty or all-blank string adds no filter and
            // returns every row, and a null string throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The text goes to DbHelperSQL.Query with no parameters, so any value used in strWhere
            // has to be written into the string itself.
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Prepares, but does not run, the insert for one model; the returned pair holds the SQL
        /// text as key and the SqlParameter array boxed as object as value, the form DeleteAddTran
        /// collects for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121023 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121023(");
            builder.Append("BXH,LC,LB,XZQH,JDXZ,ZGSWJ,GTFW_XH,GTFW_ZSPM,GTFW_ZSZM,GTFW_GTFWMS,GTFW_YL1,GTFW_YL2,GTFW_NUM1,GTFW_NUM2,HGZH_SSBM,HGZH_SSMC,HGZH_ZSPM,HGZH_ZSZM,HGZH_ZHLYGT,HGZH_ZHLYCW,HGZH_ZHLYFS,HGZH_ZHLYNL,HGZH_YL1,HGZH_YL2,HGZH_NUM1,HGZH_NUM2,HGCZ_SSBM,HGCZ_SSMC,HGCZ_ZSPM,HGCZ_ZSZM,HGCZ_CZGTFWLY,HGCZ_CZFS,HGCZ_CZNL,HGCZ_YL1,HGCZ_YL2,HGCZ_NUM1,HGCZ_NUM2,HGZC_SSBM,HGZC_SSMC,HGZC_JBQK,HGZC_ZSPM,HGZC_ZSZM,HGZC_ZCNL,HGZC_YL1,HGZC_YL2,HGZC_NUM1,HGZC_NUM2,JSWT_XH,JSWT_LX,JSWT_WTDWMC,JSWT_NSRSBH,JSWT_ZSPM,JSWT_ZSZM,JSWT_CZFS,JSWT_ZZHFXSM,JSWT_LXDH,JSWT_YL1,JSWT_YL2,JSWT_NUM1,JSWT_NUM2)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@LB,@XZQH,@JDXZ,@ZGSWJ,@GTFW_XH,@GTFW_ZSPM,@GTFW_ZSZM,@GTFW_GTFWMS,@GTFW_YL1,@GTFW_YL2,@GTFW_NUM1,@GTFW_NUM2,@HGZH_SSBM,@HGZH_SSMC,@HGZH_ZSPM,@HGZH_ZSZM,@HGZH_ZHLYGT,@HGZH_ZHLYCW,@HGZH_ZHLYFS,@HGZH_ZHLYNL,@HGZH_YL1,@HGZH_YL2,@HGZH_NUM1,@HGZH_NUM2,@HGCZ_SSBM,@HGCZ_SSMC,@HGCZ_ZSPM,@HGCZ_ZSZM,@HGCZ_CZGTFWLY,@HGCZ_CZFS,@HGCZ_CZNL,@HGCZ_YL1,@HGCZ_YL2,@HGCZ_NUM1,@HGCZ_NUM2,@HGZC_SSBM,@HGZC_SSMC,@HGZC_JBQK,@HGZC_ZSPM,@HGZC_ZSZM,@HGZC_ZCNL,@HGZC_YL1,@HGZC_YL2,@HGZC_NUM1,@HGZC_NUM2,@JSWT_XH,@JSWT_LX,@JSWT_WTDWMC,@JSWT_NSRSBH,@JSWT_ZSPM,@JSWT_ZSZM,@JSWT_CZFS,@JSWT_ZZHFXSM,@JSWT_LXDH,@JSWT_YL1,@JSWT_YL2,@JSWT_NUM1,@JSWT_NUM2)");
            // The 60 parameters follow the column list and placeholder list above position by
            // position: ints for BXH and LC sized 4 bytes, Decimal for the 13 numeric columns and
            // VarChar sized 500 for the rest. A column added to the lists needs its parameter at
            // the matching position here and a Value line below.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LB", SqlDbType.VarChar, 500), new SqlParameter("@XZQH", SqlDbType.VarChar, 500), new SqlParameter("@JDXZ", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWJ", SqlDbType.VarChar, 500), new SqlParameter("@GTFW_XH", SqlDbType.VarChar, 500), new SqlParameter("@GTFW_ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@GTFW_ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@GTFW_GTFWMS", SqlDbType.VarChar, 500), new SqlParameter("@GTFW_YL1", SqlDbType.VarChar, 500), new SqlParameter("@GTFW_YL2", SqlDbType.VarChar, 500), new SqlParameter("@GTFW_NUM1", SqlDbType.Decimal, 9), new SqlParameter("@GTFW_NUM2", SqlDbType.Decimal, 9), new SqlParameter("@HGZH_SSBM", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_SSMC", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_ZHLYGT", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_ZHLYCW", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_ZHLYFS", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_ZHLYNL", SqlDbType.Decimal, 9), new SqlParameter("@HGZH_YL1", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_YL2", SqlDbType.VarChar, 500), new SqlParameter("@HGZH_NUM1", SqlDbType.Decimal, 9), new SqlParameter("@HGZH_NUM2", SqlDbType.Decimal, 9), new SqlParameter("@HGCZ_SSBM", SqlDbType.VarChar, 500), new SqlParameter("@HGCZ_SSMC", SqlDbType.VarChar, 500), new SqlParameter("@HGCZ_ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@HGCZ_ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@HGCZ_CZGTFWLY", SqlDbType.VarChar, 500), new SqlParameter("@HGCZ_CZFS", SqlDbType.VarChar, 500), new SqlParameter("@HGCZ_CZNL", SqlDbType.Decimal, 9), new SqlParameter("@HGCZ_YL1", SqlDbType.VarChar, 500), new SqlParameter("@HGCZ_YL2", SqlDbType.VarChar, 500), new SqlParameter("@HGCZ_NUM1", SqlDbType.Decimal, 9), new SqlParameter("@HGCZ_NUM2", SqlDbType.Decimal, 9), new SqlParameter("@HGZC_SSBM", SqlDbType.VarChar, 500), new SqlParameter("@HGZC_SSMC", SqlDbType.VarChar, 500), new SqlParameter("@HGZC_JBQK", SqlDbType.VarChar, 500), new SqlParameter("@HGZC_ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@HGZC_ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@HGZC_ZCNL", SqlDbType.Decimal, 9), new SqlParameter("@HGZC_YL1", SqlDbType.VarChar, 500), new SqlParameter("@HGZC_YL2", SqlDbType.VarChar, 500), new SqlParameter("@HGZC_NUM1", SqlDbType.Decimal, 9), new SqlParameter("@HGZC_NUM2", SqlDbType.Decimal, 9), new SqlParameter("@JSWT_XH", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_LX", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_WTDWMC", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_CZFS", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_ZZHFXSM", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_LXDH", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_YL1", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_YL2", SqlDbType.VarChar, 500), new SqlParameter("@JSWT_NUM1", SqlDbType.Decimal, 9), new SqlParameter("@JSWT_NUM2", SqlDbType.Decimal, 9) };
            // Values are assigned by index, so each index must name the same column as the
            // parameter in that slot: 0 and 1 are BXH and LC, 2 to 5 LB to ZGSWJ, and 6 to 13 the
            // GTFW_ group. A string property left null sets Value to null, which SqlClient treats
            // as a missing parameter, not as SQL NULL.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.LB;
            parameters[3].Value = model.XZQH;
            parameters[4].Value = model.JDXZ;
            parameters[5].Value = model.ZGSWJ;
            parameters[6].Value = model.GTFW_XH;
            parameters[7].Value = model.GTFW_ZSPM;
            parameters[8].Value = model.GTFW_ZSZM;
            parameters[9].Value = model.GTFW_GTFWMS;
            parameters[10].Value = model.GTFW_YL1;
            parameters[11].Value = model.GTFW_YL2;
            parameters[12].Value = model.GTFW_NUM1;
            parameters[13].Value = model.GTFW_NUM2;
            // Indexes 14 to 25 hold the twelve HGZH_ columns, with ZHLYNL at 21 and NUM1 and NUM2
            // at 24 and 25.
            parameters[14].Value = model.HGZH_SSBM;
            parameters[15].Value = model.HGZH_SSMC;
            parameters[16].Value = model.HGZH_ZSPM;
            parameters[17].Value = model.HGZH_ZSZM;
            parameters[18].Value = model.HGZH_ZHLYGT;
            parameters[19].Value = model.HGZH_ZHLYCW;
            parameters[20].Value = model.HGZH_ZHLYFS;
            parameters[21].Value = model.HGZH_ZHLYNL;
            parameters[22].Value = model.HGZH_YL1;
            parameters[23].Value = model.HGZH_YL2;
            parameters[24].Value = model.HGZH_NUM1;
            parameters[25].Value = model.HGZH_NUM2;
            // Indexes 26 to 36 hold the eleven HGCZ_ columns, with CZNL at 32.
            parameters[26].Value = model.HGCZ_SSBM;
            parameters[27].Value = model.HGCZ_SSMC;
            parameters[28].Value = model.HGCZ_ZSPM;
            parameters[29].Value = model.HGCZ_ZSZM;
            parameters[30].Value = model.HGCZ_CZGTFWLY;
            parameters[31].Value = model.HGCZ_CZFS;
            parameters[32].Value = model.HGCZ_CZNL;
            parameters[33].Value = model.HGCZ_YL1;
            parameters[34].Value = model.HGCZ_YL2;
            parameters[35].Value = model.HGCZ_NUM1;
            parameters[36].Value = model.HGCZ_NUM2;
            // Indexes 37 to 46 hold the ten HGZC_ columns, with ZCNL at 42.
            parameters[37].Value = model.HGZC_SSBM;
            parameters[38].Value = model.HGZC_SSMC;
            parameters[39].Value = model.HGZC_JBQK;
            parameters[40].Value = model.HGZC_ZSPM;
            parameters[41].Value = model.HGZC_ZSZM;
            parameters[42].Value = model.HGZC_ZCNL;
            parameters[43].Value = model.HGZC_YL1;
            parameters[44].Value = model.HGZC_YL2;
            parameters[45].Value = model.HGZC_NUM1;
            parameters[46].Value = model.HGZC_NUM2;
            // Indexes 47 to 59 hold the thirteen JSWT_ columns, the last of the 60 slots.
            parameters[47].Value = model.JSWT_XH;
            parameters[48].Value = model.JSWT_LX;
            parameters[49].Value = model.JSWT_WTDWMC;
            parameters[50].Value = model.JSWT_NSRSBH;
            parameters[51].Value = model.JSWT_ZSPM;
            parameters[52].Value = model.JSWT_ZSZM;
            parameters[53].Value = model.JSWT_CZFS;
            parameters[54].Value = model.JSWT_ZZHFXSM;
            parameters[55].Value = model.JSWT_LXDH;
            parameters[56].Value = model.JSWT_YL1;
            parameters[57].Value = model.JSWT_YL2;
            parameters[58].Value = model.JSWT_NUM1;
            parameters[59].Value = model.JSWT_NUM2;
            // Nothing runs here; the command only reaches the database when DeleteAddTran passes
            // it on.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the row with this BXH and LC pair, using typed parameters rather than text.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121023 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // ExecuteSql's affected-row count decides the result: true for one or more rows
            // deleted, false for none.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up one row by BXH and LC and returns it as a model, or null when there is none.
        /// </summary>
        public Model.TS_HBS_10121023 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,LB,XZQH,JDXZ,ZGSWJ,GTFW_XH,GTFW_ZSPM,GTFW_ZSZM,GTFW_GTFWMS,GTFW_YL1,GTFW_YL2,GTFW_NUM1,GTFW_NUM2,HGZH_SSBM,HGZH_SSMC,HGZH_ZSPM,HGZH_ZSZM,HGZH_ZHLYGT,HGZH_ZHLYCW,HGZH_ZHLYFS,HGZH_ZHLYNL,HGZH_YL1,HGZH_YL2,HGZH_NUM1,HGZH_NUM2,HGCZ_SSBM,HGCZ_SSMC,HGCZ_ZSPM,HGCZ_ZSZM,HGCZ_CZGTFWLY,HGCZ_CZFS,HGCZ_CZNL,HGCZ_YL1,HGCZ_YL2,HGCZ_NUM1,HGCZ_NUM2,HGZC_SSBM,HGZC_SSMC,HGZC_JBQK,HGZC_ZSPM,HGZC_ZSZM,HGZC_ZCNL,HGZC_YL1,HGZC_YL2,HGZC_NUM1,HGZC_NUM2,JSWT_XH,JSWT_LX,JSWT_WTDWMC,JSWT_NSRSBH,JSWT_ZSPM,JSWT_ZSZM,JSWT_CZFS,JSWT_ZZHFXSM,JSWT_LXDH,JSWT_YL1,JSWT_YL2,JSWT_NUM1,JSWT_NUM2 from TS_HBS_10121023 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // The query is expected to return one table, read as Tables[0], holding the same 60
            // columns as GetList.
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is converted, so if several rows share the pair, the others are
            // dropped without notice.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            // A null return means no row matched; callers must check for it before using the
            // model.
            return null;
        }
        /// <summary>
        /// Swaps the stored rows of inBXH for the models in lst: the command list gets one delete
        /// and then one insert per model in list order, and is handed to ExecuteSqlTran in a single
        /// call.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121023> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121023 ");
                // The filter uses BXH only, so every row under inBXH goes, whatever its LC, before
                // the inserts are listed.
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert carries the BXH and LC of its own model; nothing here checks them
            // against inBXH. An empty lst leaves the delete alone in the list, and a null lst
            // throws here, before any command is sent.
            foreach (Model.TS_HBS_10121023 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The order in cmdLst is the order handed over: the delete first, then the inserts.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
