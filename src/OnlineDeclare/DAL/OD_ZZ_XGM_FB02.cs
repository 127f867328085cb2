/*
 * Reads and replaces the OD_ZZ_XGM_FB02 rows of a BXH group, one row per LC with five decimal
 * amounts. GetList returns a filtered DataSet whose rows DataRowToModel maps one at a time.
 * DeleteAddTran builds a command list from GetDeleteSql and GetAddSql and hands it to
 * DbHelperSQL.ExecuteSqlTran in one call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_XGM_FB02
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQFSE,QCYE,QMYE,SJDJSE,YDJSE ");
            strSql.Append(" FROM OD_ZZ_XGM_FB02 ");
            // strWhere is appended as raw condition text. Empty or whitespace text returns every
            // row, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB02 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB02 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB02();
            if (row != null)
            {
                // A DB null reaches the row as DBNull.Value, whose text is empty, so each column
                // here is parsed only when it holds a value; otherwise the property is left as
                // constructed.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
                if ((row["SJDJSE"] != null) && (row["SJDJSE"].ToString() != ""))
                {
                    model.SJDJSE = decimal.Parse(row["SJDJSE"].ToString());
                }
                if ((row["YDJSE"] != null) && (row["YDJSE"].ToString() != ""))
                {
                    model.YDJSE = decimal.Parse(row["YDJSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The list starts with the delete and then adds one insert per model in order, so two
        /// models give three commands and an empty list only deletes the group's rows. Nothing here
        /// sets the items' BXH to inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB02> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB02 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Matches on BXH only, so every LC row of the group is removed. The SqlParameter array
        /// travels in the pair's object-typed Value.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_XGM_FB02 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_FB02 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_XGM_FB02(");
            strSql.Append("BXH,LC,BQFSE,QCYE,QMYE,SJDJSE,YDJSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQFSE,@QCYE,@QMYE,@SJDJSE,@YDJSE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9), new SqlParameter("@SJDJSE", SqlDbType.Decimal, 9), new SqlParameter("@YDJSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQFSE;
            parameters[3].Value = model.QCYE;
            parameters[4].Value = model.QMYE;
            parameters[5].Value = model.SJDJSE;
            parameters[6].Value = model.YDJSE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
