/*
 * Reads and rewrites rows of table OD_ZZXGM_YBSB_Jmmxb1, whose 23 columns mix integers, text,
 * dates and decimals. GetModel loads one row by BXH and LC and converts it with DataRowToModel,
 * while GetList returns a raw DataSet for a free-form filter. DeleteAddTran replaces every row for
 * a BXH: it collects the delete from GetDeleteSql and one insert per model from GetAddSql, then
 * hands the whole list to DbHelperSQL.ExecuteSqlTran in a single call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZXGM_YBSB_Jmmxb1
    {
        /// <summary>
        /// Looks up by both BXH and LC and returns only the first row, or null when the result
        /// table is empty. With no order by, the database decides which of several matches comes
        /// first.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Jmmxb1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,SSSQ,SSSQQ1,SSSQQ2,SSSQZ1,SSSQZ2,TBSJ1,TBSJ2,JMTYPE,JMXZDM,JMXZMC,HC,QCYE,BQFSE,BQYDJSE,BQSJDJSE,QMYE,BY1,BY2,BY3,BY4,BY5 from OD_ZZXGM_YBSB_Jmmxb1 ");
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
        /// The delete leads the list so the inserts after it are not wiped out. It matches inBXH
        /// alone, clearing rows for every LC under that BXH, while each insert uses its model's own
        /// BXH and LC. An empty lst leaves the BXH with no rows, and a null lst throws at the
        /// foreach before any SQL is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Jmmxb1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Jmmxb1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere goes in verbatim after "where". For example, "BXH=7 and LC=2" filters like
        /// GetModel(7, 2) but returns a DataSet of all matches rather than the first. Blank text
        /// returns all rows, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,SSSQ,SSSQQ1,SSSQQ2,SSSQZ1,SSSQZ2,TBSJ1,TBSJ2,JMTYPE,JMXZDM,JMXZMC,HC,QCYE,BQFSE,BQYDJSE,BQSJDJSE,QMYE,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_ZZXGM_YBSB_Jmmxb1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Each column is copied only when present and, for parsed types, not empty. Since
        /// DBNull.ToString() is the empty string, NULL ints, dates and decimals keep the model's
        /// defaults, and text columns take "" for NULL. A null row returns a model with every
        /// property at its default.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Jmmxb1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Jmmxb1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Jmmxb1();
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
                if (row["SSSQ"] != null)
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if (row["SSSQQ1"] != null)
                {
                    model.SSSQQ1 = row["SSSQQ1"].ToString();
                }
                // The DateTime columns SSSQQ2, SSSQZ2 and TBSJ2 are turned into text and parsed
                // back with DateTime.Parse, and both steps follow the current culture.
                if ((row["SSSQQ2"] != null) && (row["SSSQQ2"].ToString() != ""))
                {
                    model.SSSQQ2 = DateTime.Parse(row["SSSQQ2"].ToString());
                }
                if (row["SSSQZ1"] != null)
                {
                    model.SSSQZ1 = row["SSSQZ1"].ToString();
                }
                if ((row["SSSQZ2"] != null) && (row["SSSQZ2"].ToString() != ""))
                {
                    model.SSSQZ2 = DateTime.Parse(row["SSSQZ2"].ToString());
                }
                if (row["TBSJ1"] != null)
                {
                    model.TBSJ1 = row["TBSJ1"].ToString();
                }
                if ((row["TBSJ2"] != null) && (row["TBSJ2"].ToString() != ""))
                {
                    model.TBSJ2 = DateTime.Parse(row["TBSJ2"].ToString());
                }
                // The column JMTYPE feeds the property spelled JMType, and GetAddSql reads that
                // same property back into @JMTYPE.
                if (row["JMTYPE"] != null)
                {
                    model.JMType = row["JMTYPE"].ToString();
                }
                if (row["JMXZDM"] != null)
                {
                    model.JMXZDM = row["JMXZDM"].ToString();
                }
                if (row["JMXZMC"] != null)
                {
                    model.JMXZMC = row["JMXZMC"].ToString();
                }
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                if ((row["BQYDJSE"] != null) && (row["BQYDJSE"].ToString() != ""))
                {
                    model.BQYDJSE = decimal.Parse(row["BQYDJSE"].ToString());
                }
                if ((row["BQSJDJSE"] != null) && (row["BQSJDJSE"].ToString() != ""))
                {
                    model.BQSJDJSE = decimal.Parse(row["BQSJDJSE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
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
            }
            return model;
        }

        /// <summary>
        /// Deletes by BXH only, so one call removes the rows for every LC under that BXH, unlike
        /// the BXH-and-LC lookup in GetModel.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZXGM_YBSB_Jmmxb1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Jmmxb1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZXGM_YBSB_Jmmxb1(");
            strSql.Append("BXH,LC,SSSQ,SSSQQ1,SSSQQ2,SSSQZ1,SSSQZ2,TBSJ1,TBSJ2,JMTYPE,JMXZDM,JMXZMC,HC,QCYE,BQFSE,BQYDJSE,BQSJDJSE,QMYE,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@SSSQ,@SSSQQ1,@SSSQQ2,@SSSQZ1,@SSSQZ2,@TBSJ1,@TBSJ2,@JMTYPE,@JMXZDM,@JMXZMC,@HC,@QCYE,@BQFSE,@BQYDJSE,@BQSJDJSE,@QMYE,@BY1,@BY2,@BY3,@BY4,@BY5)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200), new SqlParameter("@SSSQQ1", SqlDbType.VarChar, 200), new SqlParameter("@SSSQQ2", SqlDbType.DateTime), new SqlParameter("@SSSQZ1", SqlDbType.VarChar, 200), new SqlParameter("@SSSQZ2", SqlDbType.DateTime), new SqlParameter("@TBSJ1", SqlDbType.VarChar, 200), new SqlParameter("@TBSJ2", SqlDbType.DateTime), new SqlParameter("@JMTYPE", SqlDbType.VarChar, 200), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYDJSE", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDJSE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.SSSQ;
            parameters[3].Value = model.SSSQQ1;
            parameters[4].Value = model.SSSQQ2;
            parameters[5].Value = model.SSSQZ1;
            parameters[6].Value = model.SSSQZ2;
            parameters[7].Value = model.TBSJ1;
            parameters[8].Value = model.TBSJ2;
            parameters[9].Value = model.JMType;
            parameters[10].Value = model.JMXZDM;
            parameters[11].Value = model.JMXZMC;
            parameters[12].Value = model.HC;
            parameters[13].Value = model.QCYE;
            parameters[14].Value = model.BQFSE;
            parameters[15].Value = model.BQYDJSE;
            parameters[16].Value = model.BQSJDJSE;
            parameters[17].Value = model.QMYE;
            parameters[18].Value = model.BY1;
            parameters[19].Value = model.BY2;
            parameters[20].Value = model.BY3;
            parameters[21].Value = model.BY4;
            parameters[22].Value = model.BY5;
            // Returned as SQL text plus the parameter array boxed as object, the pair shape that
            // DeleteAddTran collects before sending.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
