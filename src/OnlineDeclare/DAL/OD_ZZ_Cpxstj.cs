/*
 * Reads and replaces the rows of table OD_ZZ_Cpxstj that share one BXH, mapped to
 * Model.OD_ZZ_Cpxstj. Each row holds LC and the decimal values XSE and XSSL. DeleteAddTran queues
 * a delete for the BXH and one insert per model for DbHelperSQL.ExecuteSqlTran, while GetList and
 * DataRowToModel read rows back.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Cpxstj
    {
        /// <summary>
        /// The delete comes first, then the inserts in lst order. An empty lst only deletes, a null
        /// lst throws in the foreach, and each insert keeps its model's own BXH rather than inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// When non-blank, strWhere is raw SQL added after " where ", so "BXH=4" filters to that
        /// key. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XSE,XSSL ");
            strSql.Append(" FROM OD_ZZ_Cpxstj ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a default model. Each NULL column (DBNull, whose text is "") is
        /// skipped and keeps its default, while non-numeric text makes int.Parse or decimal.Parse
        /// throw FormatException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["XSSL"] != null) && (row["XSSL"].ToString() != ""))
                {
                    model.XSSL = decimal.Parse(row["XSSL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Pairs the delete text with a one-element SqlParameter[] typed as object. All rows whose
        /// BXH equals inBXH are removed.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Cpxstj ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Parameters are filled by index in creation order, matching the column order BXH, LC,
        /// XSE, XSSL. A new column must be added to the text, the array and the assignments
        /// together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Cpxstj model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Cpxstj(");
            strSql.Append("BXH,LC,XSE,XSSL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XSE,@XSSL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XSE;
            parameters[3].Value = model.XSSL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
