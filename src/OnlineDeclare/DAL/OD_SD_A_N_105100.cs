namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105100
    {
        /// <summary>
        /// Binds BXH and LC as int parameters. It returns the model for the first row found, or
        /// null when no row matches. If several rows share the pair, only the first one the query
        /// returns is used.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105100 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YBZZJE,YBSSJE,YBNSTZJE,TSZZJE,TSSSJE,TSNSJE,NSTZJE from OD_SD_A_N_105100 ");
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
        /// Replaces the stored rows of one BXH with the models in lst. The delete command goes
        /// first so that it runs before the inserts and cannot remove rows added in the same call.
        /// Inserts use each model's own BXH, so a model whose BXH differs from inBXH lands in
        /// another group, and that group's old rows are kept. An empty lst leaves only the delete,
        /// which clears the group. A null lst throws inside the loop before anything reaches the
        /// database.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105100> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105100 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Blank filter text returns the whole table. Non-blank text is placed after where
        /// unchanged.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YBZZJE,YBSSJE,YBNSTZJE,TSZZJE,TSSSJE,TSNSJE,NSTZJE ");
            strSql.Append(" FROM OD_SD_A_N_105100 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Uses the same fill rules as the read-only tables. DBNull cells are skipped, a null row
        /// gives a default model, and decimals pass through their current-culture string form.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105100 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105100 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105100();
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
                if ((row["YBZZJE"] != null) && (row["YBZZJE"].ToString() != ""))
                {
                    model.YBZZJE = decimal.Parse(row["YBZZJE"].ToString());
                }
                if ((row["YBSSJE"] != null) && (row["YBSSJE"].ToString() != ""))
                {
                    model.YBSSJE = decimal.Parse(row["YBSSJE"].ToString());
                }
                if ((row["YBNSTZJE"] != null) && (row["YBNSTZJE"].ToString() != ""))
                {
                    model.YBNSTZJE = decimal.Parse(row["YBNSTZJE"].ToString());
                }
                if ((row["TSZZJE"] != null) && (row["TSZZJE"].ToString() != ""))
                {
                    model.TSZZJE = decimal.Parse(row["TSZZJE"].ToString());
                }
                if ((row["TSSSJE"] != null) && (row["TSSSJE"].ToString() != ""))
                {
                    model.TSSSJE = decimal.Parse(row["TSSSJE"].ToString());
                }
                if ((row["TSNSJE"] != null) && (row["TSNSJE"].ToString() != ""))
                {
                    model.TSNSJE = decimal.Parse(row["TSNSJE"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds a delete for every row whose BXH equals inBXH, without running it. The value of
        /// the returned pair is the SqlParameter array, typed as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_105100 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert from the model's current values. The parameter array follows the same
        /// order as the column list and the placeholder list, and each index assigned below must
        /// stay matched to its name. A fresh array is made on each call because a SqlParameter can
        /// belong to only one command's parameter collection.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105100 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_105100(");
            strSql.Append("BXH,LC,YBZZJE,YBSSJE,YBNSTZJE,TSZZJE,TSSSJE,TSNSJE,NSTZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YBZZJE,@YBSSJE,@YBNSTZJE,@TSZZJE,@TSSSJE,@TSNSJE,@NSTZJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YBZZJE", SqlDbType.Decimal, 9), new SqlParameter("@YBSSJE", SqlDbType.Decimal, 9), new SqlParameter("@YBNSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@TSZZJE", SqlDbType.Decimal, 9), new SqlParameter("@TSSSJE", SqlDbType.Decimal, 9), new SqlParameter("@TSNSJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YBZZJE;
            parameters[3].Value = model.YBSSJE;
            parameters[4].Value = model.YBNSTZJE;
            parameters[5].Value = model.TSZZJE;
            parameters[6].Value = model.TSSSJE;
            parameters[7].Value = model.TSNSJE;
            parameters[8].Value = model.NSTZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
