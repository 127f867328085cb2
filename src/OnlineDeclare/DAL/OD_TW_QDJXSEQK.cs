/*
 * Maps rows of table OD_TW_QDJXSEQK to and from its model class through the static DbHelperSQL
 * helper. One row is picked by BXH and LC, while deletes work on a whole BXH. Besides direct
 * Delete, GetModel and GetList calls, the class builds delete and insert commands as text and
 * parameter pairs. DeleteAddTran passes those pairs together to ExecuteSqlTran to replace every
 * row of a BXH. DataRowToModel converts query rows, mixing decimal, date, int and string columns.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_TW_QDJXSEQK
    {
        /// <summary>
        /// Affects all rows with the BXH regardless of LC. The method returns true when the count
        /// from ExecuteSql exceeds zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_TW_QDJXSEQK ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BZ,JE,JXSE,PZZL,RZJHYF,SKSBJJSFWF,XH from OD_TW_QDJXSEQK ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Several rows could share BXH and LC, but only the first is mapped. The method
            // returns null when no row matches.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Removes all rows for inBXH and then adds one row per model, in list order. Inserts use
        /// each model's own BXH, so a model carrying another BXH lands outside the group that was
        /// cleared. If lst is empty, the call only deletes.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BZ,JE,JXSE,PZZL,RZJHYF,SKSBJJSFWF,XH ");
            strSql.Append(" FROM OD_TW_QDJXSEQK ");
            // strWhere goes into the SQL unchanged after WHERE. It must be non-null because of
            // Trim, and a blank value returns the full table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns a default model for a null row. Each named column must exist in the row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK model = new Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK();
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
                // BZ and PZZL check only for null, so a DBNull becomes an empty string.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                // JE, JXSE and SKSBJJSFWF are parsed from their printed text. The empty check
                // skips DBNull, so those fields stay at their defaults instead of making
                // decimal.Parse throw.
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
                if ((row["JXSE"] != null) && (row["JXSE"].ToString() != ""))
                {
                    model.JXSE = decimal.Parse(row["JXSE"].ToString());
                }
                if (row["PZZL"] != null)
                {
                    model.PZZL = row["PZZL"].ToString();
                }
                // RZJHYF is printed and then parsed back as a DateTime under the current culture.
                // A NULL leaves it unset.
                if ((row["RZJHYF"] != null) && (row["RZJHYF"].ToString() != ""))
                {
                    model.RZJHYF = DateTime.Parse(row["RZJHYF"].ToString());
                }
                if ((row["SKSBJJSFWF"] != null) && (row["SKSBJJSFWF"].ToString() != ""))
                {
                    model.SKSBJJSFWF = decimal.Parse(row["SKSBJJSFWF"].ToString());
                }
                // XH is an int like BXH and LC and follows the same empty-check guard.
                if ((row["XH"] != null) && (row["XH"].ToString() != ""))
                {
                    model.XH = int.Parse(row["XH"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the BXH delete without running it, pairing the text with its one-element
        /// parameter array for DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_TW_QDJXSEQK ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The insert supplies all nine columns. The two SQL lists must name them in the same
        /// order.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_TW_QDJXSEQK model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_TW_QDJXSEQK(");
            strSql.Append("BXH,LC,BZ,JE,JXSE,PZZL,RZJHYF,SKSBJJSFWF,XH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BZ,@JE,@JXSE,@PZZL,@RZJHYF,@SKSBJJSFWF,@XH)");
            // The index assignments below depend on this order, from 0 for BXH to 8 for XH.
            // Changing a column means editing both SQL lists, this array and the assignments
            // together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@JXSE", SqlDbType.Decimal, 9), new SqlParameter("@PZZL", SqlDbType.VarChar, 200), new SqlParameter("@RZJHYF", SqlDbType.DateTime), new SqlParameter("@SKSBJJSFWF", SqlDbType.Decimal, 9), new SqlParameter("@XH", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BZ;
            parameters[3].Value = model.JE;
            parameters[4].Value = model.JXSE;
            parameters[5].Value = model.PZZL;
            parameters[6].Value = model.RZJHYF;
            parameters[7].Value = model.SKSBJJSFWF;
            parameters[8].Value = model.XH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
