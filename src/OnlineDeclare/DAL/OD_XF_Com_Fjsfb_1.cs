/*
 * Reads and writes rows of OD_XF_Com_Fjsfb_1, which hold three int columns (BXH, LC, DJLB) and
 * nine text columns. GetModel fetches one BXH and LC row and GetList a filtered DataSet, both
 * through DbHelperSQL, and DataRowToModel maps a row onto the model. Delete acts at once.
 * GetDeleteSql and GetAddSql return unexecuted command pairs, which DeleteAddTran orders as
 * delete-then-inserts and sends to DbHelperSQL.ExecuteSqlTran together.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_Com_Fjsfb_1
    {
        /// <summary>
        /// The filter is BXH only, so all LC rows for it are removed. The method reports true when
        /// ExecuteSql returns a count above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_Com_Fjsfb_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns null for a missing pair and the first row when more than one matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DJLB,DJZCLXDM,DLRQZ,DLRSFZH,LXFS,MC,NSRQZ,SFZJHM,SFZJLXDM,SSHYDM from OD_XF_Com_Fjsfb_1 ");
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
        /// Command order is the delete for inBXH, then the inserts in lst order. For inBXH 4 and
        /// one model, that is two commands. Inserts read BXH from the model, not from inBXH. An
        /// empty lst deletes only, and a null lst throws in the foreach before the helper is
        /// called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is pasted after " where " as SQL text. Whitespace or "" returns all rows, and
        /// null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DJLB,DJZCLXDM,DLRQZ,DLRSFZH,LXFS,MC,NSRQZ,SFZJHM,SFZJLXDM,SSHYDM ");
            strSql.Append(" FROM OD_XF_Com_Fjsfb_1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every selected column must exist in the row, or the indexer throws. A null row returns a
        /// new, unfilled model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_1();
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
                // DJLB is the only non-key int here. Like the keys, it goes through int.Parse, so
                // a NULL (DBNull, "") is skipped and the property keeps its initial value.
                if ((row["DJLB"] != null) && (row["DJLB"].ToString() != ""))
                {
                    model.DJLB = int.Parse(row["DJLB"].ToString());
                }
                // A NULL text column comes through as DBNull, which passes the null check and
                // becomes "".
                if (row["DJZCLXDM"] != null)
                {
                    model.DJZCLXDM = row["DJZCLXDM"].ToString();
                }
                if (row["DLRQZ"] != null)
                {
                    model.DLRQZ = row["DLRQZ"].ToString();
                }
                if (row["DLRSFZH"] != null)
                {
                    model.DLRSFZH = row["DLRSFZH"].ToString();
                }
                if (row["LXFS"] != null)
                {
                    model.LXFS = row["LXFS"].ToString();
                }
                if (row["MC"] != null)
                {
                    model.MC = row["MC"].ToString();
                }
                if (row["NSRQZ"] != null)
                {
                    model.NSRQZ = row["NSRQZ"].ToString();
                }
                if (row["SFZJHM"] != null)
                {
                    model.SFZJHM = row["SFZJHM"].ToString();
                }
                if (row["SFZJLXDM"] != null)
                {
                    model.SFZJLXDM = row["SFZJLXDM"].ToString();
                }
                if (row["SSHYDM"] != null)
                {
                    model.SSHYDM = row["SSHYDM"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_Com_Fjsfb_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Index order is shared by the column list, the @ placeholders and the parameters array: 0
        /// to 2 are the Int parameters, and 3 to 11 are VarChar(200). A column added to one must be
        /// added at the same index in the others.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_Com_Fjsfb_1(");
            strSql.Append("BXH,LC,DJLB,DJZCLXDM,DLRQZ,DLRSFZH,LXFS,MC,NSRQZ,SFZJHM,SFZJLXDM,SSHYDM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DJLB,@DJZCLXDM,@DLRQZ,@DLRSFZH,@LXFS,@MC,@NSRQZ,@SFZJHM,@SFZJLXDM,@SSHYDM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DJLB", SqlDbType.Int, 4), new SqlParameter("@DJZCLXDM", SqlDbType.VarChar, 200), new SqlParameter("@DLRQZ", SqlDbType.VarChar, 200), new SqlParameter("@DLRSFZH", SqlDbType.VarChar, 200), new SqlParameter("@LXFS", SqlDbType.VarChar, 200), new SqlParameter("@MC", SqlDbType.VarChar, 200), new SqlParameter("@NSRQZ", SqlDbType.VarChar, 200), new SqlParameter("@SFZJHM", SqlDbType.VarChar, 200), new SqlParameter("@SFZJLXDM", SqlDbType.VarChar, 200), new SqlParameter("@SSHYDM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DJLB;
            parameters[3].Value = model.DJZCLXDM;
            parameters[4].Value = model.DLRQZ;
            parameters[5].Value = model.DLRSFZH;
            parameters[6].Value = model.LXFS;
            parameters[7].Value = model.MC;
            parameters[8].Value = model.NSRQZ;
            parameters[9].Value = model.SFZJHM;
            parameters[10].Value = model.SFZJLXDM;
            parameters[11].Value = model.SSHYDM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
