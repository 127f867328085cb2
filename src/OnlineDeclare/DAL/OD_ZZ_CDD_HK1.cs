/*
 * Reads and rewrites rows of table OD_ZZ_CDD_HK1, grouped by the integer BXH. GetList queries the
 * eight columns, and DataRowToModel builds a model from one row, parsing numbers and copying the
 * text columns BZ and ZSXM. DeleteAddTran pairs one GetDeleteSql command for the group with one
 * GetAddSql command per model and passes them, delete first, to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_HK1
    {
        /// <summary>
        /// The inserts follow the delete so they are not erased by it. An empty list leaves no rows
        /// for inBXH. A model whose BXH differs from inBXH is inserted under its own value.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HK1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HK1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column listed here is read by name in DataRowToModel, so the two lists must
            // change together.
            strSql.Append("select BXH,LC,BJSE,BZ,XSE,YJSE,YZL,ZSXM ");
            strSql.Append(" FROM OD_ZZ_CDD_HK1 ");
            // strWhere cannot be null because Trim is called on it. Empty text returns all rows.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HK1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HK1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HK1();
            // Passing null returns an empty model instead of throwing.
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
                // NULL BJSE becomes "" through DBNull.ToString and is skipped. A value such as
                // 3.00 parses to 3.00m.
                if ((row["BJSE"] != null) && (row["BJSE"].ToString() != ""))
                {
                    model.BJSE = decimal.Parse(row["BJSE"].ToString());
                }
                // Text columns skip the empty-string test, so NULL BZ or ZSXM is stored as "".
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.YJSE = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["YZL"] != null) && (row["YZL"].ToString() != ""))
                {
                    model.YZL = decimal.Parse(row["YZL"].ToString());
                }
                if (row["ZSXM"] != null)
                {
                    model.ZSXM = row["ZSXM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete for one BXH group as SQL plus parameters. It is executed only when a
        /// caller passes it on.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_HK1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HK1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_HK1(");
            strSql.Append("BXH,LC,BJSE,BZ,XSE,YJSE,YZL,ZSXM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BJSE,@BZ,@XSE,@YJSE,@YZL,@ZSXM)");
            // Eight parameters in the order of the insert columns, with BZ and ZSXM as
            // VarChar(200). The positional assignments below must track this order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BJSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YZL", SqlDbType.Decimal, 9), new SqlParameter("@ZSXM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BJSE;
            parameters[3].Value = model.BZ;
            parameters[4].Value = model.XSE;
            parameters[5].Value = model.YJSE;
            parameters[6].Value = model.YZL;
            parameters[7].Value = model.ZSXM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
