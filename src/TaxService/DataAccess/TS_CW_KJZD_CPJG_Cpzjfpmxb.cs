/*
 * Loads rows of the 18-column TS_CW_KJZD_CPJG_Cpzjfpmxb table into models and replaces the full
 * set of rows for one BXH. GetList selects the columns in the same order in which DataRowToModel
 * and GetAddSql handle them: BXH, LC and XM first, then fifteen decimal columns. DeleteAddTran
 * queues a delete by BXH ahead of one insert per model and sends the queue to
 * DbHelperSQL.ExecuteSqlTran. The instance carries no state.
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
    /// 数据访问类:TS_CW_KJZD_CPJG_Cpzjfpmxb
    /// </summary>
    public class TS_CW_KJZD_CPJG_Cpzjfpmxb
    {
        /// <summary>
        /// Returns what DbHelperSQL.GetMaxID yields for the BXH column of this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_KJZD_CPJG_Cpzjfpmxb");
        }
        /// <summary>
        /// The Model qualifier is needed because the unqualified name inside this class means the
        /// class itself. The row must hold all 18 columns, because a missing one throws on
        /// indexing. GetList's rows satisfy this.
        /// </summary>
        public Model.TS_CW_KJZD_CPJG_Cpzjfpmxb DataRowToModel(DataRow row)
        {
            Model.TS_CW_KJZD_CPJG_Cpzjfpmxb model = new Model.TS_CW_KJZD_CPJG_Cpzjfpmxb();
            // A null row gives a model whose every property is left at its default.
            if (row != null)
            {
                // DBNull stringifies to an empty string, so any NULL column is skipped and its
                // property keeps its default. BXH and LC must hold whole-number text, because
                // int.Parse throws on "2.5".
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // XM is read third here, matching its position in the select list, and is the only
                // column copied as plain text.
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                // CPXSE and the fourteen columns after it are all parsed with decimal.Parse. A
                // stored 3200.40 becomes "3200.40" and then 3200.40m, and text that is not numeric
                // throws.
                if ((row["CPXSE"] != null) && (row["CPXSE"].ToString() != ""))
                {
                    model.CPXSE = decimal.Parse(row["CPXSE"].ToString());
                }
                if ((row["CPFJ_BL"] != null) && (row["CPFJ_BL"].ToString() != ""))
                {
                    model.CPFJ_BL = decimal.Parse(row["CPFJ_BL"].ToString());
                }
                if ((row["CPFJ_JJ"] != null) && (row["CPFJ_JJ"].ToString() != ""))
                {
                    model.CPFJ_JJ = decimal.Parse(row["CPFJ_JJ"].ToString());
                }
                if ((row["CPFJ_TJJJ"] != null) && (row["CPFJ_TJJJ"].ToString() != ""))
                {
                    model.CPFJ_TJJJ = decimal.Parse(row["CPFJ_TJJJ"].ToString());
                }
                if ((row["CPFJ_XJ"] != null) && (row["CPFJ_XJ"].ToString() != ""))
                {
                    model.CPFJ_XJ = decimal.Parse(row["CPFJ_XJ"].ToString());
                }
                if ((row["ZJJE"] != null) && (row["ZJJE"].ToString() != ""))
                {
                    model.ZJJE = decimal.Parse(row["ZJJE"].ToString());
                }
                if ((row["CPGY_BL"] != null) && (row["CPGY_BL"].ToString() != ""))
                {
                    model.CPGY_BL = decimal.Parse(row["CPGY_BL"].ToString());
                }
                if ((row["CPGY_JTJJ"] != null) && (row["CPGY_JTJJ"].ToString() != ""))
                {
                    model.CPGY_JTJJ = decimal.Parse(row["CPGY_JTJJ"].ToString());
                }
                if ((row["CPGY_QJJJ"] != null) && (row["CPGY_QJJJ"].ToString() != ""))
                {
                    model.CPGY_QJJJ = decimal.Parse(row["CPGY_QJJJ"].ToString());
                }
                if ((row["CPGY_SJSJ"] != null) && (row["CPGY_SJSJ"].ToString() != ""))
                {
                    model.CPGY_SJSJ = decimal.Parse(row["CPGY_SJSJ"].ToString());
                }
                if ((row["CPYWF_FXJG"] != null) && (row["CPYWF_FXJG"].ToString() != ""))
                {
                    model.CPYWF_FXJG = decimal.Parse(row["CPYWF_FXJG"].ToString());
                }
                if ((row["CPYWF_SJXSJG"] != null) && (row["CPYWF_SJXSJG"].ToString() != ""))
                {
                    model.CPYWF_SJXSJG = decimal.Parse(row["CPYWF_SJXSJG"].ToString());
                }
                if ((row["CPYWF_SJYX"] != null) && (row["CPYWF_SJYX"].ToString() != ""))
                {
                    model.CPYWF_SJYX = decimal.Parse(row["CPYWF_SJYX"].ToString());
                }
                if ((row["CPYWF_XJ"] != null) && (row["CPYWF_XJ"].ToString() != ""))
                {
                    model.CPYWF_XJ = decimal.Parse(row["CPYWF_XJ"].ToString());
                }
                if ((row["CPDXF"] != null) && (row["CPDXF"].ToString() != ""))
                {
                    // CPDXF is the last column read, matching the end of GetList's select list and
                    // the final insert parameter.
                    model.CPDXF = decimal.Parse(row["CPDXF"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // This column list sets the schema that DataRowToModel relies on, and a column added
            // here also needs reading there and inserting in GetAddSql.
            builder.Append("select BXH,LC,XM,CPXSE,CPFJ_BL,CPFJ_JJ,CPFJ_TJJJ,CPFJ_XJ,ZJJE,CPGY_BL,CPGY_JTJJ,CPGY_QJJJ,CPGY_SJSJ,CPYWF_FXJG,CPYWF_SJXSJG,CPYWF_SJYX,CPYWF_XJ,CPDXF ");
            builder.Append(" FROM TS_CW_KJZD_CPJG_Cpzjfpmxb ");
            // strWhere must not be null because Trim is called on it. Blank text returns all rows,
            // and other text follows "where" as given, so it must be valid SQL over these columns.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert with 18 named placeholders and returns the text with its parameter
        /// array, boxed as object, for DeleteAddTran's command list.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_KJZD_CPJG_Cpzjfpmxb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_KJZD_CPJG_Cpzjfpmxb(");
            builder.Append("BXH,LC,XM,CPXSE,CPFJ_BL,CPFJ_JJ,CPFJ_TJJJ,CPFJ_XJ,ZJJE,CPGY_BL,CPGY_JTJJ,CPGY_QJJJ,CPGY_SJSJ,CPYWF_FXJG,CPYWF_SJXSJG,CPYWF_SJYX,CPYWF_XJ,CPDXF)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XM,@CPXSE,@CPFJ_BL,@CPFJ_JJ,@CPFJ_TJJJ,@CPFJ_XJ,@ZJJE,@CPGY_BL,@CPGY_JTJJ,@CPGY_QJJJ,@CPGY_SJSJ,@CPYWF_FXJG,@CPYWF_SJXSJG,@CPYWF_SJYX,@CPYWF_XJ,@CPDXF)");
            // Index 0 is @BXH and 1 is @LC (Int, size 4), and 2 is @XM (VarChar, length 500).
            // Indexes 3 to 17 are the decimal parameters with size 9, in select-list order from
            // @CPXSE to @CPDXF.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@CPXSE", SqlDbType.Decimal, 9), new SqlParameter("@CPFJ_BL", SqlDbType.Decimal, 9), new SqlParameter("@CPFJ_JJ", SqlDbType.Decimal, 9), new SqlParameter("@CPFJ_TJJJ", SqlDbType.Decimal, 9), new SqlParameter("@CPFJ_XJ", SqlDbType.Decimal, 9), new SqlParameter("@ZJJE", SqlDbType.Decimal, 9), new SqlParameter("@CPGY_BL", SqlDbType.Decimal, 9), new SqlParameter("@CPGY_JTJJ", SqlDbType.Decimal, 9), new SqlParameter("@CPGY_QJJJ", SqlDbType.Decimal, 9), new SqlParameter("@CPGY_SJSJ", SqlDbType.Decimal, 9), new SqlParameter("@CPYWF_FXJG", SqlDbType.Decimal, 9), new SqlParameter("@CPYWF_SJXSJG", SqlDbType.Decimal, 9), new SqlParameter("@CPYWF_SJYX", SqlDbType.Decimal, 9), new SqlParameter("@CPYWF_XJ", SqlDbType.Decimal, 9), new SqlParameter("@CPDXF", SqlDbType.Decimal, 9) };
            // These assignments depend on the array order above. For example, index 8 must be ZJJE
            // and index 13 CPYWF_FXJG, so moving an entry in the array means renumbering here.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XM;
            parameters[3].Value = model.CPXSE;
            parameters[4].Value = model.CPFJ_BL;
            parameters[5].Value = model.CPFJ_JJ;
            parameters[6].Value = model.CPFJ_TJJJ;
            parameters[7].Value = model.CPFJ_XJ;
            parameters[8].Value = model.ZJJE;
            parameters[9].Value = model.CPGY_BL;
            parameters[10].Value = model.CPGY_JTJJ;
            parameters[11].Value = model.CPGY_QJJJ;
            parameters[12].Value = model.CPGY_SJSJ;
            parameters[13].Value = model.CPYWF_FXJG;
            parameters[14].Value = model.CPYWF_SJXSJG;
            parameters[15].Value = model.CPYWF_SJYX;
            parameters[16].Value = model.CPYWF_XJ;
            parameters[17].Value = model.CPDXF;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the rows for inBXH and inserts the list, and each inserted row uses its item's
        /// own BXH, not inBXH. An empty list produces only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_KJZD_CPJG_Cpzjfpmxb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_KJZD_CPJG_Cpzjfpmxb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // The delete sits first so that, run in list order, it clears old rows before the
                // inserts and cannot remove a new row whose BXH equals inBXH.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // A null lst throws in this foreach, so ExecuteSqlTran is never reached and no command
            // is sent.
            foreach (Model.TS_CW_KJZD_CPJG_Cpzjfpmxb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
