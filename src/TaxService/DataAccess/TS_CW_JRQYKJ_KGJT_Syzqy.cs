/*
 * Maps rows of table TS_CW_JRQYKJ_KGJT_Syzqy to and from Model.TS_CW_JRQYKJ_KGJT_Syzqy. The table
 * has an int key column BXH, an int LC, a text XM and eighteen decimal columns, BN1–BN9 and
 * SN1–SN9. GetList reads rows into a DataSet, and DataRowToModel turns one of its rows into a
 * model. DeleteAddTran is the only write path: it deletes every row sharing one BXH, then adds one
 * insert per model built by GetAddSql, and passes that ordered list to DbHelperSQL.ExecuteSqlTran.
 * The class holds no fields, so an instance can be reused freely.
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
    /// 数据访问类:TS_CW_JRQYKJ_KGJT_Syzqy
    /// </summary>
    public class TS_CW_JRQYKJ_KGJT_Syzqy
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns its int
        /// unchanged; what is computed from the column is decided there.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_JRQYKJ_KGJT_Syzqy");
        }
        /// <summary>
        /// Builds a fresh model and copies each non-empty column into it; a null row returns the
        /// model just as it was constructed. The row must contain every column named below, or the
        /// indexer throws ArgumentException.
        /// </summary>
        public Model.TS_CW_JRQYKJ_KGJT_Syzqy DataRowToModel(DataRow row)
        {
            Model.TS_CW_JRQYKJ_KGJT_Syzqy model = new Model.TS_CW_JRQYKJ_KGJT_Syzqy();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, whose ToString is "", so the
                // empty-string test is what skips it and leaves the property at its initial value;
                // the != null test alone would let it through.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws FormatException for non-integer text and OverflowException
                    // outside the int range.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                // The same rule holds for every BN and SN column: a stored 12.50 becomes "12.50"
                // and parses back to 12.50m, while an empty cell leaves the property untouched.
                // ToString and decimal.Parse both use the current culture, so the text round trip
                // matches for a decimal-typed column.
                if ((row["BN1"] != null) && (row["BN1"].ToString() != ""))
                {
                    model.BN1 = decimal.Parse(row["BN1"].ToString());
                }
                if ((row["BN2"] != null) && (row["BN2"].ToString() != ""))
                {
                    model.BN2 = decimal.Parse(row["BN2"].ToString());
                }
                if ((row["BN3"] != null) && (row["BN3"].ToString() != ""))
                {
                    model.BN3 = decimal.Parse(row["BN3"].ToString());
                }
                if ((row["BN4"] != null) && (row["BN4"].ToString() != ""))
                {
                    model.BN4 = decimal.Parse(row["BN4"].ToString());
                }
                if ((row["BN5"] != null) && (row["BN5"].ToString() != ""))
                {
                    model.BN5 = decimal.Parse(row["BN5"].ToString());
                }
                if ((row["BN6"] != null) && (row["BN6"].ToString() != ""))
                {
                    model.BN6 = decimal.Parse(row["BN6"].ToString());
                }
                if ((row["BN7"] != null) && (row["BN7"].ToString() != ""))
                {
                    model.BN7 = decimal.Parse(row["BN7"].ToString());
                }
                if ((row["BN8"] != null) && (row["BN8"].ToString() != ""))
                {
                    model.BN8 = decimal.Parse(row["BN8"].ToString());
                }
                if ((row["BN9"] != null) && (row["BN9"].ToString() != ""))
                {
                    model.BN9 = decimal.Parse(row["BN9"].ToString());
                }
                if ((row["SN1"] != null) && (row["SN1"].ToString() != ""))
                {
                    model.SN1 = decimal.Parse(row["SN1"].ToString());
                }
                if ((row["SN2"] != null) && (row["SN2"].ToString() != ""))
                {
                    model.SN2 = decimal.Parse(row["SN2"].ToString());
                }
                if ((row["SN3"] != null) && (row["SN3"].ToString() != ""))
                {
                    model.SN3 = decimal.Parse(row["SN3"].ToString());
                }
                if ((row["SN4"] != null) && (row["SN4"].ToString() != ""))
                {
                    model.SN4 = decimal.Parse(row["SN4"].ToString());
                }
                if ((row["SN5"] != null) && (row["SN5"].ToString() != ""))
                {
                    model.SN5 = decimal.Parse(row["SN5"].ToString());
                }
                if ((row["SN6"] != null) && (row["SN6"].ToString() != ""))
                {
                    model.SN6 = decimal.Parse(row["SN6"].ToString());
                }
                if ((row["SN7"] != null) && (row["SN7"].ToString() != ""))
                {
                    model.SN7 = decimal.Parse(row["SN7"].ToString());
                }
                if ((row["SN8"] != null) && (row["SN8"].ToString() != ""))
                {
                    model.SN8 = decimal.Parse(row["SN8"].ToString());
                }
                if ((row["SN9"] != null) && (row["SN9"].ToString() != ""))
                {
                    model.SN9 = decimal.Parse(row["SN9"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all rows, or only those matching strWhere, with columns in the order listed.
        /// strWhere is appended verbatim after " where ", so it must be a complete SQL condition.
        /// For example, "BXH=3" selects the rows with key 3. Whitespace-only text selects
        /// everything, and a null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,BN1,BN2,BN3,BN4,BN5,BN6,BN7,BN8,BN9,SN1,SN2,SN3,SN4,SN5,SN6,SN7,SN8,SN9 ");
            builder.Append(" FROM TS_CW_JRQYKJ_KGJT_Syzqy ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text as Key and its SqlParameter array, typed as object, as Value,
        /// which is the pair shape DeleteAddTran collects; nothing runs here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_JRQYKJ_KGJT_Syzqy model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_JRQYKJ_KGJT_Syzqy(");
            builder.Append("BXH,LC,XM,BN1,BN2,BN3,BN4,BN5,BN6,BN7,BN8,BN9,SN1,SN2,SN3,SN4,SN5,SN6,SN7,SN8,SN9)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XM,@BN1,@BN2,@BN3,@BN4,@BN5,@BN6,@BN7,@BN8,@BN9,@SN1,@SN2,@SN3,@SN4,@SN5,@SN6,@SN7,@SN8,@SN9)");
            // Index 0 is @BXH, 1 is @LC, 2 is @XM, 3–11 are @BN1–@BN9 and 12–20 are @SN1–@SN9. The
            // assignments below depend on those positions, so a new column means changing the SQL
            // text, this array and the index list together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@BN1", SqlDbType.Decimal, 9), new SqlParameter("@BN2", SqlDbType.Decimal, 9), new SqlParameter("@BN3", SqlDbType.Decimal, 9), new SqlParameter("@BN4", SqlDbType.Decimal, 9), new SqlParameter("@BN5", SqlDbType.Decimal, 9), new SqlParameter("@BN6", SqlDbType.Decimal, 9), new SqlParameter("@BN7", SqlDbType.Decimal, 9), new SqlParameter("@BN8", SqlDbType.Decimal, 9), new SqlParameter("@BN9", SqlDbType.Decimal, 9), new SqlParameter("@SN1", SqlDbType.Decimal, 9), new SqlParameter("@SN2", SqlDbType.Decimal, 9), new SqlParameter("@SN3", SqlDbType.Decimal, 9), new SqlParameter("@SN4", SqlDbType.Decimal, 9), new SqlParameter("@SN5", SqlDbType.Decimal, 9), new SqlParameter("@SN6", SqlDbType.Decimal, 9), new SqlParameter("@SN7", SqlDbType.Decimal, 9), new SqlParameter("@SN8", SqlDbType.Decimal, 9), new SqlParameter("@SN9", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            // Values are copied as they stand; a null XM is not converted to DBNull here.
            parameters[2].Value = model.XM;
            parameters[3].Value = model.BN1;
            parameters[4].Value = model.BN2;
            parameters[5].Value = model.BN3;
            parameters[6].Value = model.BN4;
            parameters[7].Value = model.BN5;
            parameters[8].Value = model.BN6;
            parameters[9].Value = model.BN7;
            parameters[10].Value = model.BN8;
            parameters[11].Value = model.BN9;
            parameters[12].Value = model.SN1;
            parameters[13].Value = model.SN2;
            parameters[14].Value = model.SN3;
            parameters[15].Value = model.SN4;
            parameters[16].Value = model.SN5;
            parameters[17].Value = model.SN6;
            parameters[18].Value = model.SN7;
            parameters[19].Value = model.SN8;
            parameters[20].Value = model.SN9;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Replaces the stored rows for key inBXH with lst. The delete is queued first so it cannot
        /// remove the rows inserted after it. For example, inBXH 5 with three models gives four
        /// commands: one delete and three inserts. An empty lst gives only the delete, and a null
        /// lst throws in the foreach. Each insert takes BXH from its own model, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_JRQYKJ_KGJT_Syzqy> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_JRQYKJ_KGJT_Syzqy ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_JRQYKJ_KGJT_Syzqy item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
