/*
 * Reads and rewrites rows of the OD_ZZ_CDD_TL1 table, keyed in groups by the integer BXH.
 * GetDeleteSql and GetAddSql only build SQL text paired with a SqlParameter array and execute
 * nothing. DeleteAddTran combines them into one command list that is handed to
 * DbHelperSQL.ExecuteSqlTran in a single call. GetList fetches raw rows, and DataRowToModel
 * converts one row into an OD_ZZ_CDD_TL1 model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_TL1
    {
        /// <summary>
        /// The delete for inBXH is added before any insert, so rows already stored under that BXH
        /// are cleared ahead of the new ones in the list. For inBXH 3 and two models, the list is
        /// delete, insert, insert. Inserted rows keep the BXH set on each model, not inBXH. An
        /// empty list yields only the delete, and a null list throws before the helper runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_TL1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_TL1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZSXM,ZSXMDM,XSE,YZL,YJSE,CBXSE,SL,CBSE,TLJSJJ ");
            strSql.Append(" FROM OD_ZZ_CDD_TL1 ");
            // Calling Trim means strWhere cannot be null. A blank filter selects the whole table,
            // and any other text becomes the where clause exactly as given.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_TL1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_TL1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_TL1();
            // A null row returns a default model rather than null. Each numeric column is parsed
            // only when its text is non-empty, and a database NULL reads as DBNull with ToString
            // "", so NULL leaves the property at its default. ZSXM and ZSXMDM copy the text as is,
            // which gives "" for NULL.
            if (row != null)
            {
                // int.Parse and decimal.Parse use the current culture, the same one ToString used
                // to format the value, so a stored 1234.50 comes back as 1234.50m. Text that is
                // not a number throws FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if (row["ZSXM"] != null)
                {
                    model.ZSXM = row["ZSXM"].ToString();
                }
                if (row["ZSXMDM"] != null)
                {
                    model.ZSXMDM = row["ZSXMDM"].ToString();
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["YZL"] != null) && (row["YZL"].ToString() != ""))
                {
                    model.YZL = decimal.Parse(row["YZL"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.YJSE = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["CBXSE"] != null) && (row["CBXSE"].ToString() != ""))
                {
                    model.CBXSE = decimal.Parse(row["CBXSE"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["CBSE"] != null) && (row["CBSE"].ToString() != ""))
                {
                    model.CBSE = decimal.Parse(row["CBSE"].ToString());
                }
                if ((row["TLJSJJ"] != null) && (row["TLJSJJ"].ToString() != ""))
                {
                    model.TLJSJJ = decimal.Parse(row["TLJSJJ"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_TL1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_TL1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_TL1(");
            strSql.Append("BXH,LC,ZSXM,ZSXMDM,XSE,YZL,YJSE,CBXSE,SL,CBSE,TLJSJJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ZSXM,@ZSXMDM,@XSE,@YZL,@YJSE,@CBXSE,@SL,@CBSE,@TLJSJJ)");
            // The eleven parameters go in the same order as the column list: two ints, two
            // VarChar(200) texts, then seven decimals. The assignments below must keep indexes 0
            // to 10 aligned with this array.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZSXM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXMDM", SqlDbType.VarChar, 200), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@YZL", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@CBXSE", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@CBSE", SqlDbType.Decimal, 9), new SqlParameter("@TLJSJJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZSXM;
            parameters[3].Value = model.ZSXMDM;
            parameters[4].Value = model.XSE;
            parameters[5].Value = model.YZL;
            parameters[6].Value = model.YJSE;
            parameters[7].Value = model.CBXSE;
            parameters[8].Value = model.SL;
            parameters[9].Value = model.CBSE;
            parameters[10].Value = model.TLJSJJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
