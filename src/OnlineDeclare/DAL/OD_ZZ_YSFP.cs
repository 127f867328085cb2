/*
 * Handles rows of OD_ZZ_YSFP, which mix int, text, decimal and date columns under a BXH and LC
 * pair. Writes go through DeleteAddTran, which lists a delete for the BXH followed by one insert
 * per model and passes the whole list to DbHelperSQL.ExecuteSqlTran, while Delete runs a single
 * delete directly. Reads come back as a DataSet from GetList, and DataRowToModel maps a row onto
 * the model, whose property names use mixed case, so FPDM maps to Fpdm. The column list appears
 * three times, in GetList, in the insert text and in the parameter array, and all three must
 * change together.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_YSFP
    {
        /// <summary>
        /// Returns false when no row has this BXH, because the affected count must exceed zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_YSFP ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Passing an empty list clears the BXH and inserts nothing. lst itself must not be null,
        /// since the foreach walks it.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FPDM,FPHM,FPZL,GDZCXM,JXSE,KPJE,KPRQ,MC,SBH,SWJDM,SWJMC,YFJE ");
            strSql.Append(" FROM OD_ZZ_YSFP ");
            // For example, "BXH=7" gives "where BXH=7" and "" returns the whole table, while null
            // throws from Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP();
            if (row != null)
            {
                // Every listed column must exist in the row's table, because indexing a DataRow by
                // a missing name throws. DBNull values turn into "" and leave the int, decimal and
                // date fields unset.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if (row["FPDM"] != null)
                {
                    model.Fpdm = row["FPDM"].ToString();
                }
                if (row["FPHM"] != null)
                {
                    model.Fphm = row["FPHM"].ToString();
                }
                if (row["FPZL"] != null)
                {
                    model.Fpzl = row["FPZL"].ToString();
                }
                // GDZCXM is read as an int, not as text, so it needs the same empty check as BXH
                // and LC.
                if ((row["GDZCXM"] != null) && (row["GDZCXM"].ToString() != ""))
                {
                    model.Gdzcxm = int.Parse(row["GDZCXM"].ToString());
                }
                if ((row["JXSE"] != null) && (row["JXSE"].ToString() != ""))
                {
                    model.Jxse = decimal.Parse(row["JXSE"].ToString());
                }
                if ((row["KPJE"] != null) && (row["KPJE"].ToString() != ""))
                {
                    model.Kpje = decimal.Parse(row["KPJE"].ToString());
                }
                if ((row["KPRQ"] != null) && (row["KPRQ"].ToString() != ""))
                {
                    // The date goes through its string form and DateTime.Parse, and both steps use
                    // the current culture, so the round trip stays consistent under one culture
                    // setting.
                    model.Kprq = DateTime.Parse(row["KPRQ"].ToString());
                }
                // Text fields such as MC only check for null, so a NULL column is stored as an
                // empty string.
                if (row["MC"] != null)
                {
                    model.Mc = row["MC"].ToString();
                }
                if (row["SBH"] != null)
                {
                    model.Sbh = row["SBH"].ToString();
                }
                if (row["SWJDM"] != null)
                {
                    model.Swjdm = row["SWJDM"].ToString();
                }
                if (row["SWJMC"] != null)
                {
                    model.Swjmc = row["SWJMC"].ToString();
                }
                if ((row["YFJE"] != null) && (row["YFJE"].ToString() != ""))
                {
                    model.Yfje = decimal.Parse(row["YFJE"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_YSFP ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YSFP model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_YSFP(");
            strSql.Append("BXH,LC,FPDM,FPHM,FPZL,GDZCXM,JXSE,KPJE,KPRQ,MC,SBH,SWJDM,SWJMC,YFJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FPDM,@FPHM,@FPZL,@GDZCXM,@JXSE,@KPJE,@KPRQ,@MC,@SBH,@SWJDM,@SWJMC,@YFJE)");
            // Fourteen parameters are declared in column order. KPRQ is DateTime with no size, the
            // text fields are VarChar 200, the amounts are Decimal with size 9, and GDZCXM is Int
            // like the key columns.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FPDM", SqlDbType.VarChar, 200), new SqlParameter("@FPHM", SqlDbType.VarChar, 200), new SqlParameter("@FPZL", SqlDbType.VarChar, 200), new SqlParameter("@GDZCXM", SqlDbType.Int, 4), new SqlParameter("@JXSE", SqlDbType.Decimal, 9), new SqlParameter("@KPJE", SqlDbType.Decimal, 9), new SqlParameter("@KPRQ", SqlDbType.DateTime), new SqlParameter("@MC", SqlDbType.VarChar, 200), new SqlParameter("@SBH", SqlDbType.VarChar, 200), new SqlParameter("@SWJDM", SqlDbType.VarChar, 200), new SqlParameter("@SWJMC", SqlDbType.VarChar, 200), new SqlParameter("@YFJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.Fpdm;
            parameters[3].Value = model.Fphm;
            parameters[4].Value = model.Fpzl;
            parameters[5].Value = model.Gdzcxm;
            parameters[6].Value = model.Jxse;
            parameters[7].Value = model.Kpje;
            // Kprq is assigned directly from the model, so the DateTime parameter receives the
            // value without any string formatting.
            parameters[8].Value = model.Kprq;
            parameters[9].Value = model.Mc;
            parameters[10].Value = model.Sbh;
            parameters[11].Value = model.Swjdm;
            parameters[12].Value = model.Swjmc;
            parameters[13].Value = model.Yfje;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
