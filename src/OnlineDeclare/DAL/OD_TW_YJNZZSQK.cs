/*
 * Maps rows of table OD_TW_YJNZZSQK, mostly decimal columns plus a text BZ, to and from its model
 * through DbHelperSQL. Reads pick one row by BXH and LC, and deletes clear all rows of a BXH.
 * Command builders return SQL text paired with SqlParameter arrays. DeleteAddTran lines up one
 * delete and the inserts for ExecuteSqlTran so a BXH group is rewritten in one call.
 * DataRowToModel is shared by GetModel and by callers that use GetList.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_TW_YJNZZSQK
    {
        /// <summary>
        /// Removes every LC row under the BXH. It returns true only when ExecuteSql reports a count
        /// above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_TW_YJNZZSQK ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XSE,YSK,YZL,YJSE,CBXSE,SYSL,CBSE,BZ from OD_TW_YJNZZSQK ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Maps the first matching row and returns null on no match.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete for inBXH comes first, then one insert per model, so that running the list in
        /// order leaves exactly the given rows. For example, inBXH 3 and two models give three
        /// commands. The inserts use each model's BXH rather than inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XSE,YSK,YZL,YJSE,CBXSE,SYSL,CBSE,BZ ");
            strSql.Append(" FROM OD_TW_YJNZZSQK ");
            // The condition text is appended verbatim after WHERE. A blank string selects all
            // rows, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a model with defaults rather than null. The row must contain all ten
        /// columns read below.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK model = new Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK();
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
                // The seven decimal columns from XSE through CBSE each skip empty text, so a
                // DBNull, which prints as an empty string, leaves the field at its default instead
                // of making decimal.Parse fail.
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["YSK"] != null) && (row["YSK"].ToString() != ""))
                {
                    model.YSK = decimal.Parse(row["YSK"].ToString());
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
                // BZ is checked only for null, so a NULL BZ becomes an empty string.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Creates the BXH delete as a text and parameter pair without executing it.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_TW_YJNZZSQK ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Inserts all ten columns. The column list and the placeholder list must stay aligned name
        /// for name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_TW_YJNZZSQK model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_TW_YJNZZSQK(");
            strSql.Append("BXH,LC,XSE,YSK,YZL,YJSE,CBXSE,SYSL,CBSE,BZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XSE,@YSK,@YZL,@YJSE,@CBXSE,@SYSL,@CBSE,@BZ)");
            // The assignments below fill this array by position, from 0 for BXH to 9 for BZ. Keep
            // the order in step with both SQL lists whenever a column changes.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@YSK", SqlDbType.Decimal, 9), new SqlParameter("@YZL", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@CBXSE", SqlDbType.Decimal, 9), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@CBSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XSE;
            parameters[3].Value = model.YSK;
            parameters[4].Value = model.YZL;
            parameters[5].Value = model.YJSE;
            parameters[6].Value = model.CBXSE;
            parameters[7].Value = model.SYSL;
            parameters[8].Value = model.CBSE;
            parameters[9].Value = model.BZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
