/*
 * Stores and loads rows of OD_FJMQYSDS_JSSB_NB_QJFYMXB through DbHelperSQL. Each row has a BXH
 * key, an integer LC, text HC and XM, three decimal amounts XSFY, GLFY and CWFY, each paired with
 * a _QZJEZF amount, and five text columns BY1 to BY5. Two GetModel overloads and GetList read the
 * full column list, and the GetModel overloads use DataRowToModel for their single row.
 * GetDeleteSql and GetAddSql build SQL and parameter pairs, and DeleteAddTran sends one delete and
 * then one insert per model to ExecuteSqlTran; Delete runs on its own. No state is kept on the
 * instance.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_JSSB_NB_QJFYMXB
    {
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_NB_QJFYMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Deletes every row for this BXH whatever its LC, returning true only when ExecuteSql
            // reports a count above zero.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// String overload: BXH and LC are bound as VarChar, so the match relies on SQL Server
        /// converting between these parameters and the stored columns.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QJFYMXB GetModel(string BXH, string LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HC,XM,XSFY,XSFY_QZJEZF,GLFY,GLFY_QZJEZF,CWFY,CWFY_QZJEZF,BY1,BY2,BY3,BY4,BY5 from OD_FJMQYSDS_JSSB_NB_QJFYMXB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.VarChar, 200), new SqlParameter("@LC", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Null when no row matches BXH and LC; otherwise only the first row is converted.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Int overload: the same query with both keys bound as Int, the types GetAddSql also uses.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QJFYMXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HC,XM,XSFY,XSFY_QZJEZF,GLFY,GLFY_QZJEZF,CWFY,CWFY_QZJEZF,BY1,BY2,BY3,BY4,BY5 from OD_FJMQYSDS_JSSB_NB_QJFYMXB ");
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

        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QJFYMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete for inBXH is queued before any insert, so the rows added here survive it.
            // The new rows keep the BXH set on each model, so a model whose BXH differs from inBXH
            // adds rows under another key without removing that key's old rows.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QJFYMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HC,XM,XSFY,XSFY_QZJEZF,GLFY,GLFY_QZJEZF,CWFY,CWFY_QZJEZF,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_FJMQYSDS_JSSB_NB_QJFYMXB ");
            // Blank or whitespace strWhere returns the full table; otherwise the text goes after
            // "where" unchanged and must not be null.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QJFYMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QJFYMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QJFYMXB();
            if (row != null)
            {
                // Numeric columns need the "" check because a NULL reads as DBNull, whose ToString
                // is ""; without it, int.Parse or decimal.Parse would throw on an empty cell.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns skip the "" check, so a NULL HC becomes "" on the model, not null.
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
                // Each amount is parsed on its own: for XSFY 1200.50 and XSFY_QZJEZF NULL, the
                // model gets XSFY = 1200.50 and XSFY_QZJEZF keeps its default.
                if ((row["XSFY"] != null) && (row["XSFY"].ToString() != ""))
                {
                    model.XSFY = decimal.Parse(row["XSFY"].ToString());
                }
                if ((row["XSFY_QZJEZF"] != null) && (row["XSFY_QZJEZF"].ToString() != ""))
                {
                    model.XSFY_QZJEZF = decimal.Parse(row["XSFY_QZJEZF"].ToString());
                }
                if ((row["GLFY"] != null) && (row["GLFY"].ToString() != ""))
                {
                    model.GLFY = decimal.Parse(row["GLFY"].ToString());
                }
                if ((row["GLFY_QZJEZF"] != null) && (row["GLFY_QZJEZF"].ToString() != ""))
                {
                    model.GLFY_QZJEZF = decimal.Parse(row["GLFY_QZJEZF"].ToString());
                }
                if ((row["CWFY"] != null) && (row["CWFY"].ToString() != ""))
                {
                    model.CWFY = decimal.Parse(row["CWFY"].ToString());
                }
                if ((row["CWFY_QZJEZF"] != null) && (row["CWFY_QZJEZF"].ToString() != ""))
                {
                    model.CWFY_QZJEZF = decimal.Parse(row["CWFY_QZJEZF"].ToString());
                }
                // BY1 to BY5 are copied as text in the same way, so NULLs come through as "".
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

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_NB_QJFYMXB ");
            strSql.Append(" where BXH=@BXH ");
            // One Int parameter; every row with this BXH is removed, across all LC values.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QJFYMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_JSSB_NB_QJFYMXB(");
            strSql.Append("BXH,LC,HC,XM,XSFY,XSFY_QZJEZF,GLFY,GLFY_QZJEZF,CWFY,CWFY_QZJEZF,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HC,@XM,@XSFY,@XSFY_QZJEZF,@GLFY,@GLFY_QZJEZF,@CWFY,@CWFY_QZJEZF,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // Fifteen parameters in column order: indexes 0 and 1 are the Int keys, 2 and 3 are
            // text, 4 to 9 are the three amount pairs and 10 to 14 are the BY columns. The
            // assignments below rely on these positions.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@XSFY", SqlDbType.Decimal, 9), new SqlParameter("@XSFY_QZJEZF", SqlDbType.Decimal, 9), new SqlParameter("@GLFY", SqlDbType.Decimal, 9), new SqlParameter("@GLFY_QZJEZF", SqlDbType.Decimal, 9), new SqlParameter("@CWFY", SqlDbType.Decimal, 9), new SqlParameter("@CWFY_QZJEZF", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HC;
            parameters[3].Value = model.XM;
            parameters[4].Value = model.XSFY;
            parameters[5].Value = model.XSFY_QZJEZF;
            parameters[6].Value = model.GLFY;
            parameters[7].Value = model.GLFY_QZJEZF;
            parameters[8].Value = model.CWFY;
            parameters[9].Value = model.CWFY_QZJEZF;
            parameters[10].Value = model.BY1;
            parameters[11].Value = model.BY2;
            parameters[12].Value = model.BY3;
            parameters[13].Value = model.BY4;
            parameters[14].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
