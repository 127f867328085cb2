/*
 * Handles OD_SD_A_N_109010_2, keyed by BXH and LC, with text columns FZJGMC and NSRSBH and five
 * decimal columns. Reads go through DbHelperSQL.Query and DataRowToModel. Writes either run
 * directly (Delete) or come back as SQL-plus-parameters pairs that DeleteAddTran, or the
 * OD_SD_A_N_109010 class, queues as a delete followed by inserts before calling
 * DbHelperSQL.ExecuteSqlTran. Nothing is stored between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_109010_2
    {
        /// <summary>
        /// Removes every row for the BXH regardless of LC and returns true only when
        /// DbHelperSQL.ExecuteSql reports a count above zero.
        /// </summary>
        public bool Delete(Int32 BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_109010_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Selects by both keys and maps only the first row in the first table; an empty result
        /// gives null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2 GetModel(Int32 BXH, Int32 LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FPBL,FPSDS,FZJGMC,NSRSBH,YYSR,ZCZE,ZGXC from OD_SD_A_N_109010_2 ");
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
        /// With inBXH 5 and two models, three commands are queued: the delete for BXH 5, then two
        /// inserts that use each model's own BXH. An empty lst results in the delete alone.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FPBL,FPSDS,FZJGMC,NSRSBH,YYSR,ZCZE,ZGXC ");
            strSql.Append(" FROM OD_SD_A_N_109010_2 ");
            // Whitespace-only strWhere means no filter; a null strWhere throws on Trim before any
            // query is built.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Creates a model and fills it from the row by column name; a null row returns the
        /// untouched model instead of null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2();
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
                // An empty ToString marks a DBNull value, so FPBL keeps its default and
                // decimal.Parse is never given an empty string.
                if ((row["FPBL"] != null) && (row["FPBL"].ToString() != ""))
                {
                    model.FPBL = decimal.Parse(row["FPBL"].ToString());
                }
                if ((row["FPSDS"] != null) && (row["FPSDS"].ToString() != ""))
                {
                    model.FPSDS = decimal.Parse(row["FPSDS"].ToString());
                }
                // FZJGMC and NSRSBH are copied as text after a null test only, so a database NULL
                // becomes an empty string.
                if (row["FZJGMC"] != null)
                {
                    model.FZJGMC = row["FZJGMC"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["YYSR"] != null) && (row["YYSR"].ToString() != ""))
                {
                    model.YYSR = decimal.Parse(row["YYSR"].ToString());
                }
                if ((row["ZCZE"] != null) && (row["ZCZE"].ToString() != ""))
                {
                    model.ZCZE = decimal.Parse(row["ZCZE"].ToString());
                }
                if ((row["ZGXC"] != null) && (row["ZGXC"].ToString() != ""))
                {
                    model.ZGXC = decimal.Parse(row["ZGXC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the BXH delete and returns it as SQL text paired with its SqlParameter array,
        /// leaving execution to whoever collects the pair.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_109010_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an insert of all nine columns from model. The two VarChar parameters sit at
        /// indexes 4 and 5, and values are set by index, so adding a column means shifting every
        /// later index.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_109010_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_109010_2(");
            strSql.Append("BXH,LC,FPBL,FPSDS,FZJGMC,NSRSBH,YYSR,ZCZE,ZGXC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FPBL,@FPSDS,@FZJGMC,@NSRSBH,@YYSR,@ZCZE,@ZGXC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FPBL", SqlDbType.Decimal, 9), new SqlParameter("@FPSDS", SqlDbType.Decimal, 9), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@YYSR", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@ZGXC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FPBL;
            parameters[3].Value = model.FPSDS;
            parameters[4].Value = model.FZJGMC;
            parameters[5].Value = model.NSRSBH;
            parameters[6].Value = model.YYSR;
            parameters[7].Value = model.ZCZE;
            parameters[8].Value = model.ZGXC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
