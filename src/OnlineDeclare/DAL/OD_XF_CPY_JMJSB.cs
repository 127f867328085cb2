/*
 * Stores and fetches rows of the OD_XF_CPY_JMJSB table through DbHelperSQL. Each row has BXH, LC,
 * two text columns and three decimal columns. Queries by BXH and LC, or by a caller-supplied
 * filter, map rows with DataRowToModel. DeleteAddTran replaces every row of one BXH in one call to
 * ExecuteSqlTran, using the command pairs built by GetDeleteSql and GetAddSql. No state is held
 * between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_CPY_JMJSB
    {
        /// <summary>
        /// Removes every row with this BXH across all LC values. It returns true if the helper
        /// reports any affected row and false when none existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_JMJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The result is null if nothing matches. If several rows share BXH and LC, only the first
        /// is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_JMJSB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CPYDM,CPYMC,LC,SE,SL,XL from OD_XF_CPY_JMJSB ");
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
        /// The delete is added first and the inserts after it, in list order, so the batch clears
        /// the BXH before writing the new rows. An empty list just clears it. The rows written
        /// carry each model's own BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_JMJSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_JMJSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A non-blank strWhere is appended verbatim after " where ". Blank input returns all rows,
        /// and null input throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CPYDM,CPYMC,LC,SE,SL,XL ");
            strSql.Append(" FROM OD_XF_CPY_JMJSB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Numeric columns are parsed only when their text is non-empty, so a DB NULL, whose DBNull
        /// ToString is "", leaves the new-model value in place. A null row returns the unfilled
        /// model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_JMJSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_JMJSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_JMJSB();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // CPYDM and CPYMC are checked only for null, and a DB NULL arrives as DBNull
                // rather than null. Such a value is stored on the model as "".
                if (row["CPYDM"] != null)
                {
                    model.CPYDM = row["CPYDM"].ToString();
                }
                if (row["CPYMC"] != null)
                {
                    model.CPYMC = row["CPYMC"].ToString();
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["SE"] != null) && (row["SE"].ToString() != ""))
                {
                    model.SE = decimal.Parse(row["SE"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["XL"] != null) && (row["XL"].ToString() != ""))
                {
                    model.XL = decimal.Parse(row["XL"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_JMJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The column list, placeholders and parameter array share one order. Indexes 0 to 6 must
        /// stay aligned with BXH, CPYDM, CPYMC, LC, SE, SL and XL when the table changes.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_JMJSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_JMJSB(");
            strSql.Append("BXH,CPYDM,CPYMC,LC,SE,SL,XL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@CPYDM,@CPYMC,@LC,@SE,@SL,@XL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CPYDM", SqlDbType.VarChar, 200), new SqlParameter("@CPYMC", SqlDbType.VarChar, 200), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SE", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@XL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.CPYDM;
            parameters[2].Value = model.CPYMC;
            parameters[3].Value = model.LC;
            parameters[4].Value = model.SE;
            parameters[5].Value = model.SL;
            parameters[6].Value = model.XL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
