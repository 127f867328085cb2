/*
 * Reads and rewrites rows of table OD_XF_YL_XSMXB, grouped by BXH, with eleven integer, decimal
 * and varchar columns. GetList returns the rows as a DataSet, and DataRowToModel maps each one to
 * a model by column name. GetDeleteSql and GetAddSql produce SQL text paired with a SqlParameter
 * array. DeleteAddTran gathers one delete and then one insert per model and hands the list to
 * DbHelperSQL.ExecuteSqlTran. Delete runs the same delete right away and reports whether rows
 * went.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_YL_XSMXB
    {
        /// <summary>
        /// Command order is delete first, then inserts in list order. The full list is built before
        /// anything executes, so a null lst or null element throws with no database change. Inserts
        /// take BXH from each model, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_YL_XSMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // True only when ExecuteSql returns a count above zero; no matching BXH gives false.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The eleven names here must stay in step with the names DataRowToModel reads. A where
            // clause, if given, is appended without change, e.g. "BXH=3" adds " where BXH=3".
            strSql.Append("select BXH,LC,BZ,CL,JYPHGG,JYTBZSPTM,TBJG,XFSJSJG,XL,XSE,XSJG ");
            strSql.Append(" FROM OD_XF_YL_XSMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB();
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
                // BZ is only null-checked, so a NULL BZ becomes "". JYPHGG and JYTBZSPTM below
                // also require non-empty text and otherwise keep their defaults.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["CL"] != null) && (row["CL"].ToString() != ""))
                {
                    // A NULL or empty CL is skipped. Any other text goes through decimal.Parse
                    // with the current culture, e.g. "2.5" becomes 2.5m.
                    model.CL = decimal.Parse(row["CL"].ToString());
                }
                if ((row["JYPHGG"] != null) && (row["JYPHGG"].ToString() != ""))
                {
                    model.JYPHGG = row["JYPHGG"].ToString();
                }
                if ((row["JYTBZSPTM"] != null) && (row["JYTBZSPTM"].ToString() != ""))
                {
                    model.JYTBZSPTM = row["JYTBZSPTM"].ToString();
                }
                if ((row["TBJG"] != null) && (row["TBJG"].ToString() != ""))
                {
                    model.TBJG = decimal.Parse(row["TBJG"].ToString());
                }
                if ((row["XFSJSJG"] != null) && (row["XFSJSJG"].ToString() != ""))
                {
                    model.XFSJSJG = decimal.Parse(row["XFSJSJG"].ToString());
                }
                if ((row["XL"] != null) && (row["XL"].ToString() != ""))
                {
                    model.XL = decimal.Parse(row["XL"].ToString());
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["XSJG"] != null) && (row["XSJG"].ToString() != ""))
                {
                    model.XSJG = decimal.Parse(row["XSJG"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_YL_XSMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_YL_XSMXB(");
            strSql.Append("BXH,LC,BZ,CL,JYPHGG,JYTBZSPTM,TBJG,XFSJSJG,XL,XSE,XSJG)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BZ,@CL,@JYPHGG,@JYTBZSPTM,@TBJG,@XFSJSJG,@XL,@XSE,@XSJG)");
            // Eleven parameters whose positions the assignments below depend on: @BXH at 0, @BZ at
            // 2, @JYTBZSPTM at 5, @XSJG at 10. Ints are size 4, decimals size 9 and strings
            // VarChar of 200. A new column needs matching edits in both SQL lists, this array and
            // the assignments.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@CL", SqlDbType.Decimal, 9), new SqlParameter("@JYPHGG", SqlDbType.VarChar, 200), new SqlParameter("@JYTBZSPTM", SqlDbType.VarChar, 200), new SqlParameter("@TBJG", SqlDbType.Decimal, 9), new SqlParameter("@XFSJSJG", SqlDbType.Decimal, 9), new SqlParameter("@XL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@XSJG", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BZ;
            parameters[3].Value = model.CL;
            parameters[4].Value = model.JYPHGG;
            parameters[5].Value = model.JYTBZSPTM;
            parameters[6].Value = model.TBJG;
            parameters[7].Value = model.XFSJSJG;
            parameters[8].Value = model.XL;
            parameters[9].Value = model.XSE;
            parameters[10].Value = model.XSJG;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
