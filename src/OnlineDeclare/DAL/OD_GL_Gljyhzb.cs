/*
 * Reads and writes rows of the OD_GL_Gljyhzb table, where reads are keyed by BXH and LC and each
 * row holds nine decimal amounts. Here both the select and the insert include LC, so a model read
 * back keeps its LC and an insert writes it. Delete, GetDeleteSql and DeleteAddTran act on BXH
 * alone, so a replace clears every LC row for the BXH and reinserts whatever lst holds.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_Gljyhzb
    {
        /// <summary>
        /// Removes every LC row for BXH, not one BXH and LC pair. It returns true only when
        /// ExecuteSql reports more than zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Gljyhzb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Selects LC as well, so the model records which LC matched. No match returns null, and
        /// when several rows match only the first is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gljyhzb GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JYZJE,GLJYJE,GLJYBL,JWGLJYJE,JWGLJYBL1,JWGLJYBL2,JNGLJYJE,JNGLJYBL1,JNGLJYBL2 from OD_GL_Gljyhzb ");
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
        /// The delete pair goes first, so rows for inBXH are gone before the inserts. For example,
        /// if lst holds LC 1 and LC 2 under that BXH, the BXH ends with exactly those two rows,
        /// whatever LCs it had before.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gljyhzb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gljyhzb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is used as the WHERE clause as written. Whitespace-only text returns the whole
        /// table, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JYZJE,GLJYJE,GLJYBL,JWGLJYJE,JWGLJYBL1,JWGLJYBL2,JNGLJYJE,JNGLJYBL1,JNGLJYBL2 ");
            strSql.Append(" FROM OD_GL_Gljyhzb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// BXH and LC go through int.Parse, and the amounts round-trip through text under the
        /// current culture. NULL cells print as empty and are skipped, keeping the model defaults.
        /// A null row gives a model with all defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gljyhzb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gljyhzb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gljyhzb();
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
                if ((row["JYZJE"] != null) && (row["JYZJE"].ToString() != ""))
                {
                    model.JYZJE = decimal.Parse(row["JYZJE"].ToString());
                }
                if ((row["GLJYJE"] != null) && (row["GLJYJE"].ToString() != ""))
                {
                    model.GLJYJE = decimal.Parse(row["GLJYJE"].ToString());
                }
                if ((row["GLJYBL"] != null) && (row["GLJYBL"].ToString() != ""))
                {
                    model.GLJYBL = decimal.Parse(row["GLJYBL"].ToString());
                }
                if ((row["JWGLJYJE"] != null) && (row["JWGLJYJE"].ToString() != ""))
                {
                    model.JWGLJYJE = decimal.Parse(row["JWGLJYJE"].ToString());
                }
                if ((row["JWGLJYBL1"] != null) && (row["JWGLJYBL1"].ToString() != ""))
                {
                    model.JWGLJYBL1 = decimal.Parse(row["JWGLJYBL1"].ToString());
                }
                if ((row["JWGLJYBL2"] != null) && (row["JWGLJYBL2"].ToString() != ""))
                {
                    model.JWGLJYBL2 = decimal.Parse(row["JWGLJYBL2"].ToString());
                }
                if ((row["JNGLJYJE"] != null) && (row["JNGLJYJE"].ToString() != ""))
                {
                    model.JNGLJYJE = decimal.Parse(row["JNGLJYJE"].ToString());
                }
                if ((row["JNGLJYBL1"] != null) && (row["JNGLJYBL1"].ToString() != ""))
                {
                    model.JNGLJYBL1 = decimal.Parse(row["JNGLJYBL1"].ToString());
                }
                if ((row["JNGLJYBL2"] != null) && (row["JNGLJYBL2"].ToString() != ""))
                {
                    model.JNGLJYBL2 = decimal.Parse(row["JNGLJYBL2"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Matches on BXH only, so inside DeleteAddTran it clears every LC row for that BXH.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Gljyhzb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Parameter indexes must follow the column list. Index 0 is BXH, 1 is LC, and 2 to 10 are
        /// the nine decimals in text order, so adding a column shifts every later index.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Gljyhzb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_Gljyhzb(");
            strSql.Append("BXH,LC,JYZJE,GLJYJE,GLJYBL,JWGLJYJE,JWGLJYBL1,JWGLJYBL2,JNGLJYJE,JNGLJYBL1,JNGLJYBL2)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JYZJE,@GLJYJE,@GLJYBL,@JWGLJYJE,@JWGLJYBL1,@JWGLJYBL2,@JNGLJYJE,@JNGLJYBL1,@JNGLJYBL2)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JYZJE", SqlDbType.Decimal, 9), new SqlParameter("@GLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@GLJYBL", SqlDbType.Decimal, 9), new SqlParameter("@JWGLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@JWGLJYBL1", SqlDbType.Decimal, 9), new SqlParameter("@JWGLJYBL2", SqlDbType.Decimal, 9), new SqlParameter("@JNGLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@JNGLJYBL1", SqlDbType.Decimal, 9), new SqlParameter("@JNGLJYBL2", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JYZJE;
            parameters[3].Value = model.GLJYJE;
            parameters[4].Value = model.GLJYBL;
            parameters[5].Value = model.JWGLJYJE;
            parameters[6].Value = model.JWGLJYBL1;
            parameters[7].Value = model.JWGLJYBL2;
            parameters[8].Value = model.JNGLJYJE;
            parameters[9].Value = model.JNGLJYBL1;
            parameters[10].Value = model.JNGLJYBL2;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
