/*
 * Persists rows of the OD_FJMQYSDS_JSSB_YJB_NSSBB table, with columns BXH, LC, BQJE, JMGDQDM,
 * JMGDQMC, LJJE and NSRMC, through the static DbHelperSQL helper. Unlike the NB-series tables,
 * this class reads LC back, so GetModel and GetList carry LC into the model. Deletes are keyed by
 * BXH alone, so every LC row under one BXH is removed together. GetDeleteSql and GetAddSql build
 * commands without running them. DeleteAddTran sends those commands in one ExecuteSqlTran call to
 * replace a BXH's rows.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_JSSB_YJB_NSSBB
    {
        /// <summary>
        /// Clears every LC row under this BXH, since only BXH is in the filter. It returns true
        /// when at least one row was affected and false when none matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_YJB_NSSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up the row for one BXH and LC pair and maps all seven selected columns, including
        /// LC, through DataRowToModel. It returns null when there is no match, and the first row
        /// when several match.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_YJB_NSSBB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJE,JMGDQDM,JMGDQMC,LJJE,NSRMC from OD_FJMQYSDS_JSSB_YJB_NSSBB ");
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
        /// The delete for inBXH is queued before the inserts, so the new rows are not deleted along
        /// with the old ones; ExecuteSqlTran receives them in that order. With an empty list the
        /// BXH ends up with no rows. A null list throws in the foreach before any SQL is sent. Each
        /// item supplies its own BXH and LC, and neither is checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_YJB_NSSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_YJB_NSSBB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as raw SQL after " where " unless it trims to empty, in which case
        /// all rows are returned. A null value throws on Trim. For example, "BXH=7 order by LC"
        /// gives "... where BXH=7 order by LC".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJE,JMGDQDM,JMGDQMC,LJJE,NSRMC ");
            strSql.Append(" FROM OD_FJMQYSDS_JSSB_YJB_NSSBB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Numeric columns (BXH, LC, BQJE, LJJE) are parsed from their text only when it is
        /// non-empty, so a SQL NULL, whose DBNull ToString is empty, leaves the field at its
        /// default. String columns take ToString directly, so a NULL becomes an empty string. For
        /// example, a row with NULL BQJE and NULL NSRMC yields BQJE at its default and NSRMC as "".
        /// A null row gives a model with all defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_YJB_NSSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_YJB_NSSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_YJB_NSSBB();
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
                if ((row["BQJE"] != null) && (row["BQJE"].ToString() != ""))
                {
                    model.BQJE = decimal.Parse(row["BQJE"].ToString());
                }
                if (row["JMGDQDM"] != null)
                {
                    model.JMGDQDM = row["JMGDQDM"].ToString();
                }
                if (row["JMGDQMC"] != null)
                {
                    model.JMGDQMC = row["JMGDQMC"].ToString();
                }
                if ((row["LJJE"] != null) && (row["LJJE"].ToString() != ""))
                {
                    model.LJJE = decimal.Parse(row["LJJE"].ToString());
                }
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete for inBXH, the same command Delete runs, as a text and
        /// parameter-array pair left for the caller to execute.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_YJB_NSSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The seven parameters sit at indexes 0 to 6 in the same order as the column list, and the
        /// assignments below depend on that order. Changing a column means updating the text, the
        /// array and the index assignments together. The amounts are Decimal with size 9, and the
        /// three text fields are VarChar with size 200.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_YJB_NSSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_JSSB_YJB_NSSBB(");
            strSql.Append("BXH,LC,BQJE,JMGDQDM,JMGDQMC,LJJE,NSRMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJE,@JMGDQDM,@JMGDQMC,@LJJE,@NSRMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQJE", SqlDbType.Decimal, 9), new SqlParameter("@JMGDQDM", SqlDbType.VarChar, 200), new SqlParameter("@JMGDQMC", SqlDbType.VarChar, 200), new SqlParameter("@LJJE", SqlDbType.Decimal, 9), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJE;
            parameters[3].Value = model.JMGDQDM;
            parameters[4].Value = model.JMGDQMC;
            parameters[5].Value = model.LJJE;
            parameters[6].Value = model.NSRMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
