/*
 * Reads and writes rows of table OD_JMQYQSSDS_SYCCJSHFPMXB2 through the static DbHelperSQL helper,
 * using BXH to address a group of rows and LC to single one out. Both SELECTs return the same
 * eight columns, and DataRowToModel converts such a row into the model, parsing four of them as
 * decimals. To replace a group, DeleteAddTran assembles the delete pair from GetDeleteSql and an
 * insert pair per model from GetAddSql, then runs the list through DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_JMQYQSSDS_SYCCJSHFPMXB2
    {
        /// <summary>
        /// Deletes rows by BXH alone, so every LC in the group goes; returns true when the affected
        /// count is positive, e.g. 2 deleted rows give true and 0 give false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_JMQYQSSDS_SYCCJSHFPMXB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up by BXH and LC together, maps only the first row returned, and gives null when
        /// nothing matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SYCCJSHFPMXB2 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BY1,CYQSQYQYXCGBL,FPDCCJE,GDMC,QZQRWGXJE,TZE from OD_JMQYQSSDS_SYCCJSHFPMXB2 ");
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
        /// The delete is queued ahead of the inserts so old rows under inBXH are cleared before the
        /// new ones are written; the inserts keep the BXH stored in each model. An empty lst only
        /// performs the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SYCCJSHFPMXB2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SYCCJSHFPMXB2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The caller's strWhere is appended after " where " without change, so it must be a
        /// complete predicate; blank text returns the whole table and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BY1,CYQSQYQYXCGBL,FPDCCJE,GDMC,QZQRWGXJE,TZE ");
            strSql.Append(" FROM OD_JMQYQSSDS_SYCCJSHFPMXB2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Needs a row containing all eight selected columns; a null row returns a model left at
        /// defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SYCCJSHFPMXB2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SYCCJSHFPMXB2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SYCCJSHFPMXB2();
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
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                // CYQSQYQYXCGBL, FPDCCJE, QZQRWGXJE and TZE all use this pattern: a DBNull value
                // gives "" and is skipped, while a value such as 0.25 is parsed to 0.25m through
                // the current culture.
                if ((row["CYQSQYQYXCGBL"] != null) && (row["CYQSQYQYXCGBL"].ToString() != ""))
                {
                    model.CYQSQYQYXCGBL = decimal.Parse(row["CYQSQYQYXCGBL"].ToString());
                }
                if ((row["FPDCCJE"] != null) && (row["FPDCCJE"].ToString() != ""))
                {
                    model.FPDCCJE = decimal.Parse(row["FPDCCJE"].ToString());
                }
                // GDMC, like BY1, is copied as text with no empty check, so NULL becomes "".
                if (row["GDMC"] != null)
                {
                    model.GDMC = row["GDMC"].ToString();
                }
                if ((row["QZQRWGXJE"] != null) && (row["QZQRWGXJE"].ToString() != ""))
                {
                    model.QZQRWGXJE = decimal.Parse(row["QZQRWGXJE"].ToString());
                }
                if ((row["TZE"] != null) && (row["TZE"].ToString() != ""))
                {
                    model.TZE = decimal.Parse(row["TZE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the BXH delete as SQL text plus its boxed SqlParameter array, the pair
        /// DeleteAddTran queues first.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_JMQYQSSDS_SYCCJSHFPMXB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The parameter array is positional: its order, the column list, the placeholder list and
        /// the index assignments below must agree, so adding a column means editing all four. Text
        /// fields are VarChar of size 200 and the four amounts Decimal.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_SYCCJSHFPMXB2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_JMQYQSSDS_SYCCJSHFPMXB2(");
            strSql.Append("BXH,LC,BY1,CYQSQYQYXCGBL,FPDCCJE,GDMC,QZQRWGXJE,TZE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BY1,@CYQSQYQYXCGBL,@FPDCCJE,@GDMC,@QZQRWGXJE,@TZE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@CYQSQYQYXCGBL", SqlDbType.Decimal, 9), new SqlParameter("@FPDCCJE", SqlDbType.Decimal, 9), new SqlParameter("@GDMC", SqlDbType.VarChar, 200), new SqlParameter("@QZQRWGXJE", SqlDbType.Decimal, 9), new SqlParameter("@TZE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BY1;
            parameters[3].Value = model.CYQSQYQYXCGBL;
            parameters[4].Value = model.FPDCCJE;
            parameters[5].Value = model.GDMC;
            parameters[6].Value = model.QZQRWGXJE;
            parameters[7].Value = model.TZE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
