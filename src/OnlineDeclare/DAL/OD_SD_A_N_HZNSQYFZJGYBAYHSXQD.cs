/*
 * Handles table OD_SD_A_N_HZNSQYFZJGYBAYHSXQD, where every column except the two int columns BXH
 * and LC is text. That makes fourteen text columns, including BY1 to BY5. GetModel returns one row
 * for a BXH and LC pair. GetList returns a DataSet for any caller-written filter. Both rely on
 * DataRowToModel to fill the model. DeleteAddTran replaces everything stored under a BXH by
 * sending one command list to ExecuteSqlTran: the GetDeleteSql pair first, then a GetAddSql pair
 * for each model. Delete clears a BXH on its own, outside that list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_HZNSQYFZJGYBAYHSXQD
    {
        /// <summary>
        /// Any row under this BXH is removed, across all LC values. The result is true only if the
        /// database reports at least one affected row.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_HZNSQYFZJGYBAYHSXQD ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Asks for the exact BXH and LC pair and reads row 0 of the first table. When nothing
        /// matches, null is returned and no exception is raised.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_HZNSQYFZJGYBAYHSXQD GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZJGNSRMC,ZJGNSRSBH,JBR,LXDH,XH,FZJGNSRSBH,FZJGMC,YHXM,FZJGZGSWJG,BY1,BY2,BY3,BY4,BY5 from OD_SD_A_N_HZNSQYFZJGYBAYHSXQD ");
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
        /// The list is built in a fixed order: the delete for inBXH first, then one insert per
        /// entry of lst. With five entries that gives six commands in one ExecuteSqlTran call.
        /// Entries are inserted with their own BXH and LC, without checking them against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_HZNSQYFZJGYBAYHSXQD> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_HZNSQYFZJGYBAYHSXQD g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Whatever the caller passes is placed after " where " unchanged. A blank filter lists the
        /// whole table, and a null filter throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZJGNSRMC,ZJGNSRSBH,JBR,LXDH,XH,FZJGNSRSBH,FZJGMC,YHXM,FZJGZGSWJG,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_SD_A_N_HZNSQYFZJGYBAYHSXQD ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Only BXH and LC are parsed, and each is skipped when its text is empty. The fourteen
        /// text columns are checked only for null, so a DBNull value becomes "" in the model rather
        /// than null. A null row gives a model whose fields are all at their defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_HZNSQYFZJGYBAYHSXQD DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_HZNSQYFZJGYBAYHSXQD model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_HZNSQYFZJGYBAYHSXQD();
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
                if (row["ZJGNSRMC"] != null)
                {
                    model.ZJGNSRMC = row["ZJGNSRMC"].ToString();
                }
                if (row["ZJGNSRSBH"] != null)
                {
                    model.ZJGNSRSBH = row["ZJGNSRSBH"].ToString();
                }
                if (row["JBR"] != null)
                {
                    model.JBR = row["JBR"].ToString();
                }
                if (row["LXDH"] != null)
                {
                    model.LXDH = row["LXDH"].ToString();
                }
                if (row["XH"] != null)
                {
                    model.XH = row["XH"].ToString();
                }
                if (row["FZJGNSRSBH"] != null)
                {
                    model.FZJGNSRSBH = row["FZJGNSRSBH"].ToString();
                }
                if (row["FZJGMC"] != null)
                {
                    model.FZJGMC = row["FZJGMC"].ToString();
                }
                if (row["YHXM"] != null)
                {
                    model.YHXM = row["YHXM"].ToString();
                }
                if (row["FZJGZGSWJG"] != null)
                {
                    model.FZJGZGSWJG = row["FZJGZGSWJG"].ToString();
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
        /// Same delete as Delete, but returned as a pair of SQL text and a new parameter array, so
        /// it can sit in a DeleteAddTran list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_HZNSQYFZJGYBAYHSXQD ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Sixteen placeholders match the sixteen columns. Slots 0 and 1 are the int BXH and LC,
        /// and slots 2 to 15 are VarChar of size 200, in column-list order.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_HZNSQYFZJGYBAYHSXQD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_HZNSQYFZJGYBAYHSXQD(");
            strSql.Append("BXH,LC,ZJGNSRMC,ZJGNSRSBH,JBR,LXDH,XH,FZJGNSRSBH,FZJGMC,YHXM,FZJGZGSWJG,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ZJGNSRMC,@ZJGNSRSBH,@JBR,@LXDH,@XH,@FZJGNSRSBH,@FZJGMC,@YHXM,@FZJGZGSWJG,@BY1,@BY2,@BY3,@BY4,@BY5)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZJGNSRMC", SqlDbType.VarChar, 200), new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@JBR", SqlDbType.VarChar, 200), new SqlParameter("@LXDH", SqlDbType.VarChar, 200), new SqlParameter("@XH", SqlDbType.VarChar, 200), new SqlParameter("@FZJGNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 200), new SqlParameter("@YHXM", SqlDbType.VarChar, 200), new SqlParameter("@FZJGZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            // Each assignment index must match the slot declared for that name in the array above.
            // Moving a column means shifting every later index here.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZJGNSRMC;
            parameters[3].Value = model.ZJGNSRSBH;
            parameters[4].Value = model.JBR;
            parameters[5].Value = model.LXDH;
            parameters[6].Value = model.XH;
            parameters[7].Value = model.FZJGNSRSBH;
            parameters[8].Value = model.FZJGMC;
            parameters[9].Value = model.YHXM;
            parameters[10].Value = model.FZJGZGSWJG;
            parameters[11].Value = model.BY1;
            parameters[12].Value = model.BY2;
            parameters[13].Value = model.BY3;
            parameters[14].Value = model.BY4;
            parameters[15].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
