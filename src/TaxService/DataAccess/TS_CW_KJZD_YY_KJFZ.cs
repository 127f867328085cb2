/*
 * Reads and replaces rows of TS_CW_KJZD_YY_KJFZ, grouped by BXH. Apart from BXH and LC, every
 * column (BSND and V1 to V7) is handled as text. GetList feeds rows that DataRowToModel maps into
 * models. DeleteAddTran builds one command list: a delete of the BXH group followed by an insert
 * from GetAddSql for each model. It passes that list to DbHelperSQL.ExecuteSqlTran in one call.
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
    /// 数据访问类:TS_CW_KJZD_YY_KJFZ
    /// </summary>
    public class TS_CW_KJZD_YY_KJFZ
    {
        /// <summary>
        /// Returns the result of DbHelperSQL.GetMaxID for column "BXH" on this table. The value is
        /// decided entirely by that helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_KJZD_YY_KJFZ");
        }
        /// <summary>
        /// With a null row nothing is copied, and the new model is returned as is. A DBNull cell
        /// converts to "" and is skipped, so the property keeps its starting value. A column name
        /// missing from the row's table makes the indexer throw.
        /// </summary>
        public Model.TS_CW_KJZD_YY_KJFZ DataRowToModel(DataRow row)
        {
            Model.TS_CW_KJZD_YY_KJFZ model = new Model.TS_CW_KJZD_YY_KJFZ();
            if (row != null)
            {
                if ((row["BSND"] != null) && (row["BSND"].ToString() != ""))
                {
                    model.BSND = row["BSND"].ToString();
                }
                // Only BXH and LC are parsed. A cell such as 7 becomes "7" and then 7, and text
                // that is not an integer throws FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // V1 to V7 are copied as their string form, with no parsing, so any non-empty
                // content is accepted.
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
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BSND,BXH,LC,V1,V2,V3,V4,V5,V6,V7 ");
            builder.Append(" FROM TS_CW_KJZD_YY_KJFZ ");
            // strWhere is inserted verbatim after " where ". A blank or whitespace-only value
            // means every row is returned, and a null value throws on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert as a pair: the SQL text as Key and a ten-element SqlParameter array as
        /// Value.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_KJZD_YY_KJFZ model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_KJZD_YY_KJFZ(");
            builder.Append("BSND,BXH,LC,V1,V2,V3,V4,V5,V6,V7)");
            builder.Append(" values (");
            builder.Append("@BSND,@BXH,@LC,@V1,@V2,@V3,@V4,@V5,@V6,@V7)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BSND", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@V1", SqlDbType.VarChar, 500), new SqlParameter("@V2", SqlDbType.VarChar, 500), new SqlParameter("@V3", SqlDbType.VarChar, 500), new SqlParameter("@V4", SqlDbType.VarChar, 500), new SqlParameter("@V5", SqlDbType.VarChar, 500), new SqlParameter("@V6", SqlDbType.VarChar, 500), new SqlParameter("@V7", SqlDbType.VarChar, 500) };
            // The indexes follow the order of the array above: 0 is BSND, 1 is BXH, 2 is LC, and 3
            // to 9 are V1 to V7. Reordering the array means renumbering these lines too.
            parameters[0].Value = model.BSND;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.LC;
            parameters[3].Value = model.V1;
            parameters[4].Value = model.V2;
            parameters[5].Value = model.V3;
            parameters[6].Value = model.V4;
            parameters[7].Value = model.V5;
            parameters[8].Value = model.V6;
            parameters[9].Value = model.V7;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_KJZD_YY_KJFZ> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_KJZD_YY_KJFZ ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Inserted rows use each item's own BXH, which this method does not compare with
            // inBXH. With an empty lst the call only deletes, and a null lst throws before the
            // database is reached.
            foreach (Model.TS_CW_KJZD_YY_KJFZ item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
