/*
 * Reads and rewrites rows of the OD_ZZ_CDD_YZ1 table, grouped by the integer BXH. GetDeleteSql and
 * GetAddSql produce SQL text paired with a SqlParameter array without running it. DeleteAddTran
 * strings them into one list, a delete first and then one insert per model, and passes it to
 * DbHelperSQL.ExecuteSqlTran in one call. GetList returns raw rows, and DataRowToModel maps a row
 * onto an OD_ZZ_CDD_YZ1 model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_YZ1
    {
        /// <summary>
        /// Putting the delete at the head of the list clears the inBXH rows before the new ones are
        /// inserted. With inBXH 5 and four models, five commands are sent. Each insert writes the
        /// BXH held by its model, so a model with a different BXH adds rows outside the replaced
        /// group. An empty list leaves only the delete, and a null list throws in the foreach.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_YZ1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_YZ1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZSXM,ZSXMDM,XSE,YDK,YZL,YJSE,CBXSE,SYSL,CBSE,BZ ");
            strSql.Append(" FROM OD_ZZ_CDD_YZ1 ");
            // Trim is called on strWhere, so it must not be null. Blank text selects everything,
            // and otherwise the text is appended verbatim after " where ".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_YZ1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_YZ1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_YZ1();
            // A null row gives a default model, never null. For the seven decimal columns and the
            // two ints, empty text, including a database NULL read as DBNull with ToString "",
            // skips the parse and keeps the default. Text that is present but not numeric makes
            // Parse throw FormatException.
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
                // ZSXM, ZSXMDM and BZ are copied as text with no empty check, so NULL columns
                // become "" rather than null.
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
                if ((row["YDK"] != null) && (row["YDK"].ToString() != ""))
                {
                    model.YDK = decimal.Parse(row["YDK"].ToString());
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
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if ((row["CBSE"] != null) && (row["CBSE"].ToString() != ""))
                {
                    model.CBSE = decimal.Parse(row["CBSE"].ToString());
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
            strSql.Append("delete from OD_ZZ_CDD_YZ1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_YZ1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_YZ1(");
            strSql.Append("BXH,LC,ZSXM,ZSXMDM,XSE,YDK,YZL,YJSE,CBXSE,SYSL,CBSE,BZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ZSXM,@ZSXMDM,@XSE,@YDK,@YZL,@YJSE,@CBXSE,@SYSL,@CBSE,@BZ)");
            // Twelve parameters in column order: two ints, ZSXM and ZSXMDM as VarChar(200), seven
            // decimals from XSE to CBSE, and BZ last as VarChar(200). The assignments below fill
            // indexes 0 to 11 in that same order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZSXM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXMDM", SqlDbType.VarChar, 200), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@YDK", SqlDbType.Decimal, 9), new SqlParameter("@YZL", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@CBXSE", SqlDbType.Decimal, 9), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@CBSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZSXM;
            parameters[3].Value = model.ZSXMDM;
            parameters[4].Value = model.XSE;
            parameters[5].Value = model.YDK;
            parameters[6].Value = model.YZL;
            parameters[7].Value = model.YJSE;
            parameters[8].Value = model.CBXSE;
            parameters[9].Value = model.SYSL;
            parameters[10].Value = model.CBSE;
            parameters[11].Value = model.BZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
