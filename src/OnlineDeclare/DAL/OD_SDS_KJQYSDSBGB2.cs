/*
 * Maps table OD_SDS_KJQYSDSBGB2, where every column except BXH and LC is text. GetList runs a
 * select under an optional caller-written condition, and DataRowToModel copies a result row into a
 * model. For DeleteAddTran, GetDeleteSql and GetAddSql produce the command pairs, and
 * DbHelperSQL.ExecuteSqlTran receives them in one ordered list, with the delete first.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDS_KJQYSDSBGB2
    {
        /// <summary>
        /// Every row whose BXH equals inBXH is removed before the new rows are added, so replacing
        /// with an empty list clears them. The inserted rows keep whatever BXH each model holds. A
        /// null list fails at the foreach before any command is executed.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // Executes everything queued above in one call. Nothing has run before this point.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A whitespace-only or empty strWhere returns every row. Any other value is appended raw
        /// after "where". A null value throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // These column names are the ones DataRowToModel reads. Removing one from the select
            // makes that lookup throw for rows from this query.
            strSql.Append("select BXH,LC,NSRSBH,JJLXMC,JJLXDM,MCZ,MCY,JJHYFLMC,JJHYFLDM,LXR,LXDH,YZBM,DZZ,DZY,BY1,BY2,BY3,BY4 ");
            strSql.Append(" FROM OD_SDS_KJQYSDSBGB2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// For a null row, the model comes back with defaults. Only BXH and LC are parsed, and only
        /// when their text is not empty. The sixteen text fields are copied with ToString after a
        /// null check, so a NULL cell becomes an empty string.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB2();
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
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if (row["JJLXMC"] != null)
                {
                    model.JJLXMC = row["JJLXMC"].ToString();
                }
                if (row["JJLXDM"] != null)
                {
                    model.JJLXDM = row["JJLXDM"].ToString();
                }
                if (row["MCZ"] != null)
                {
                    model.MCZ = row["MCZ"].ToString();
                }
                if (row["MCY"] != null)
                {
                    model.MCY = row["MCY"].ToString();
                }
                if (row["JJHYFLMC"] != null)
                {
                    model.JJHYFLMC = row["JJHYFLMC"].ToString();
                }
                if (row["JJHYFLDM"] != null)
                {
                    model.JJHYFLDM = row["JJHYFLDM"].ToString();
                }
                if (row["LXR"] != null)
                {
                    model.LXR = row["LXR"].ToString();
                }
                if (row["LXDH"] != null)
                {
                    model.LXDH = row["LXDH"].ToString();
                }
                if (row["YZBM"] != null)
                {
                    model.YZBM = row["YZBM"].ToString();
                }
                if (row["DZZ"] != null)
                {
                    model.DZZ = row["DZZ"].ToString();
                }
                if (row["DZY"] != null)
                {
                    model.DZY = row["DZY"].ToString();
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
            }
            return model;
        }

        /// <summary>
        /// Pairs the delete text with its one Int parameter and does not execute it.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDS_KJQYSDSBGB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDS_KJQYSDSBGB2(");
            strSql.Append("BXH,LC,NSRSBH,JJLXMC,JJLXDM,MCZ,MCY,JJHYFLMC,JJHYFLDM,LXR,LXDH,YZBM,DZZ,DZY,BY1,BY2,BY3,BY4)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@NSRSBH,@JJLXMC,@JJLXDM,@MCZ,@MCY,@JJHYFLMC,@JJHYFLDM,@LXR,@LXDH,@YZBM,@DZZ,@DZY,@BY1,@BY2,@BY3,@BY4)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@JJLXMC", SqlDbType.VarChar, 200), new SqlParameter("@JJLXDM", SqlDbType.VarChar, 200), new SqlParameter("@MCZ", SqlDbType.VarChar, 200), new SqlParameter("@MCY", SqlDbType.VarChar, 200), new SqlParameter("@JJHYFLMC", SqlDbType.VarChar, 200), new SqlParameter("@JJHYFLDM", SqlDbType.VarChar, 200), new SqlParameter("@LXR", SqlDbType.VarChar, 200), new SqlParameter("@LXDH", SqlDbType.VarChar, 200), new SqlParameter("@YZBM", SqlDbType.VarChar, 200), new SqlParameter("@DZZ", SqlDbType.VarChar, 200), new SqlParameter("@DZY", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200) };
            // Values are taken from the model when the command is built, not when it is later
            // executed.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NSRSBH;
            parameters[3].Value = model.JJLXMC;
            parameters[4].Value = model.JJLXDM;
            parameters[5].Value = model.MCZ;
            parameters[6].Value = model.MCY;
            parameters[7].Value = model.JJHYFLMC;
            parameters[8].Value = model.JJHYFLDM;
            parameters[9].Value = model.LXR;
            parameters[10].Value = model.LXDH;
            parameters[11].Value = model.YZBM;
            parameters[12].Value = model.DZZ;
            parameters[13].Value = model.DZY;
            parameters[14].Value = model.BY1;
            parameters[15].Value = model.BY2;
            parameters[16].Value = model.BY3;
            parameters[17].Value = model.BY4;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
