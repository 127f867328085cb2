/*
 * Gives table OD_XF_TL_ZB the same data-access set as the other OD_XF tables: a filtered select, a
 * DataRow-to-model mapper, and builders for parameterized delete and insert pairs. DeleteAddTran
 * strings the builders together. It deletes by BXH and then inserts the given models, all through
 * one DbHelperSQL.ExecuteSqlTran call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_TL_ZB
    {
        /// <summary>
        /// The delete pair is added before any insert, so the new rows are not removed by it. An
        /// empty list only deletes.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns BXH, LC, SYSL, XSSL, XSE and YNSE. The caller's strWhere text becomes the where
        /// clause as given, unless it trims to empty.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,SYSL,XSSL,XSE,YNSE ");
            strSql.Append(" FROM OD_XF_TL_ZB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every column besides BXH and LC is a decimal, and each is parsed only from non-empty
        /// text. A DBNull cell leaves its property at the default, and non-numeric text throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB();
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
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if ((row["XSSL"] != null) && (row["XSSL"].ToString() != ""))
                {
                    model.XSSL = decimal.Parse(row["XSSL"].ToString());
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.XSE = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete as a pair of SQL text and SqlParameter array, so it can sit in the
        /// same list as the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_TL_ZB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The column list, the placeholders and the parameter indexes all run BXH, LC, SYSL, XSSL,
        /// XSE, YNSE in that order.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_ZB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_TL_ZB(");
            strSql.Append("BXH,LC,SYSL,XSSL,XSE,YNSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@SYSL,@XSSL,@XSE,@YNSE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.SYSL;
            parameters[3].Value = model.XSSL;
            parameters[4].Value = model.XSE;
            parameters[5].Value = model.YNSE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
