/*
 * Reads and rewrites rows of table OD_ZZ_CDD_DX1, keyed for deletion by the integer BXH. GetList
 * fetches the rows, and DataRowToModel maps one row to a model. It parses the integer and decimal
 * columns and copies the three text columns BZ, XMDM and XMMC as strings. DeleteAddTran builds a
 * delete for the group plus one insert per model through GetDeleteSql and GetAddSql, then sends
 * the list in that order to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_DX1
    {
        /// <summary>
        /// Queues the group delete first so it cannot remove the inserts that follow. An empty list
        /// leaves the group with no rows. Each inserted row keeps the BXH set in its model, which
        /// may differ from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects the twelve columns DataRowToModel expects. Dropping one here makes that
            // method fail on the missing name.
            strSql.Append("select BXH,LC,BZ,CBSE,CBXSE,SYSL,XMDM,XMMC,XSE,YJSE,YSK,YZL ");
            strSql.Append(" FROM OD_ZZ_CDD_DX1 ");
            // strWhere must be non-null because of the Trim call. Whitespace alone returns all
            // rows.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX1();
            // A null row yields an unfilled model.
            if (row != null)
            {
                // Number columns are parsed only when their text is non-empty. DBNull gives "", so
                // NULL cells leave the property as the new model had it.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns are checked only against null, and a DataRow cell holds DBNull
                // rather than null. A NULL BZ therefore becomes "", not an unset value. The same
                // applies to XMDM and XMMC.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["CBSE"] != null) && (row["CBSE"].ToString() != ""))
                {
                    model.CBSE = decimal.Parse(row["CBSE"].ToString());
                }
                if ((row["CBXSE"] != null) && (row["CBXSE"].ToString() != ""))
                {
                    model.CBXSE = decimal.Parse(row["CBXSE"].ToString());
                }
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if (row["XMDM"] != null)
                {
                    model.XMDM = row["XMDM"].ToString();
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.YJSE = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["YSK"] != null) && (row["YSK"].ToString() != ""))
                {
                    model.YSK = decimal.Parse(row["YSK"].ToString());
                }
                if ((row["YZL"] != null) && (row["YZL"].ToString() != ""))
                {
                    model.YZL = decimal.Parse(row["YZL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, but does not run, a delete of all rows with the given BXH. It is returned as SQL
        /// text paired with its parameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_DX1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_DX1(");
            strSql.Append("BXH,LC,BZ,CBSE,CBXSE,SYSL,XMDM,XMMC,XSE,YJSE,YSK,YZL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BZ,@CBSE,@CBXSE,@SYSL,@XMDM,@XMMC,@XSE,@YJSE,@YSK,@YZL)");
            // Twelve parameters in insert-column order: two Int, the VarChar text columns BZ, XMDM
            // and XMMC, and decimals for the rest. The index assignments below rely on this exact
            // order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@CBSE", SqlDbType.Decimal, 9), new SqlParameter("@CBXSE", SqlDbType.Decimal, 9), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@XMDM", SqlDbType.VarChar, 200), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YSK", SqlDbType.Decimal, 9), new SqlParameter("@YZL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BZ;
            parameters[3].Value = model.CBSE;
            parameters[4].Value = model.CBXSE;
            parameters[5].Value = model.SYSL;
            parameters[6].Value = model.XMDM;
            parameters[7].Value = model.XMMC;
            parameters[8].Value = model.XSE;
            parameters[9].Value = model.YJSE;
            parameters[10].Value = model.YSK;
            parameters[11].Value = model.YZL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
