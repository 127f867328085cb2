/*
 * Reads and replaces the rows of table OD_ZZ_Com_Fjsfb_1 that share one BXH, converting them to
 * and from Model.OD_ZZ_Com_Fjsfb_1 objects. GetDeleteSql and GetAddSql each pair a SQL text with
 * its SqlParameter array. DeleteAddTran queues one delete for the BXH, then one insert per model,
 * and hands that list to DbHelperSQL.ExecuteSqlTran. GetList returns rows as a DataSet, and
 * DataRowToModel turns one such row into a model. The class holds no state, so its methods can be
 * called in any order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Com_Fjsfb_1
    {
        /// <summary>
        /// Replaces the stored set for inBXH with lst. If lst is empty, only the delete remains, so
        /// the rows for inBXH are removed and none are added. A null lst throws in the foreach
        /// before anything is sent. Each insert takes BXH from its own model, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is queued first so that, when the list runs in order, it clears the old
            // rows before the new ones go in. If it were placed after the inserts, it would also
            // remove the rows just inserted under that BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended unchanged after " where ", so it must be a complete SQL condition:
        /// "BXH=12" yields "... FROM OD_ZZ_Com_Fjsfb_1  where BXH=12". A null strWhere throws on
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // This column list matches the ones in GetAddSql and DataRowToModel, so a new column
            // has to be added to all three.
            strSql.Append("select BXH,LC,MC,DJLB,DJZCLXMC,DJZCLXDM,SSHYMC,SSHYDM,SFZJLXMC,SFZJLXDM,SFZJHM,LXFS,NSRQZ,DLRQZ,DLRSFZH,BY1,BY2,BY3,BY4,BY5,BY6,BY7 ");
            strSql.Append(" FROM OD_ZZ_Com_Fjsfb_1 ");
            // Blank text such as "  " trims to empty, so no filter is added and every row of the
            // table is returned.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a model with all default values. If the row's table lacks any of these
        /// columns, the indexer throws ArgumentException, so rows should come from GetList's
        /// select.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_1();
            if (row != null)
            {
                // Database NULL arrives as DBNull, whose ToString is "". The empty check therefore
                // keeps BXH at its default instead of letting int.Parse throw. Text that is not an
                // integer still throws FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns have no empty check, so a NULL value becomes "" in the model rather
                // than staying at the default.
                if (row["MC"] != null)
                {
                    model.MC = row["MC"].ToString();
                }
                if ((row["DJLB"] != null) && (row["DJLB"].ToString() != ""))
                {
                    model.DJLB = int.Parse(row["DJLB"].ToString());
                }
                if (row["DJZCLXMC"] != null)
                {
                    model.DJZCLXMC = row["DJZCLXMC"].ToString();
                }
                if (row["DJZCLXDM"] != null)
                {
                    model.DJZCLXDM = row["DJZCLXDM"].ToString();
                }
                if (row["SSHYMC"] != null)
                {
                    model.SSHYMC = row["SSHYMC"].ToString();
                }
                if (row["SSHYDM"] != null)
                {
                    model.SSHYDM = row["SSHYDM"].ToString();
                }
                if (row["SFZJLXMC"] != null)
                {
                    model.SFZJLXMC = row["SFZJLXMC"].ToString();
                }
                if (row["SFZJLXDM"] != null)
                {
                    model.SFZJLXDM = row["SFZJLXDM"].ToString();
                }
                if (row["SFZJHM"] != null)
                {
                    model.SFZJHM = row["SFZJHM"].ToString();
                }
                if (row["LXFS"] != null)
                {
                    model.LXFS = row["LXFS"].ToString();
                }
                if (row["NSRQZ"] != null)
                {
                    model.NSRQZ = row["NSRQZ"].ToString();
                }
                if (row["DLRQZ"] != null)
                {
                    model.DLRQZ = row["DLRQZ"].ToString();
                }
                if (row["DLRSFZH"] != null)
                {
                    model.DLRSFZH = row["DLRSFZH"].ToString();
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
                if (row["BY6"] != null)
                {
                    model.BY6 = row["BY6"].ToString();
                }
                if (row["BY7"] != null)
                {
                    model.BY7 = row["BY7"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// The pair's value is typed object and holds a SqlParameter[]. The delete removes every
        /// row whose BXH equals inBXH, and nothing when no row matches.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Com_Fjsfb_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Parameters are created in the column order of the insert text, and their values are set
        /// by index. parameters[i] must therefore stay aligned with the i-th column. A new column
        /// means changing the column list, the placeholder list, the array and the assignments
        /// together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Com_Fjsfb_1(");
            strSql.Append("BXH,LC,MC,DJLB,DJZCLXMC,DJZCLXDM,SSHYMC,SSHYDM,SFZJLXMC,SFZJLXDM,SFZJHM,LXFS,NSRQZ,DLRQZ,DLRSFZH,BY1,BY2,BY3,BY4,BY5,BY6,BY7)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@MC,@DJLB,@DJZCLXMC,@DJZCLXDM,@SSHYMC,@SSHYDM,@SFZJLXMC,@SFZJLXDM,@SFZJHM,@LXFS,@NSRQZ,@DLRQZ,@DLRSFZH,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7)");
            // BXH, LC and DJLB are sent as Int, and every other value as VarChar of size 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@MC", SqlDbType.VarChar, 200), new SqlParameter("@DJLB", SqlDbType.Int, 4), new SqlParameter("@DJZCLXMC", SqlDbType.VarChar, 200), new SqlParameter("@DJZCLXDM", SqlDbType.VarChar, 200), new SqlParameter("@SSHYMC", SqlDbType.VarChar, 200), new SqlParameter("@SSHYDM", SqlDbType.VarChar, 200), new SqlParameter("@SFZJLXMC", SqlDbType.VarChar, 200), new SqlParameter("@SFZJLXDM", SqlDbType.VarChar, 200), new SqlParameter("@SFZJHM", SqlDbType.VarChar, 200), new SqlParameter("@LXFS", SqlDbType.VarChar, 200), new SqlParameter("@NSRQZ", SqlDbType.VarChar, 200), new SqlParameter("@DLRQZ", SqlDbType.VarChar, 200), new SqlParameter("@DLRSFZH", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BY6", SqlDbType.VarChar, 200), new SqlParameter("@BY7", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.MC;
            parameters[3].Value = model.DJLB;
            parameters[4].Value = model.DJZCLXMC;
            parameters[5].Value = model.DJZCLXDM;
            parameters[6].Value = model.SSHYMC;
            parameters[7].Value = model.SSHYDM;
            parameters[8].Value = model.SFZJLXMC;
            parameters[9].Value = model.SFZJLXDM;
            parameters[10].Value = model.SFZJHM;
            parameters[11].Value = model.LXFS;
            parameters[12].Value = model.NSRQZ;
            parameters[13].Value = model.DLRQZ;
            parameters[14].Value = model.DLRSFZH;
            parameters[15].Value = model.BY1;
            parameters[16].Value = model.BY2;
            parameters[17].Value = model.BY3;
            parameters[18].Value = model.BY4;
            parameters[19].Value = model.BY5;
            parameters[20].Value = model.BY6;
            parameters[21].Value = model.BY7;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
