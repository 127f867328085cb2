/*
 * Handles OD_SD_A_N_109010_1, keyed by BXH and LC, with two text columns (ZJGMC, NSRSBH) and four
 * decimal amounts. GetModel and GetList query through DbHelperSQL.Query, and DataRowToModel maps
 * their rows. GetDeleteSql and GetAddSql return SQL-plus-parameters pairs. DeleteAddTran uses them
 * to replace a BXH's rows, and the OD_SD_A_N_109010 class calls them the same way to chain this
 * table with OD_SD_A_N_109010_2.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_109010_1
    {
        /// <summary>
        /// Deletes by BXH alone, so every LC under it goes. The result is true only when
        /// DbHelperSQL.ExecuteSql returns a count above zero.
        /// </summary>
        public bool Delete(Int32 BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_109010_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Maps the first row found for the BXH and LC pair, or returns null when none exists.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1 GetModel(Int32 BXH, Int32 LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZJGMC,NSRSBH,YNSDS,ZJGFT,ZJGCZ,FZJGFT from OD_SD_A_N_109010_1 ");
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
        /// Queues the BXH delete and then one insert per model. The inserts use each model's BXH,
        /// not inBXH. An empty lst only clears the rows, and a null lst throws in the loop before
        /// DbHelperSQL.ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZJGMC,NSRSBH,YNSDS,ZJGFT,ZJGCZ,FZJGFT ");
            strSql.Append(" FROM OD_SD_A_N_109010_1 ");
            // A null strWhere throws on Trim, and a blank one returns the whole table; otherwise
            // the text is appended as-is after WHERE.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds a model from a row read by column name, so every selected column must be present.
        /// A null row yields a model with default values.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1();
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
                // Text columns are only null-tested: a database NULL arrives as DBNull, whose
                // ToString is empty, so ZJGMC and NSRSBH end up as empty strings rather than
                // unset.
                if (row["ZJGMC"] != null)
                {
                    model.ZJGMC = row["ZJGMC"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                // For decimal columns the empty-string test is what catches DBNull, leaving the
                // property at its default instead of passing an empty string to decimal.Parse.
                if ((row["YNSDS"] != null) && (row["YNSDS"].ToString() != ""))
                {
                    model.YNSDS = decimal.Parse(row["YNSDS"].ToString());
                }
                if ((row["ZJGFT"] != null) && (row["ZJGFT"].ToString() != ""))
                {
                    model.ZJGFT = decimal.Parse(row["ZJGFT"].ToString());
                }
                if ((row["ZJGCZ"] != null) && (row["ZJGCZ"].ToString() != ""))
                {
                    model.ZJGCZ = decimal.Parse(row["ZJGCZ"].ToString());
                }
                if ((row["FZJGFT"] != null) && (row["FZJGFT"].ToString() != ""))
                {
                    model.FZJGFT = decimal.Parse(row["FZJGFT"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete by BXH as SQL text paired with its SqlParameter array boxed as
        /// object, without running it.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_109010_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns an insert of all eight columns without running it. Parameter values are set by
        /// array index, so the column list, the placeholders and the array must keep the same
        /// order.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_109010_1(");
            strSql.Append("BXH,LC,ZJGMC,NSRSBH,YNSDS,ZJGFT,ZJGCZ,FZJGFT)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ZJGMC,@NSRSBH,@YNSDS,@ZJGFT,@ZJGCZ,@FZJGFT)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZJGMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@YNSDS", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFT", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZ", SqlDbType.Decimal, 9), new SqlParameter("@FZJGFT", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZJGMC;
            parameters[3].Value = model.NSRSBH;
            parameters[4].Value = model.YNSDS;
            parameters[5].Value = model.ZJGFT;
            parameters[6].Value = model.ZJGCZ;
            parameters[7].Value = model.FZJGFT;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
