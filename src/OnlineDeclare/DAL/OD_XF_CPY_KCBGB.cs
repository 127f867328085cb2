/*
 * Reads and writes rows of the OD_XF_CPY_KCBGB table through the static DbHelperSQL helper; each
 * row holds the int keys BXH and LC plus sixteen decimal amounts. GetModel fetches one row and
 * converts it with DataRowToModel, while GetList returns a raw DataSet whose rows callers can pass
 * to the same converter. Delete runs at once. GetDeleteSql and GetAddSql only build SQL text and
 * parameters, which DeleteAddTran lines up, delete first, and hands to DbHelperSQL.ExecuteSqlTran
 * in one call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_CPY_KCBGB
    {
        /// <summary>
        /// Matches on BXH alone, so it removes every LC row under that BXH, not the single row
        /// GetModel reads. Returns true only when the count from DbHelperSQL.ExecuteSql is above
        /// zero, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_KCBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Keys on both BXH and LC. If several rows match, only the first is converted; if none
        /// match, the result is null, so callers must check it.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_KCBGB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GJCPQCKC,GJCPQMKC,GJCPYLY,JKXJ,JKYPZWRK,JKYPZYRK,JKYRKWPZ,SHXJ,SHYPZWRK,SHYPZYRK,SHYRKWPZ,WGXJ,WGYPZWRK,WGYPZYRK,WGYRKWPZ,ZCCPQMKC from OD_XF_CPY_KCBGB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds one delete for inBXH and then one insert per model, in list order. For inBXH 7
        /// and models 7/1 and 7/2 (BXH/LC), the list is: delete BXH=7, insert 7/1, insert 7/2. Each
        /// insert takes BXH from its own model, not from inBXH, so the models must carry inBXH for
        /// the call to act as a replacement. An empty lst leaves only the delete, and a null lst
        /// throws in the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_KCBGB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // Placed first so that, run in list order, the old rows for the BXH are removed before
            // the new ones go in.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_KCBGB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as raw SQL after " where ", so it must be a complete condition such
        /// as "BXH=7 and LC=2". Blank or whitespace-only text returns every row, and null throws at
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GJCPQCKC,GJCPQMKC,GJCPYLY,JKXJ,JKYPZWRK,JKYPZYRK,JKYRKWPZ,SHXJ,SHYPZWRK,SHYPZYRK,SHYRKWPZ,WGXJ,WGYPZWRK,WGYPZYRK,WGYRKWPZ,ZCCPQMKC ");
            strSql.Append(" FROM OD_XF_CPY_KCBGB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a new, unfilled model. The row must contain every named column,
        /// because the DataRow indexer throws on an unknown name, so rows from GetModel's or
        /// GetList's select fit.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_KCBGB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_KCBGB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_KCBGB();
            if (row != null)
            {
                // A SQL NULL arrives as DBNull, whose ToString is "". This test therefore skips
                // the Parse and leaves the property as the new model set it.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["GJCPQCKC"] != null) && (row["GJCPQCKC"].ToString() != ""))
                {
                    // Each amount round-trips through text in the current culture: a stored
                    // 1234.50 becomes "1234.50", and decimal.Parse turns it back into 1234.50.
                    model.GJCPQCKC = decimal.Parse(row["GJCPQCKC"].ToString());
                }
                if ((row["GJCPQMKC"] != null) && (row["GJCPQMKC"].ToString() != ""))
                {
                    model.GJCPQMKC = decimal.Parse(row["GJCPQMKC"].ToString());
                }
                if ((row["GJCPYLY"] != null) && (row["GJCPYLY"].ToString() != ""))
                {
                    model.GJCPYLY = decimal.Parse(row["GJCPYLY"].ToString());
                }
                if ((row["JKXJ"] != null) && (row["JKXJ"].ToString() != ""))
                {
                    model.JKXJ = decimal.Parse(row["JKXJ"].ToString());
                }
                if ((row["JKYPZWRK"] != null) && (row["JKYPZWRK"].ToString() != ""))
                {
                    model.JKYPZWRK = decimal.Parse(row["JKYPZWRK"].ToString());
                }
                if ((row["JKYPZYRK"] != null) && (row["JKYPZYRK"].ToString() != ""))
                {
                    model.JKYPZYRK = decimal.Parse(row["JKYPZYRK"].ToString());
                }
                if ((row["JKYRKWPZ"] != null) && (row["JKYRKWPZ"].ToString() != ""))
                {
                    model.JKYRKWPZ = decimal.Parse(row["JKYRKWPZ"].ToString());
                }
                if ((row["SHXJ"] != null) && (row["SHXJ"].ToString() != ""))
                {
                    model.SHXJ = decimal.Parse(row["SHXJ"].ToString());
                }
                if ((row["SHYPZWRK"] != null) && (row["SHYPZWRK"].ToString() != ""))
                {
                    model.SHYPZWRK = decimal.Parse(row["SHYPZWRK"].ToString());
                }
                if ((row["SHYPZYRK"] != null) && (row["SHYPZYRK"].ToString() != ""))
                {
                    model.SHYPZYRK = decimal.Parse(row["SHYPZYRK"].ToString());
                }
                if ((row["SHYRKWPZ"] != null) && (row["SHYRKWPZ"].ToString() != ""))
                {
                    model.SHYRKWPZ = decimal.Parse(row["SHYRKWPZ"].ToString());
                }
                if ((row["WGXJ"] != null) && (row["WGXJ"].ToString() != ""))
                {
                    model.WGXJ = decimal.Parse(row["WGXJ"].ToString());
                }
                if ((row["WGYPZWRK"] != null) && (row["WGYPZWRK"].ToString() != ""))
                {
                    model.WGYPZWRK = decimal.Parse(row["WGYPZWRK"].ToString());
                }
                if ((row["WGYPZYRK"] != null) && (row["WGYPZYRK"].ToString() != ""))
                {
                    model.WGYPZYRK = decimal.Parse(row["WGYPZYRK"].ToString());
                }
                if ((row["WGYRKWPZ"] != null) && (row["WGYRKWPZ"].ToString() != ""))
                {
                    model.WGYRKWPZ = decimal.Parse(row["WGYRKWPZ"].ToString());
                }
                if ((row["ZCCPQMKC"] != null) && (row["ZCCPQMKC"].ToString() != ""))
                {
                    model.ZCCPQMKC = decimal.Parse(row["ZCCPQMKC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete without running it. Key holds the SQL and Value holds
        /// the SqlParameter array typed as object, which a consumer must cast back.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_KCBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The column list, the @ names and the parameters array share one order, so parameters[i]
        /// takes the property of column i. A new column has to go in at the same position in all
        /// three, and the indexes after it shift.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_KCBGB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_KCBGB(");
            strSql.Append("BXH,LC,GJCPQCKC,GJCPQMKC,GJCPYLY,JKXJ,JKYPZWRK,JKYPZYRK,JKYRKWPZ,SHXJ,SHYPZWRK,SHYPZYRK,SHYRKWPZ,WGXJ,WGYPZWRK,WGYPZYRK,WGYRKWPZ,ZCCPQMKC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GJCPQCKC,@GJCPQMKC,@GJCPYLY,@JKXJ,@JKYPZWRK,@JKYPZYRK,@JKYRKWPZ,@SHXJ,@SHYPZWRK,@SHYPZYRK,@SHYRKWPZ,@WGXJ,@WGYPZWRK,@WGYPZYRK,@WGYRKWPZ,@ZCCPQMKC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GJCPQCKC", SqlDbType.Decimal, 9), new SqlParameter("@GJCPQMKC", SqlDbType.Decimal, 9), new SqlParameter("@GJCPYLY", SqlDbType.Decimal, 9), new SqlParameter("@JKXJ", SqlDbType.Decimal, 9), new SqlParameter("@JKYPZWRK", SqlDbType.Decimal, 9), new SqlParameter("@JKYPZYRK", SqlDbType.Decimal, 9), new SqlParameter("@JKYRKWPZ", SqlDbType.Decimal, 9), new SqlParameter("@SHXJ", SqlDbType.Decimal, 9), new SqlParameter("@SHYPZWRK", SqlDbType.Decimal, 9), new SqlParameter("@SHYPZYRK", SqlDbType.Decimal, 9), new SqlParameter("@SHYRKWPZ", SqlDbType.Decimal, 9), new SqlParameter("@WGXJ", SqlDbType.Decimal, 9), new SqlParameter("@WGYPZWRK", SqlDbType.Decimal, 9), new SqlParameter("@WGYPZYRK", SqlDbType.Decimal, 9), new SqlParameter("@WGYRKWPZ", SqlDbType.Decimal, 9), new SqlParameter("@ZCCPQMKC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GJCPQCKC;
            parameters[3].Value = model.GJCPQMKC;
            parameters[4].Value = model.GJCPYLY;
            parameters[5].Value = model.JKXJ;
            parameters[6].Value = model.JKYPZWRK;
            parameters[7].Value = model.JKYPZYRK;
            parameters[8].Value = model.JKYRKWPZ;
            parameters[9].Value = model.SHXJ;
            parameters[10].Value = model.SHYPZWRK;
            parameters[11].Value = model.SHYPZYRK;
            parameters[12].Value = model.SHYRKWPZ;
            parameters[13].Value = model.WGXJ;
            parameters[14].Value = model.WGYPZWRK;
            parameters[15].Value = model.WGYPZYRK;
            parameters[16].Value = model.WGYRKWPZ;
            parameters[17].Value = model.ZCCPQMKC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
