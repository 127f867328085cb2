/*
 * Reads and writes OD_SSQYDC_HWLWFWB rows as Model.OD_SSQYDC_HWLWFWB objects through DbHelperSQL,
 * with parameterised SQL built inside each method. The table is handled through 43 columns: the
 * int keys BXH and LC, the three text columns HWLWFWDM, HWLWFWMC and JLDW, and 38 decimal columns.
 * After the two keys, the columns appear in name order wherever they are listed. Reads go through
 * GetModel or GetList and become models in DataRowToModel. Writes for a whole BXH go through
 * DeleteAddTran, which chains GetDeleteSql and GetAddSql into one list for
 * DbHelperSQL.ExecuteSqlTran, and no fields are kept, so each call stands alone.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SSQYDC_HWLWFWB
    {
        /// <summary>
        /// Deletes by BXH alone, so every LC row under that BXH goes. The result is true when
        /// DbHelperSQL.ExecuteSql reports more than zero, and false when it reports zero, as for a
        /// BXH that has no rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SSQYDC_HWLWFWB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Replaces the rows of one BXH with the models in lst. The delete is queued at index 0,
        /// ahead of every insert, so if the helper runs the list front to back the new rows are
        /// added after the old ones are removed and are not deleted themselves.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB g in lst)
            {
                // Inserts keep lst order, and each takes BXH and LC from its own model, not from
                // inBXH. A model carrying another BXH is inserted under that BXH while inBXH's
                // rows are still deleted. With lst empty, the list holds only the delete.
                cmdList.Add(this.GetAddSql(g));
            }
            // The method returns nothing, so the caller gets no count of the rows removed or
            // added.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Needs both keys and returns the first matching row as a model, or null when none
        /// matches. Because Delete removes by BXH only, a row found here for a given BXH and LC is
        /// gone after Delete on that BXH.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,AGDSLSEJSDYJSFSE27,BNAJYZSBFJSDYNSE21,BNAZCGDJMDXFSE29,BNAZCGDJMDZYSE34,BNCKHWLWFWXSE10,BNCKHWMZXFSDXSE24,BNCPCL2,BNCPPJXSJG7,BNCPXL3,BNJZZYSDXSE31,BNMCPKCL6,BNNXHWJZXFSDXSE22,BNNXHWJZZZSDXSE8,BNNXHWMZXFSDXSE23,BNNXHWMZZZSDXSE9,BNSYCKTMSZCDFWXSE13,BNSYMSZCCKHWLWFWXSE15,BNSYTMSZCCKHWXSE11,BNSYTMSZCCKLWXSE12,BNSYZSZCCKHWLWFWXSE14,BNXXSE16,BNYJXFSE30,BNYJZYSE36,BNYWGHWTJGXFPYKCDXFSE28,HWLWFWDM,HWLWFWMC,JLDW,LSYQSJZSL35,NCCPKCL1,QZCKCPXL5,QZNXCPXL4,QZSY17SLDXXSE17,SY11SLDXXSE19,SY13SLDXXSE18,SY6SLDXXSE20,XFSDWSE25,XFSSL26,XSMLJYML39,XSSRJEJYSR37,ZYSCJJZBLSL33,ZYSCLJZDESL32 from OD_SSQYDC_HWLWFWB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only Rows[0] is converted, so if several rows shared the same BXH and LC, the rest
            // would not be returned.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Selects the same 43 columns as GetModel, so each returned row can be passed to
        /// DataRowToModel. strWhere goes into the SQL text as written, after " where ", with no
        /// parameters, and must already be a valid condition. A null strWhere fails at Trim with
        /// NullReferenceException.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,AGDSLSEJSDYJSFSE27,BNAJYZSBFJSDYNSE21,BNAZCGDJMDXFSE29,BNAZCGDJMDZYSE34,BNCKHWLWFWXSE10,BNCKHWMZXFSDXSE24,BNCPCL2,BNCPPJXSJG7,BNCPXL3,BNJZZYSDXSE31,BNMCPKCL6,BNNXHWJZXFSDXSE22,BNNXHWJZZZSDXSE8,BNNXHWMZXFSDXSE23,BNNXHWMZZZSDXSE9,BNSYCKTMSZCDFWXSE13,BNSYMSZCCKHWLWFWXSE15,BNSYTMSZCCKHWXSE11,BNSYTMSZCCKLWXSE12,BNSYZSZCCKHWLWFWXSE14,BNXXSE16,BNYJXFSE30,BNYJZYSE36,BNYWGHWTJGXFPYKCDXFSE28,HWLWFWDM,HWLWFWMC,JLDW,LSYQSJZSL35,NCCPKCL1,QZCKCPXL5,QZNXCPXL4,QZSY17SLDXXSE17,SY11SLDXXSE19,SY13SLDXXSE18,SY6SLDXXSE20,XFSDWSE25,XFSSL26,XSMLJYML39,XSSRJEJYSR37,ZYSCJJZBLSL33,ZYSCLJZDESL32 ");
            strSql.Append(" FROM OD_SSQYDC_HWLWFWB ");
            // For strWhere "BXH=7" the text ends " FROM OD_SSQYDC_HWLWFWB  where BXH=7". For "" or
            // "   " no WHERE is added and the whole table is returned.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies one row into a new model column by column. A null row returns an untouched new
        /// model rather than null, so callers cannot tell a null row from one whose cells were all
        /// empty.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB();
            // Every column read below must exist in the row's table, or the DataRow indexer throws
            // ArgumentException. A row from a query that selects fewer columns cannot be passed
            // in.
            if (row != null)
            {
                // Each int and decimal cell is tested for null and for an empty ToString before
                // parsing. A database NULL comes back as DBNull.Value, whose ToString is "", so
                // NULL cells leave the property as the new model had it instead of raising
                // FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // The decimal cell is turned into text and parsed back. A value of 3.25 gives
                // "3.25", which decimal.Parse reads as 3.25 because both steps use the current
                // culture.
                if ((row["AGDSLSEJSDYJSFSE27"] != null) && (row["AGDSLSEJSDYJSFSE27"].ToString() != ""))
                {
                    model.AGDSLSEJSDYJSFSE27 = decimal.Parse(row["AGDSLSEJSDYJSFSE27"].ToString());
                }
                if ((row["BNAJYZSBFJSDYNSE21"] != null) && (row["BNAJYZSBFJSDYNSE21"].ToString() != ""))
                {
                    model.BNAJYZSBFJSDYNSE21 = decimal.Parse(row["BNAJYZSBFJSDYNSE21"].ToString());
                }
                if ((row["BNAZCGDJMDXFSE29"] != null) && (row["BNAZCGDJMDXFSE29"].ToString() != ""))
                {
                    model.BNAZCGDJMDXFSE29 = decimal.Parse(row["BNAZCGDJMDXFSE29"].ToString());
                }
                if ((row["BNAZCGDJMDZYSE34"] != null) && (row["BNAZCGDJMDZYSE34"].ToString() != ""))
                {
                    model.BNAZCGDJMDZYSE34 = decimal.Parse(row["BNAZCGDJMDZYSE34"].ToString());
                }
                if ((row["BNCKHWLWFWXSE10"] != null) && (row["BNCKHWLWFWXSE10"].ToString() != ""))
                {
                    model.BNCKHWLWFWXSE10 = decimal.Parse(row["BNCKHWLWFWXSE10"].ToString());
                }
                if ((row["BNCKHWMZXFSDXSE24"] != null) && (row["BNCKHWMZXFSDXSE24"].ToString() != ""))
                {
                    model.BNCKHWMZXFSDXSE24 = decimal.Parse(row["BNCKHWMZXFSDXSE24"].ToString());
                }
                if ((row["BNCPCL2"] != null) && (row["BNCPCL2"].ToString() != ""))
                {
                    model.BNCPCL2 = decimal.Parse(row["BNCPCL2"].ToString());
                }
                if ((row["BNCPPJXSJG7"] != null) && (row["BNCPPJXSJG7"].ToString() != ""))
                {
                    model.BNCPPJXSJG7 = decimal.Parse(row["BNCPPJXSJG7"].ToString());
                }
                if ((row["BNCPXL3"] != null) && (row["BNCPXL3"].ToString() != ""))
                {
                    model.BNCPXL3 = decimal.Parse(row["BNCPXL3"].ToString());
                }
                if ((row["BNJZZYSDXSE31"] != null) && (row["BNJZZYSDXSE31"].ToString() != ""))
                {
                    model.BNJZZYSDXSE31 = decimal.Parse(row["BNJZZYSDXSE31"].ToString());
                }
                if ((row["BNMCPKCL6"] != null) && (row["BNMCPKCL6"].ToString() != ""))
                {
                    model.BNMCPKCL6 = decimal.Parse(row["BNMCPKCL6"].ToString());
                }
                if ((row["BNNXHWJZXFSDXSE22"] != null) && (row["BNNXHWJZXFSDXSE22"].ToString() != ""))
                {
                    model.BNNXHWJZXFSDXSE22 = decimal.Parse(row["BNNXHWJZXFSDXSE22"].ToString());
                }
                if ((row["BNNXHWJZZZSDXSE8"] != null) && (row["BNNXHWJZZZSDXSE8"].ToString() != ""))
                {
                    model.BNNXHWJZZZSDXSE8 = decimal.Parse(row["BNNXHWJZZZSDXSE8"].ToString());
                }
                if ((row["BNNXHWMZXFSDXSE23"] != null) && (row["BNNXHWMZXFSDXSE23"].ToString() != ""))
                {
                    model.BNNXHWMZXFSDXSE23 = decimal.Parse(row["BNNXHWMZXFSDXSE23"].ToString());
                }
                if ((row["BNNXHWMZZZSDXSE9"] != null) && (row["BNNXHWMZZZSDXSE9"].ToString() != ""))
                {
                    model.BNNXHWMZZZSDXSE9 = decimal.Parse(row["BNNXHWMZZZSDXSE9"].ToString());
                }
                if ((row["BNSYCKTMSZCDFWXSE13"] != null) && (row["BNSYCKTMSZCDFWXSE13"].ToString() != ""))
                {
                    model.BNSYCKTMSZCDFWXSE13 = decimal.Parse(row["BNSYCKTMSZCDFWXSE13"].ToString());
                }
                if ((row["BNSYMSZCCKHWLWFWXSE15"] != null) && (row["BNSYMSZCCKHWLWFWXSE15"].ToString() != ""))
                {
                    model.BNSYMSZCCKHWLWFWXSE15 = decimal.Parse(row["BNSYMSZCCKHWLWFWXSE15"].ToString());
                }
                if ((row["BNSYTMSZCCKHWXSE11"] != null) && (row["BNSYTMSZCCKHWXSE11"].ToString() != ""))
                {
                    model.BNSYTMSZCCKHWXSE11 = decimal.Parse(row["BNSYTMSZCCKHWXSE11"].ToString());
                }
                if ((row["BNSYTMSZCCKLWXSE12"] != null) && (row["BNSYTMSZCCKLWXSE12"].ToString() != ""))
                {
                    model.BNSYTMSZCCKLWXSE12 = decimal.Parse(row["BNSYTMSZCCKLWXSE12"].ToString());
                }
                if ((row["BNSYZSZCCKHWLWFWXSE14"] != null) && (row["BNSYZSZCCKHWLWFWXSE14"].ToString() != ""))
                {
                    model.BNSYZSZCCKHWLWFWXSE14 = decimal.Parse(row["BNSYZSZCCKHWLWFWXSE14"].ToString());
                }
                if ((row["BNXXSE16"] != null) && (row["BNXXSE16"].ToString() != ""))
                {
                    model.BNXXSE16 = decimal.Parse(row["BNXXSE16"].ToString());
                }
                if ((row["BNYJXFSE30"] != null) && (row["BNYJXFSE30"].ToString() != ""))
                {
                    model.BNYJXFSE30 = decimal.Parse(row["BNYJXFSE30"].ToString());
                }
                if ((row["BNYJZYSE36"] != null) && (row["BNYJZYSE36"].ToString() != ""))
                {
                    model.BNYJZYSE36 = decimal.Parse(row["BNYJZYSE36"].ToString());
                }
                if ((row["BNYWGHWTJGXFPYKCDXFSE28"] != null) && (row["BNYWGHWTJGXFPYKCDXFSE28"].ToString() != ""))
                {
                    model.BNYWGHWTJGXFPYKCDXFSE28 = decimal.Parse(row["BNYWGHWTJGXFPYKCDXFSE28"].ToString());
                }
                // The three text columns are only checked for null, so a database NULL reaches the
                // model as "" rather than null, and an empty string is stored as it is.
                if (row["HWLWFWDM"] != null)
                {
                    model.HWLWFWDM = row["HWLWFWDM"].ToString();
                }
                if (row["HWLWFWMC"] != null)
                {
                    model.HWLWFWMC = row["HWLWFWMC"].ToString();
                }
                if (row["JLDW"] != null)
                {
                    model.JLDW = row["JLDW"].ToString();
                }
                // The decimal columns after JLDW use the same guard as those before it. Each
                // column name string must match the SELECT list exactly, since a misspelling shows
                // up only at run time as ArgumentException from the indexer.
                if ((row["LSYQSJZSL35"] != null) && (row["LSYQSJZSL35"].ToString() != ""))
                {
                    model.LSYQSJZSL35 = decimal.Parse(row["LSYQSJZSL35"].ToString());
                }
                if ((row["NCCPKCL1"] != null) && (row["NCCPKCL1"].ToString() != ""))
                {
                    model.NCCPKCL1 = decimal.Parse(row["NCCPKCL1"].ToString());
                }
                if ((row["QZCKCPXL5"] != null) && (row["QZCKCPXL5"].ToString() != ""))
                {
                    model.QZCKCPXL5 = decimal.Parse(row["QZCKCPXL5"].ToString());
                }
                if ((row["QZNXCPXL4"] != null) && (row["QZNXCPXL4"].ToString() != ""))
                {
                    model.QZNXCPXL4 = decimal.Parse(row["QZNXCPXL4"].ToString());
                }
                if ((row["QZSY17SLDXXSE17"] != null) && (row["QZSY17SLDXXSE17"].ToString() != ""))
                {
                    model.QZSY17SLDXXSE17 = decimal.Parse(row["QZSY17SLDXXSE17"].ToString());
                }
                if ((row["SY11SLDXXSE19"] != null) && (row["SY11SLDXXSE19"].ToString() != ""))
                {
                    model.SY11SLDXXSE19 = decimal.Parse(row["SY11SLDXXSE19"].ToString());
                }
                if ((row["SY13SLDXXSE18"] != null) && (row["SY13SLDXXSE18"].ToString() != ""))
                {
                    model.SY13SLDXXSE18 = decimal.Parse(row["SY13SLDXXSE18"].ToString());
                }
                if ((row["SY6SLDXXSE20"] != null) && (row["SY6SLDXXSE20"].ToString() != ""))
                {
                    model.SY6SLDXXSE20 = decimal.Parse(row["SY6SLDXXSE20"].ToString());
                }
                if ((row["XFSDWSE25"] != null) && (row["XFSDWSE25"].ToString() != ""))
                {
                    model.XFSDWSE25 = decimal.Parse(row["XFSDWSE25"].ToString());
                }
                if ((row["XFSSL26"] != null) && (row["XFSSL26"].ToString() != ""))
                {
                    model.XFSSL26 = decimal.Parse(row["XFSSL26"].ToString());
                }
                if ((row["XSMLJYML39"] != null) && (row["XSMLJYML39"].ToString() != ""))
                {
                    model.XSMLJYML39 = decimal.Parse(row["XSMLJYML39"].ToString());
                }
                if ((row["XSSRJEJYSR37"] != null) && (row["XSSRJEJYSR37"].ToString() != ""))
                {
                    model.XSSRJEJYSR37 = decimal.Parse(row["XSSRJEJYSR37"].ToString());
                }
                if ((row["ZYSCJJZBLSL33"] != null) && (row["ZYSCJJZBLSL33"].ToString() != ""))
                {
                    model.ZYSCJJZBLSL33 = decimal.Parse(row["ZYSCJJZBLSL33"].ToString());
                }
                // This is the last of the 38 decimal columns. A column added to the table needs a
                // block here as well as entries in GetModel, GetList and GetAddSql.
                if ((row["ZYSCLJZDESL32"] != null) && (row["ZYSCLJZDESL32"].ToString() != ""))
                {
                    model.ZYSCLJZDESL32 = decimal.Parse(row["ZYSCLJZDESL32"].ToString());
                }
            }
            // Properties whose cells were empty still hold the values a new model starts with.
            return model;
        }

        /// <summary>
        /// Builds, without executing, a delete of every row whose BXH equals inBXH, using the same
        /// SQL as Delete. The pair's key is the text and its value is the SqlParameter array typed
        /// as object, ready to be queued for ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SSQYDC_HWLWFWB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an insert for one model without running it, and its result sits alongside
        /// GetDeleteSql's in DeleteAddTran. All 43 columns are written, so the model must carry
        /// every value that is to be stored.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_HWLWFWB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SSQYDC_HWLWFWB(");
            // The column list here, the placeholder list on the values line, the parameter array
            // and the assignments from parameters[0] to parameters[42] are kept in the same order.
            // A new column has to be added in all four places at the same position.
            strSql.Append("BXH,LC,AGDSLSEJSDYJSFSE27,BNAJYZSBFJSDYNSE21,BNAZCGDJMDXFSE29,BNAZCGDJMDZYSE34,BNCKHWLWFWXSE10,BNCKHWMZXFSDXSE24,BNCPCL2,BNCPPJXSJG7,BNCPXL3,BNJZZYSDXSE31,BNMCPKCL6,BNNXHWJZXFSDXSE22,BNNXHWJZZZSDXSE8,BNNXHWMZXFSDXSE23,BNNXHWMZZZSDXSE9,BNSYCKTMSZCDFWXSE13,BNSYMSZCCKHWLWFWXSE15,BNSYTMSZCCKHWXSE11,BNSYTMSZCCKLWXSE12,BNSYZSZCCKHWLWFWXSE14,BNXXSE16,BNYJXFSE30,BNYJZYSE36,BNYWGHWTJGXFPYKCDXFSE28,HWLWFWDM,HWLWFWMC,JLDW,LSYQSJZSL35,NCCPKCL1,QZCKCPXL5,QZNXCPXL4,QZSY17SLDXXSE17,SY11SLDXXSE19,SY13SLDXXSE18,SY6SLDXXSE20,XFSDWSE25,XFSSL26,XSMLJYML39,XSSRJEJYSR37,ZYSCJJZBLSL33,ZYSCLJZDESL32)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@AGDSLSEJSDYJSFSE27,@BNAJYZSBFJSDYNSE21,@BNAZCGDJMDXFSE29,@BNAZCGDJMDZYSE34,@BNCKHWLWFWXSE10,@BNCKHWMZXFSDXSE24,@BNCPCL2,@BNCPPJXSJG7,@BNCPXL3,@BNJZZYSDXSE31,@BNMCPKCL6,@BNNXHWJZXFSDXSE22,@BNNXHWJZZZSDXSE8,@BNNXHWMZXFSDXSE23,@BNNXHWMZZZSDXSE9,@BNSYCKTMSZCDFWXSE13,@BNSYMSZCCKHWLWFWXSE15,@BNSYTMSZCCKHWXSE11,@BNSYTMSZCCKLWXSE12,@BNSYZSZCCKHWLWFWXSE14,@BNXXSE16,@BNYJXFSE30,@BNYJZYSE36,@BNYWGHWTJGXFPYKCDXFSE28,@HWLWFWDM,@HWLWFWMC,@JLDW,@LSYQSJZSL35,@NCCPKCL1,@QZCKCPXL5,@QZNXCPXL4,@QZSY17SLDXXSE17,@SY11SLDXXSE19,@SY13SLDXXSE18,@SY6SLDXXSE20,@XFSDWSE25,@XFSSL26,@XSMLJYML39,@XSSRJEJYSR37,@ZYSCJJZBLSL33,@ZYSCLJZDESL32)");
            // Declares 43 parameters: two Int of size 4 for BXH and LC, three VarChar of size 200
            // for the text columns at positions 26 to 28, and Decimal of size 9 for the rest. The
            // assignments below rely on each entry's position in this array.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@AGDSLSEJSDYJSFSE27", SqlDbType.Decimal, 9), new SqlParameter("@BNAJYZSBFJSDYNSE21", SqlDbType.Decimal, 9), new SqlParameter("@BNAZCGDJMDXFSE29", SqlDbType.Decimal, 9), new SqlParameter("@BNAZCGDJMDZYSE34", SqlDbType.Decimal, 9), new SqlParameter("@BNCKHWLWFWXSE10", SqlDbType.Decimal, 9), new SqlParameter("@BNCKHWMZXFSDXSE24", SqlDbType.Decimal, 9), new SqlParameter("@BNCPCL2", SqlDbType.Decimal, 9), new SqlParameter("@BNCPPJXSJG7", SqlDbType.Decimal, 9), new SqlParameter("@BNCPXL3", SqlDbType.Decimal, 9), new SqlParameter("@BNJZZYSDXSE31", SqlDbType.Decimal, 9), new SqlParameter("@BNMCPKCL6", SqlDbType.Decimal, 9), new SqlParameter("@BNNXHWJZXFSDXSE22", SqlDbType.Decimal, 9), new SqlParameter("@BNNXHWJZZZSDXSE8", SqlDbType.Decimal, 9), new SqlParameter("@BNNXHWMZXFSDXSE23", SqlDbType.Decimal, 9), new SqlParameter("@BNNXHWMZZZSDXSE9", SqlDbType.Decimal, 9), new SqlParameter("@BNSYCKTMSZCDFWXSE13", SqlDbType.Decimal, 9), new SqlParameter("@BNSYMSZCCKHWLWFWXSE15", SqlDbType.Decimal, 9), new SqlParameter("@BNSYTMSZCCKHWXSE11", SqlDbType.Decimal, 9), new SqlParameter("@BNSYTMSZCCKLWXSE12", SqlDbType.Decimal, 9), new SqlParameter("@BNSYZSZCCKHWLWFWXSE14", SqlDbType.Decimal, 9), new SqlParameter("@BNXXSE16", SqlDbType.Decimal, 9), new SqlParameter("@BNYJXFSE30", SqlDbType.Decimal, 9), new SqlParameter("@BNYJZYSE36", SqlDbType.Decimal, 9), new SqlParameter("@BNYWGHWTJGXFPYKCDXFSE28", SqlDbType.Decimal, 9), new SqlParameter("@HWLWFWDM", SqlDbType.VarChar, 200), new SqlParameter("@HWLWFWMC", SqlDbType.VarChar, 200), new SqlParameter("@JLDW", SqlDbType.VarChar, 200), new SqlParameter("@LSYQSJZSL35", SqlDbType.Decimal, 9), new SqlParameter("@NCCPKCL1", SqlDbType.Decimal, 9), new SqlParameter("@QZCKCPXL5", SqlDbType.Decimal, 9), new SqlParameter("@QZNXCPXL4", SqlDbType.Decimal, 9), new SqlParameter("@QZSY17SLDXXSE17", SqlDbType.Decimal, 9), new SqlParameter("@SY11SLDXXSE19", SqlDbType.Decimal, 9), new SqlParameter("@SY13SLDXXSE18", SqlDbType.Decimal, 9), new SqlParameter("@SY6SLDXXSE20", SqlDbType.Decimal, 9), new SqlParameter("@XFSDWSE25", SqlDbType.Decimal, 9), new SqlParameter("@XFSSL26", SqlDbType.Decimal, 9), new SqlParameter("@XSMLJYML39", SqlDbType.Decimal, 9), new SqlParameter("@XSSRJEJYSR37", SqlDbType.Decimal, 9), new SqlParameter("@ZYSCJJZBLSL33", SqlDbType.Decimal, 9), new SqlParameter("@ZYSCLJZDESL32", SqlDbType.Decimal, 9) };
            // Values are placed by position: parameters[0] is @BXH and parameters[42] is
            // @ZYSCLJZDESL32. Inserting an entry in the middle of the array shifts every later
            // index, so all the assignments after it must move as well.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.AGDSLSEJSDYJSFSE27;
            parameters[3].Value = model.BNAJYZSBFJSDYNSE21;
            parameters[4].Value = model.BNAZCGDJMDXFSE29;
            parameters[5].Value = model.BNAZCGDJMDZYSE34;
            parameters[6].Value = model.BNCKHWLWFWXSE10;
            parameters[7].Value = model.BNCKHWMZXFSDXSE24;
            parameters[8].Value = model.BNCPCL2;
            parameters[9].Value = model.BNCPPJXSJG7;
            parameters[10].Value = model.BNCPXL3;
            parameters[11].Value = model.BNJZZYSDXSE31;
            parameters[12].Value = model.BNMCPKCL6;
            parameters[13].Value = model.BNNXHWJZXFSDXSE22;
            parameters[14].Value = model.BNNXHWJZZZSDXSE8;
            parameters[15].Value = model.BNNXHWMZXFSDXSE23;
            parameters[16].Value = model.BNNXHWMZZZSDXSE9;
            parameters[17].Value = model.BNSYCKTMSZCDFWXSE13;
            parameters[18].Value = model.BNSYMSZCCKHWLWFWXSE15;
            parameters[19].Value = model.BNSYTMSZCCKHWXSE11;
            parameters[20].Value = model.BNSYTMSZCCKLWXSE12;
            parameters[21].Value = model.BNSYZSZCCKHWLWFWXSE14;
            parameters[22].Value = model.BNXXSE16;
            parameters[23].Value = model.BNYJXFSE30;
            parameters[24].Value = model.BNYJZYSE36;
            parameters[25].Value = model.BNYWGHWTJGXFPYKCDXFSE28;
            // Indices 26 to 28 are the VarChar entries, and they receive the model's strings as
            // they are.
            parameters[26].Value = model.HWLWFWDM;
            parameters[27].Value = model.HWLWFWMC;
            parameters[28].Value = model.JLDW;
            parameters[29].Value = model.LSYQSJZSL35;
            parameters[30].Value = model.NCCPKCL1;
            parameters[31].Value = model.QZCKCPXL5;
            parameters[32].Value = model.QZNXCPXL4;
            parameters[33].Value = model.QZSY17SLDXXSE17;
            parameters[34].Value = model.SY11SLDXXSE19;
            parameters[35].Value = model.SY13SLDXXSE18;
            parameters[36].Value = model.SY6SLDXXSE20;
            parameters[37].Value = model.XFSDWSE25;
            parameters[38].Value = model.XFSSL26;
            parameters[39].Value = model.XSMLJYML39;
            parameters[40].Value = model.XSSRJEJYSR37;
            parameters[41].Value = model.ZYSCJJZBLSL33;
            // Index 42 is the last one and matches the last column and placeholder, so the array
            // and the assignment list have the same length of 43.
            parameters[42].Value = model.ZYSCLJZDESL32;
            // The SqlParameter array travels as the pair's object value, in the same shape as
            // GetDeleteSql's result, so both kinds of command fit in one list.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
