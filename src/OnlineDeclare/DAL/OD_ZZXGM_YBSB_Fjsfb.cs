/*
 * Reads and rewrites rows of table OD_ZZXGM_YBSB_Fjsfb through DbHelperSQL. GetModel fetches one
 * row by BXH and LC and turns it into a model with DataRowToModel, while GetList returns the raw
 * DataSet for a free-form filter. DeleteAddTran replaces the rows for a BXH by sending one delete
 * built by GetDeleteSql, followed by one insert per model built by GetAddSql, in a single
 * ExecuteSqlTran call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZXGM_YBSB_Fjsfb
    {
        /// <summary>
        /// Returns the first row whose BXH and LC both match, converted by DataRowToModel, or null
        /// when none match. LC is used only in the filter and is not among the selected columns, so
        /// the returned model never carries an LC read from the table. If several rows match, the
        /// database decides which comes first, because the query has no order by.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BQYBTSFE,BQYJSFE,BQYNSFE,BY1,BY2,BY3,BY4,BY5,HJ,JME,JMXZMC,MDSE,SL,XGMZZS1 from OD_ZZXGM_YBSB_Fjsfb ");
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
        /// Uses the same delete-then-insert sequence: the delete for inBXH leads the list so the
        /// later inserts survive it. An empty lst just clears the rows for inBXH, and a null lst
        /// throws before anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as SQL text after "where". Blank text returns all rows, and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BQYBTSFE,BQYJSFE,BQYNSFE,BY1,BY2,BY3,BY4,BY5,HJ,JME,JMXZMC,MDSE,SL,XGMZZS1 ");
            strSql.Append(" FROM OD_ZZXGM_YBSB_Fjsfb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Only BXH, HJ, MDSE, SL and XGMZZS1 are parsed as numbers, each guarded by the
        /// empty-string test that also catches DBNull. Every other column, including BQYBTSFE,
        /// BQYJSFE, BQYNSFE and JME, is kept as text, so a NULL there becomes "" rather than null.
        /// A null row gives a model with default properties.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (row["BQYBTSFE"] != null)
                {
                    model.BQYBTSFE = row["BQYBTSFE"].ToString();
                }
                if (row["BQYJSFE"] != null)
                {
                    model.BQYJSFE = row["BQYJSFE"].ToString();
                }
                if (row["BQYNSFE"] != null)
                {
                    model.BQYNSFE = row["BQYNSFE"].ToString();
                }
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if (row["JME"] != null)
                {
                    model.JME = row["JME"].ToString();
                }
                if (row["JMXZMC"] != null)
                {
                    model.JMXZMC = row["JMXZMC"].ToString();
                }
                if ((row["MDSE"] != null) && (row["MDSE"].ToString() != ""))
                {
                    model.MDSE = decimal.Parse(row["MDSE"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["XGMZZS1"] != null) && (row["XGMZZS1"].ToString() != ""))
                {
                    model.XGMZZS1 = decimal.Parse(row["XGMZZS1"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Deletes every row with this BXH regardless of LC, even though GetModel reads by both BXH
        /// and LC.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZXGM_YBSB_Fjsfb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZXGM_YBSB_Fjsfb(");
            strSql.Append("BXH,BQYBTSFE,BQYJSFE,BQYNSFE,BY1,BY2,BY3,BY4,BY5,HJ,JME,JMXZMC,MDSE,SL,XGMZZS1)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BQYBTSFE,@BQYJSFE,@BQYNSFE,@BY1,@BY2,@BY3,@BY4,@BY5,@HJ,@JME,@JMXZMC,@MDSE,@SL,@XGMZZS1)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BQYBTSFE", SqlDbType.VarChar, 200), new SqlParameter("@BQYJSFE", SqlDbType.VarChar, 200), new SqlParameter("@BQYNSFE", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@JME", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@MDSE", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@XGMZZS1", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BQYBTSFE;
            parameters[2].Value = model.BQYJSFE;
            parameters[3].Value = model.BQYNSFE;
            parameters[4].Value = model.BY1;
            parameters[5].Value = model.BY2;
            parameters[6].Value = model.BY3;
            parameters[7].Value = model.BY4;
            parameters[8].Value = model.BY5;
            parameters[9].Value = model.HJ;
            parameters[10].Value = model.JME;
            parameters[11].Value = model.JMXZMC;
            parameters[12].Value = model.MDSE;
            parameters[13].Value = model.SL;
            parameters[14].Value = model.XGMZZS1;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
