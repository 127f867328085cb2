/*
 * Maps rows of table OD_SSQYDC_XXB, a 17-column record that includes three date columns, to and
 * from its model class through DbHelperSQL. Rows are keyed by BXH and LC: GetModel reads one pair,
 * while the delete methods clear every LC under a BXH. GetAddSql and GetDeleteSql return command
 * text paired with its parameter array. DeleteAddTran chains these pairs into one ExecuteSqlTran
 * call, which replaces a BXH group. DataRowToModel turns query rows into models, and GetModel uses
 * it.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SSQYDC_XXB
    {
        /// <summary>
        /// Deletes by BXH alone, so every LC row under it goes. It returns true when the helper's
        /// count is greater than zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SSQYDC_XXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// For example, inBXH 12 and three models build four commands: DELETE where BXH=12, then
        /// three INSERTs. The delete comes first so that the inserts are not wiped out if the list
        /// runs in order. Each insert keeps its model's own BXH, which should equal inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Reads all 17 columns for one BXH and LC pair. The method maps only the first matching
        /// row, and it returns null when there is none.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BCRQ1,DH_NSRTBRLXFS,DM,DWFZR,GPDM_SSGS,KYCLSJ1,MC,PWXKZBH,QFRQ_PWXKZ1,QH_NSRTBRLXFS,SJH_NSRTBRLXFS,SSQYDM_SSGS,SSQYMC_SSGS,TBR,XM from OD_SSQYDC_XXB ");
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

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BCRQ1,DH_NSRTBRLXFS,DM,DWFZR,GPDM_SSGS,KYCLSJ1,MC,PWXKZBH,QFRQ_PWXKZ1,QH_NSRTBRLXFS,SJH_NSRTBRLXFS,SSQYDM_SSGS,SSQYMC_SSGS,TBR,XM ");
            strSql.Append(" FROM OD_SSQYDC_XXB ");
            // Text in strWhere is appended after WHERE as-is. A blank value returns every row, and
            // a null value throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a default model, not null. Every column named below must be present
        /// in the row, or the indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB();
            if (row != null)
            {
                // DBNull prints as an empty string, so the empty check keeps int.Parse from
                // throwing on a NULL column.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // The date is rebuilt by printing the value and parsing the text under the current
                // culture. An empty check skips DBNull, which leaves BCRQ1 at its default.
                if ((row["BCRQ1"] != null) && (row["BCRQ1"].ToString() != ""))
                {
                    model.BCRQ1 = DateTime.Parse(row["BCRQ1"].ToString());
                }
                // This column, like DWFZR, GPDM_SSGS, QH_NSRTBRLXFS, SJH_NSRTBRLXFS and
                // SSQYMC_SSGS, also skips empty text. A DBNull therefore leaves the model's
                // default instead of writing an empty string.
                if ((row["DH_NSRTBRLXFS"] != null) && (row["DH_NSRTBRLXFS"].ToString() != ""))
                {
                    model.DH_NSRTBRLXFS = row["DH_NSRTBRLXFS"].ToString();
                }
                // DM, MC, PWXKZBH, SSQYDM_SSGS, TBR and XM check only for null, so a DBNull in any
                // of them becomes an empty string.
                if (row["DM"] != null)
                {
                    model.DM = row["DM"].ToString();
                }
                if ((row["DWFZR"] != null) && (row["DWFZR"].ToString() != ""))
                {
                    model.DWFZR = row["DWFZR"].ToString();
                }
                if ((row["GPDM_SSGS"] != null) && (row["GPDM_SSGS"].ToString() != ""))
                {
                    model.GPDM_SSGS = row["GPDM_SSGS"].ToString();
                }
                // Same print-then-parse path as BCRQ1. A NULL KYCLSJ1 is skipped, so the model
                // keeps its default.
                if ((row["KYCLSJ1"] != null) && (row["KYCLSJ1"].ToString() != ""))
                {
                    model.KYCLSJ1 = DateTime.Parse(row["KYCLSJ1"].ToString());
                }
                if (row["MC"] != null)
                {
                    model.MC = row["MC"].ToString();
                }
                if (row["PWXKZBH"] != null)
                {
                    model.PWXKZBH = row["PWXKZBH"].ToString();
                }
                // QFRQ_PWXKZ1 is the third date column and follows the same empty-check and parse
                // rule.
                if ((row["QFRQ_PWXKZ1"] != null) && (row["QFRQ_PWXKZ1"].ToString() != ""))
                {
                    model.QFRQ_PWXKZ1 = DateTime.Parse(row["QFRQ_PWXKZ1"].ToString());
                }
                if ((row["QH_NSRTBRLXFS"] != null) && (row["QH_NSRTBRLXFS"].ToString() != ""))
                {
                    model.QH_NSRTBRLXFS = row["QH_NSRTBRLXFS"].ToString();
                }
                if ((row["SJH_NSRTBRLXFS"] != null) && (row["SJH_NSRTBRLXFS"].ToString() != ""))
                {
                    model.SJH_NSRTBRLXFS = row["SJH_NSRTBRLXFS"].ToString();
                }
                if (row["SSQYDM_SSGS"] != null)
                {
                    model.SSQYDM_SSGS = row["SSQYDM_SSGS"].ToString();
                }
                if ((row["SSQYMC_SSGS"] != null) && (row["SSQYMC_SSGS"].ToString() != ""))
                {
                    model.SSQYMC_SSGS = row["SSQYMC_SSGS"].ToString();
                }
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but does not run it. The key is the command text and
        /// the value is the SqlParameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SSQYDC_XXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The column list and the placeholder list must keep the same 17 names in the same order.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_XXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SSQYDC_XXB(");
            strSql.Append("BXH,LC,BCRQ1,DH_NSRTBRLXFS,DM,DWFZR,GPDM_SSGS,KYCLSJ1,MC,PWXKZBH,QFRQ_PWXKZ1,QH_NSRTBRLXFS,SJH_NSRTBRLXFS,SSQYDM_SSGS,SSQYMC_SSGS,TBR,XM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BCRQ1,@DH_NSRTBRLXFS,@DM,@DWFZR,@GPDM_SSGS,@KYCLSJ1,@MC,@PWXKZBH,@QFRQ_PWXKZ1,@QH_NSRTBRLXFS,@SJH_NSRTBRLXFS,@SSQYDM_SSGS,@SSQYMC_SSGS,@TBR,@XM)");
            // The assignments below fill this array by position, from 0 for BXH to 16 for XM. A
            // column added or moved here must be matched in both SQL lists and in the index
            // assignments.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BCRQ1", SqlDbType.DateTime), new SqlParameter("@DH_NSRTBRLXFS", SqlDbType.VarChar, 200), new SqlParameter("@DM", SqlDbType.VarChar, 200), new SqlParameter("@DWFZR", SqlDbType.VarChar, 200), new SqlParameter("@GPDM_SSGS", SqlDbType.VarChar, 200), new SqlParameter("@KYCLSJ1", SqlDbType.DateTime), new SqlParameter("@MC", SqlDbType.VarChar, 200), new SqlParameter("@PWXKZBH", SqlDbType.VarChar, 200), new SqlParameter("@QFRQ_PWXKZ1", SqlDbType.DateTime), new SqlParameter("@QH_NSRTBRLXFS", SqlDbType.VarChar, 200), new SqlParameter("@SJH_NSRTBRLXFS", SqlDbType.VarChar, 200), new SqlParameter("@SSQYDM_SSGS", SqlDbType.VarChar, 200), new SqlParameter("@SSQYMC_SSGS", SqlDbType.VarChar, 200), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@XM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BCRQ1;
            parameters[3].Value = model.DH_NSRTBRLXFS;
            parameters[4].Value = model.DM;
            parameters[5].Value = model.DWFZR;
            parameters[6].Value = model.GPDM_SSGS;
            parameters[7].Value = model.KYCLSJ1;
            parameters[8].Value = model.MC;
            parameters[9].Value = model.PWXKZBH;
            parameters[10].Value = model.QFRQ_PWXKZ1;
            parameters[11].Value = model.QH_NSRTBRLXFS;
            parameters[12].Value = model.SJH_NSRTBRLXFS;
            parameters[13].Value = model.SSQYDM_SSGS;
            parameters[14].Value = model.SSQYMC_SSGS;
            parameters[15].Value = model.TBR;
            parameters[16].Value = model.XM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
