/*
 * Handles reads and writes for the OD_SDSAN2017_A107020_5 table, whose rows hold 13 columns keyed
 * by BXH and LC and have no BY columns. GetModel and GetList run selects, and GetModel converts
 * the first hit with DataRowToModel. DeleteAddTran stores a whole BXH group by combining the
 * delete pair from GetDeleteSql with one insert pair per model from GetAddSql into one list for
 * DbHelperSQL.ExecuteSqlTran. After BXH and LC, the columns are listed alphabetically, and every
 * method uses that same order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A107020_5
    {
        /// <summary>
        /// Deletes every row of the BXH group regardless of LC. Returns false when no row was
        /// affected, for example when the group does not exist.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107020_5 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns the row for this BXH and LC as a model, or null when there is none.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_5 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JMSDE,NSTZE,XGSF,XMCB,XMMC,XMSDJBXM,XMSDMSXM,XMSR,YFTQJFY,YHFS,YHSXMC from OD_SDSAN2017_A107020_5 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is mapped if more than one shares the key pair.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Swaps the stored group inBXH for the models in lst: one delete pair, then one insert per
        /// model in list order, all passed to ExecuteSqlTran together. An empty list leaves the
        /// group empty. Inserted rows take their BXH from each model, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_5> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is queued first so that it cannot remove the rows inserted for the same
            // BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_5 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Appends strWhere after WHERE as SQL text. An empty or whitespace-only filter returns all
        /// rows, and a null one throws when Trim is called.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JMSDE,NSTZE,XGSF,XMCB,XMMC,XMSDJBXM,XMSDMSXM,XMSR,YFTQJFY,YHFS,YHSXMC ");
            strSql.Append(" FROM OD_SDSAN2017_A107020_5 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies a row into a new model. A database NULL is DBNull, which prints as an empty
        /// string, so numeric columns that are NULL are skipped and keep the model's initial value,
        /// while text columns such as XMMC become an empty string. A stored JMSDE of 80.00 comes
        /// back as 80.00m. A null row gives a model with nothing set.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_5 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_5 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_5();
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
                if ((row["JMSDE"] != null) && (row["JMSDE"].ToString() != ""))
                {
                    model.JMSDE = decimal.Parse(row["JMSDE"].ToString());
                }
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = decimal.Parse(row["NSTZE"].ToString());
                }
                if ((row["XGSF"] != null) && (row["XGSF"].ToString() != ""))
                {
                    model.XGSF = decimal.Parse(row["XGSF"].ToString());
                }
                if ((row["XMCB"] != null) && (row["XMCB"].ToString() != ""))
                {
                    model.XMCB = decimal.Parse(row["XMCB"].ToString());
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if ((row["XMSDJBXM"] != null) && (row["XMSDJBXM"].ToString() != ""))
                {
                    model.XMSDJBXM = decimal.Parse(row["XMSDJBXM"].ToString());
                }
                if ((row["XMSDMSXM"] != null) && (row["XMSDMSXM"].ToString() != ""))
                {
                    model.XMSDMSXM = decimal.Parse(row["XMSDMSXM"].ToString());
                }
                if ((row["XMSR"] != null) && (row["XMSR"].ToString() != ""))
                {
                    model.XMSR = decimal.Parse(row["XMSR"].ToString());
                }
                if ((row["YFTQJFY"] != null) && (row["YFTQJFY"].ToString() != ""))
                {
                    model.YFTQJFY = decimal.Parse(row["YFTQJFY"].ToString());
                }
                if (row["YHFS"] != null)
                {
                    model.YHFS = row["YHFS"].ToString();
                }
                if (row["YHSXMC"] != null)
                {
                    model.YHSXMC = row["YHSXMC"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107020_5 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_5 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A107020_5(");
            strSql.Append("BXH,LC,JMSDE,NSTZE,XGSF,XMCB,XMMC,XMSDJBXM,XMSDMSXM,XMSR,YFTQJFY,YHFS,YHSXMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JMSDE,@NSTZE,@XGSF,@XMCB,@XMMC,@XMSDJBXM,@XMSDMSXM,@XMSR,@YFTQJFY,@YHFS,@YHSXMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JMSDE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@XGSF", SqlDbType.Decimal, 9), new SqlParameter("@XMCB", SqlDbType.Decimal, 9), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@XMSDJBXM", SqlDbType.Decimal, 9), new SqlParameter("@XMSDMSXM", SqlDbType.Decimal, 9), new SqlParameter("@XMSR", SqlDbType.Decimal, 9), new SqlParameter("@YFTQJFY", SqlDbType.Decimal, 9), new SqlParameter("@YHFS", SqlDbType.VarChar, 200), new SqlParameter("@YHSXMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JMSDE;
            parameters[3].Value = model.NSTZE;
            parameters[4].Value = model.XGSF;
            parameters[5].Value = model.XMCB;
            parameters[6].Value = model.XMMC;
            parameters[7].Value = model.XMSDJBXM;
            parameters[8].Value = model.XMSDMSXM;
            parameters[9].Value = model.XMSR;
            parameters[10].Value = model.YFTQJFY;
            parameters[11].Value = model.YHFS;
            parameters[12].Value = model.YHSXMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
