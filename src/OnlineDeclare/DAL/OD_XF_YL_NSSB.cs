/*
 * Reads and rewrites rows of table OD_XF_YL_NSSB, grouped by BXH, with two integer columns, five
 * decimal columns and two varchar columns. GetList returns a DataSet, and DataRowToModel maps one
 * row to a model, skipping NULL numeric columns. Writes are split into builders, GetDeleteSql and
 * GetAddSql, that return SQL with parameters. DeleteAddTran orders these as one delete then one
 * insert per model and passes the list to DbHelperSQL.ExecuteSqlTran. Delete executes the same
 * delete directly.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_YL_NSSB
    {
        /// <summary>
        /// The delete pair goes in first so the old rows for inBXH come before the new inserts in
        /// the list. An empty lst therefore just clears that BXH. Each insert carries the model's
        /// own BXH. If that differs from inBXH, the new rows land under another BXH while the old
        /// ones are still removed.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Runs the same statement as GetDeleteSql directly, rather than adding it to a list. The
        /// bool only tells whether ExecuteSql counted at least one removed row.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_YL_NSSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // All nine columns selected here are read by name in DataRowToModel, so removing one
            // from this list makes that mapping throw.
            strSql.Append("select BXH,LC,XSSL,XSE,YNSE,BLSL,DESL,PMDM,XMMC ");
            strSql.Append(" FROM OD_XF_YL_NSSB ");
            if (strWhere.Trim() != "")
            {
                // Blank strWhere returns every row. Otherwise, for example "BXH=7 and LC=1", the
                // text is appended after " where " unchanged.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB();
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
                // Numeric columns are set only when their text is non-empty, so a NULL XSSL leaves
                // the model's default and decimal.Parse never sees "".
                if ((row["XSSL"] != null) && (row["XSSL"].ToString() != ""))
                {
                    model.XSSL = decimal.Parse(row["XSSL"].ToString());
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["BLSL"] != null) && (row["BLSL"].ToString() != ""))
                {
                    model.BLSL = decimal.Parse(row["BLSL"].ToString());
                }
                if ((row["DESL"] != null) && (row["DESL"].ToString() != ""))
                {
                    model.DESL = decimal.Parse(row["DESL"].ToString());
                }
                // PMDM and XMMC are only null-checked, so a NULL value is stored on the model as
                // "" rather than left unset.
                if (row["PMDM"] != null)
                {
                    model.PMDM = row["PMDM"].ToString();
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_YL_NSSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_YL_NSSB(");
            strSql.Append("BXH,LC,XSSL,XSE,YNSE,BLSL,DESL,PMDM,XMMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XSSL,@XSE,@YNSE,@BLSL,@DESL,@PMDM,@XMMC)");
            // Nine parameters in the same order as the column list. The index assignments below
            // rely on it: @XSSL is at 2, @DESL at 6, @XMMC at 8. Decimals use size 9 and strings
            // VarChar of 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@BLSL", SqlDbType.Decimal, 9), new SqlParameter("@DESL", SqlDbType.Decimal, 9), new SqlParameter("@PMDM", SqlDbType.VarChar, 200), new SqlParameter("@XMMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XSSL;
            parameters[3].Value = model.XSE;
            parameters[4].Value = model.YNSE;
            parameters[5].Value = model.BLSL;
            parameters[6].Value = model.DESL;
            parameters[7].Value = model.PMDM;
            parameters[8].Value = model.XMMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
