/*
 * Reads and writes rows of OD_XF_CPY_XFSKSPZMX. Each row is keyed by the ints BXH and LC and holds
 * four decimals (JE, SL, SYSL, XFSSE) and six text columns, with KPRQ among the text. Lookups go
 * through DbHelperSQL.Query, and DataRowToModel maps a result row onto a model. GetDeleteSql and
 * GetAddSql produce SQL-and-parameter pairs without running them, and DeleteAddTran submits them
 * together, delete first, so a whole BXH group can be swapped for a new list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_CPY_XFSKSPZMX
    {
        /// <summary>
        /// Deletes by BXH alone, so every LC under it goes. Returns false when the count from
        /// ExecuteSql is zero, for example for a BXH never stored.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_XFSKSPZMX ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Needs both keys. It yields null on no match, and the first row on several.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XFSKSPZMX GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JE,KPRQ,PZHM,PZLBDM,PZLBMC,SL,SYSL,XFSSE,YSXFPDM,YSXFPMC from OD_XF_CPY_XFSKSPZMX ");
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
        /// For inBXH 3 and an empty list, the only command is the delete, so the group is cleared.
        /// For two models, the delete is followed by two inserts in list order. The inserts take
        /// BXH from each model rather than from inBXH. A null lst throws in the foreach, and no
        /// command is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XFSKSPZMX> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XFSKSPZMX g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is raw SQL joined after " where ". Pass "" for all rows; null fails at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JE,KPRQ,PZHM,PZLBDM,PZLBMC,SL,SYSL,XFSSE,YSXFPDM,YSXFPMC ");
            strSql.Append(" FROM OD_XF_CPY_XFSKSPZMX ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Works only on rows that have all twelve selected columns, since the indexer throws on a
        /// missing name. A null row gives back an unfilled model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XFSKSPZMX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XFSKSPZMX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XFSKSPZMX();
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
                // NULL decimals arrive as DBNull, whose ToString is "", so the Parse is skipped
                // and the property keeps its initial value.
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
                // KPRQ is carried as text: it is read with ToString here and written back as
                // VarChar(200) by GetAddSql, so its format is whatever the stored string holds. A
                // NULL here becomes "", because DBNull passes the null check.
                if (row["KPRQ"] != null)
                {
                    model.KPRQ = row["KPRQ"].ToString();
                }
                if (row["PZHM"] != null)
                {
                    model.PZHM = row["PZHM"].ToString();
                }
                if (row["PZLBDM"] != null)
                {
                    model.PZLBDM = row["PZLBDM"].ToString();
                }
                if (row["PZLBMC"] != null)
                {
                    model.PZLBMC = row["PZLBMC"].ToString();
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if ((row["XFSSE"] != null) && (row["XFSSE"].ToString() != ""))
                {
                    model.XFSSE = decimal.Parse(row["XFSSE"].ToString());
                }
                if (row["YSXFPDM"] != null)
                {
                    model.YSXFPDM = row["YSXFPDM"].ToString();
                }
                if (row["YSXFPMC"] != null)
                {
                    model.YSXFPMC = row["YSXFPMC"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_XFSKSPZMX ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The column names, the @ placeholders and the parameters array line up position by
        /// position: 0 and 1 are the int keys, 2 and 7 to 9 are the decimals, and the rest are
        /// VarChar(200). A new column must be added at the same index in each.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_XFSKSPZMX model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_XFSKSPZMX(");
            strSql.Append("BXH,LC,JE,KPRQ,PZHM,PZLBDM,PZLBMC,SL,SYSL,XFSSE,YSXFPDM,YSXFPMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JE,@KPRQ,@PZHM,@PZLBDM,@PZLBMC,@SL,@SYSL,@XFSSE,@YSXFPDM,@YSXFPMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@KPRQ", SqlDbType.VarChar, 200), new SqlParameter("@PZHM", SqlDbType.VarChar, 200), new SqlParameter("@PZLBDM", SqlDbType.VarChar, 200), new SqlParameter("@PZLBMC", SqlDbType.VarChar, 200), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@XFSSE", SqlDbType.Decimal, 9), new SqlParameter("@YSXFPDM", SqlDbType.VarChar, 200), new SqlParameter("@YSXFPMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JE;
            parameters[3].Value = model.KPRQ;
            parameters[4].Value = model.PZHM;
            parameters[5].Value = model.PZLBDM;
            parameters[6].Value = model.PZLBMC;
            parameters[7].Value = model.SL;
            parameters[8].Value = model.SYSL;
            parameters[9].Value = model.XFSSE;
            parameters[10].Value = model.YSXFPDM;
            parameters[11].Value = model.YSXFPMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
