/*
 * Reads and rewrites the rows of table OD_XF_YL_BQDSDJSEJSB that share one BXH value, moving data
 * between SQL Server and the matching model class. GetList returns raw rows as a DataSet, and
 * DataRowToModel turns one row into a model, so callers query first and then map each row.
 * GetDeleteSql and GetAddSql only build SQL text paired with its SqlParameter array and run
 * nothing. DeleteAddTran collects those pairs, delete first, and hands them to
 * DbHelperSQL.ExecuteSqlTran in one call. Delete runs the same delete on its own, straight away.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_YL_BQDSDJSEJSB
    {
        /// <summary>
        /// Replaces the stored set for inBXH. The delete pair is added first, so it comes ahead of
        /// every insert in the list. An empty lst leaves only the delete, which clears all rows for
        /// that BXH. A null lst throws in the foreach before anything is sent to the database. Each
        /// insert takes BXH from its own model, not from inBXH, so callers must set it to match.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_BQDSDJSEJSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_BQDSDJSEJSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_YL_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // True only when ExecuteSql reports more than zero affected rows, so a BXH that has no
            // rows gives false.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HJ,JY30,JY45,XQY,YS ");
            strSql.Append(" FROM OD_XF_YL_BQDSDJSEJSB ");
            // An empty or all-blank strWhere means no filter. Otherwise the text is appended as it
            // stands, so "BXH=5" yields "... FROM OD_XF_YL_BQDSDJSEJSB  where BXH=5". A null
            // strWhere throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_BQDSDJSEJSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_BQDSDJSEJSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_BQDSDJSEJSB();
            if (row != null)
            {
                // A DataRow returns DBNull for a NULL column, and DBNull.ToString() is "". The
                // empty-string test therefore skips NULLs and leaves the model's default value. A
                // column name missing from the row throws.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    // decimal.Parse reads the column text with the current culture, so a stored
                    // 12.50 arrives as "12.50" and becomes 12.50m.
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["JY30"] != null) && (row["JY30"].ToString() != ""))
                {
                    model.JY30 = decimal.Parse(row["JY30"].ToString());
                }
                if ((row["JY45"] != null) && (row["JY45"].ToString() != ""))
                {
                    model.JY45 = decimal.Parse(row["JY45"].ToString());
                }
                if ((row["XQY"] != null) && (row["XQY"].ToString() != ""))
                {
                    model.XQY = decimal.Parse(row["XQY"].ToString());
                }
                if ((row["YS"] != null) && (row["YS"].ToString() != ""))
                {
                    model.YS = decimal.Parse(row["YS"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_YL_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // Returns the pair without executing it. The key is the SQL text and the value is the
            // SqlParameter[] boxed as object, which is the shape DeleteAddTran's command list
            // carries.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_BQDSDJSEJSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_YL_BQDSDJSEJSB(");
            strSql.Append("BXH,LC,HJ,JY30,JY45,XQY,YS)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HJ,@JY30,@JY45,@XQY,@YS)");
            // The order of this array must match the index assignments below: @BXH at 0, @LC at 1,
            // and so on up to @YS at 6. Ints are declared with size 4 and decimals with size 9.
            // Adding a column means changing the column list, the values list, this array and the
            // assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@JY30", SqlDbType.Decimal, 9), new SqlParameter("@JY45", SqlDbType.Decimal, 9), new SqlParameter("@XQY", SqlDbType.Decimal, 9), new SqlParameter("@YS", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HJ;
            parameters[3].Value = model.JY30;
            parameters[4].Value = model.JY45;
            parameters[5].Value = model.XQY;
            parameters[6].Value = model.YS;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
