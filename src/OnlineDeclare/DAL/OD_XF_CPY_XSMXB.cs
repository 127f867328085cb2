/*
 * Reads and writes rows of OD_XF_CPY_XSMXB, keyed by the ints BXH and LC, with decimals XL and XSE
 * and seven text columns including KPRQ and BZ. Single and list queries run through DbHelperSQL,
 * with DataRowToModel converting rows to models. DeleteAddTran takes the delete from GetDeleteSql
 * and one insert per model from GetAddSql, and passes them as one list to ExecuteSqlTran so a BXH
 * group can be rewritten in a single call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_CPY_XSMXB
    {
        /// <summary>
        /// Removes the whole BXH group regardless of LC. Returns true only for a count above zero
        /// from ExecuteSql.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_XSMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Finds the row for one BXH and LC pair; null means no match, and with duplicates only the
        /// first row is used.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CPYMC,FPDM,FPHM,KPRQ,XL,XSE,GHFNSRMC,GHFNSRSBH,BZ from OD_XF_CPY_XSMXB ");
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
        /// The delete is queued ahead of the inserts so that, in list order, old rows are cleared
        /// before new ones land. Each insert carries its model's BXH, not inBXH. With an empty list
        /// only the delete is queued; with a null list the foreach throws first.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The caller's condition follows " where " unchanged. Blank text returns the full table,
        /// and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CPYMC,FPDM,FPHM,KPRQ,XL,XSE,GHFNSRMC,GHFNSRSBH,BZ ");
            strSql.Append(" FROM OD_XF_CPY_XSMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Expects a row holding all eleven selected columns, since an unknown name makes the
        /// indexer throw. A null row returns a default model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB();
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
                // A NULL text column is DBNull, not null, so it passes this check and becomes "".
                if (row["CPYMC"] != null)
                {
                    model.CPYMC = row["CPYMC"].ToString();
                }
                if (row["FPDM"] != null)
                {
                    model.FPDM = row["FPDM"].ToString();
                }
                if (row["FPHM"] != null)
                {
                    model.FPHM = row["FPHM"].ToString();
                }
                if (row["KPRQ"] != null)
                {
                    model.KPRQ = row["KPRQ"].ToString();
                }
                // Numeric columns also test for "" because DBNull.ToString returns "", which
                // decimal.Parse would reject.
                if ((row["XL"] != null) && (row["XL"].ToString() != ""))
                {
                    model.XL = decimal.Parse(row["XL"].ToString());
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if (row["GHFNSRMC"] != null)
                {
                    model.GHFNSRMC = row["GHFNSRMC"].ToString();
                }
                if (row["GHFNSRSBH"] != null)
                {
                    model.GHFNSRSBH = row["GHFNSRSBH"].ToString();
                }
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_XSMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Positions agree across the column list, the @ names and the parameters array: 0 and 1
        /// are the int keys, 6 and 7 the decimals, and the rest VarChar(200). Keep them aligned
        /// when adding a column.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XSMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_XSMXB(");
            strSql.Append("BXH,LC,CPYMC,FPDM,FPHM,KPRQ,XL,XSE,GHFNSRMC,GHFNSRSBH,BZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CPYMC,@FPDM,@FPHM,@KPRQ,@XL,@XSE,@GHFNSRMC,@GHFNSRSBH,@BZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CPYMC", SqlDbType.VarChar, 200), new SqlParameter("@FPDM", SqlDbType.VarChar, 200), new SqlParameter("@FPHM", SqlDbType.VarChar, 200), new SqlParameter("@KPRQ", SqlDbType.VarChar, 200), new SqlParameter("@XL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@GHFNSRMC", SqlDbType.VarChar, 200), new SqlParameter("@GHFNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CPYMC;
            parameters[3].Value = model.FPDM;
            parameters[4].Value = model.FPHM;
            parameters[5].Value = model.KPRQ;
            parameters[6].Value = model.XL;
            parameters[7].Value = model.XSE;
            parameters[8].Value = model.GHFNSRMC;
            parameters[9].Value = model.GHFNSRSBH;
            parameters[10].Value = model.BZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
