/*
 * Reads and writes rows of the OD_SD_YJA_GDZCJSZJYHMXB table: per BXH and LC it stores text fields
 * HC, XM and BY1 to BY3, and five decimal amounts. A single-row read selects by BXH and LC and
 * passes the first row to DataRowToModel. GetList returns the unmapped DataSet for a raw
 * condition. DeleteAddTran combines the delete from GetDeleteSql with one insert per model from
 * GetAddSql and sends them to DbHelperSQL.ExecuteSqlTran as a single list, delete first. Delete
 * instead runs its statement at once and reports whether any row went.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_YJA_GDZCJSZJYHMXB
    {
        /// <summary>
        /// Removes every row under this BXH, whatever the LC. The result is true when ExecuteSql
        /// returns more than zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJA_GDZCJSZJYHMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Only the first returned row is mapped. When no row matches the BXH and LC pair, the
        /// method returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HC,XM,ZCYZ,ZZZJJE,AZSSGDJSDYBZJJE,XSJSZJYHJSDZJJE,XSJSZJYHJE,BY1,BY2,BY3 from OD_SD_YJA_GDZCJSZJYHMXB ");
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
        /// The delete for inBXH is put first and the inserts after it, in the order of lst. An
        /// empty list sends just the delete. Each insert uses its model's BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Appends strWhere after " where " without change. An empty or whitespace string returns
        /// all rows, and a null string throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HC,XM,ZCYZ,ZZZJJE,AZSSGDJSDYBZJJE,XSJSZJYHJSDZJJE,XSJSZJYHJE,BY1,BY2,BY3 ");
            strSql.Append(" FROM OD_SD_YJA_GDZCJSZJYHMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns a default model for a null row. Note that HC is read as text here and sent as
        /// VarChar by GetAddSql, not parsed as a number.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB();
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
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
                // The five amounts are parsed only from non-empty text, so a NULL column, whose
                // DBNull text is "", leaves the default in place. For example, a ZCYZ of 12000.00
                // becomes 12000.00m. Text the current culture cannot parse throws.
                if ((row["ZCYZ"] != null) && (row["ZCYZ"].ToString() != ""))
                {
                    model.ZCYZ = decimal.Parse(row["ZCYZ"].ToString());
                }
                if ((row["ZZZJJE"] != null) && (row["ZZZJJE"].ToString() != ""))
                {
                    model.ZZZJJE = decimal.Parse(row["ZZZJJE"].ToString());
                }
                if ((row["AZSSGDJSDYBZJJE"] != null) && (row["AZSSGDJSDYBZJJE"].ToString() != ""))
                {
                    model.AZSSGDJSDYBZJJE = decimal.Parse(row["AZSSGDJSDYBZJJE"].ToString());
                }
                if ((row["XSJSZJYHJSDZJJE"] != null) && (row["XSJSZJYHJSDZJJE"].ToString() != ""))
                {
                    model.XSJSZJYHJSDZJJE = decimal.Parse(row["XSJSZJYHJSDZJJE"].ToString());
                }
                if ((row["XSJSZJYHJE"] != null) && (row["XSJSZJYHJE"].ToString() != ""))
                {
                    model.XSJSZJYHJE = decimal.Parse(row["XSJSZJYHJE"].ToString());
                }
                // The BY columns have only a null check. A DBNull value passes it and becomes an
                // empty string.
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
            }
            return model;
        }

        /// <summary>
        /// Gives the DELETE for one BXH as unexecuted SQL text paired with its parameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJA_GDZCJSZJYHMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The twelve parameters are assigned by index 0 to 11, so the array order must match the
        /// column list and the VALUES list. A new column has to be added here, in both SELECT lists
        /// and in DataRowToModel.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_GDZCJSZJYHMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_YJA_GDZCJSZJYHMXB(");
            strSql.Append("BXH,LC,HC,XM,ZCYZ,ZZZJJE,AZSSGDJSDYBZJJE,XSJSZJYHJSDZJJE,XSJSZJYHJE,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HC,@XM,@ZCYZ,@ZZZJJE,@AZSSGDJSDYBZJJE,@XSJSZJYHJSDZJJE,@XSJSZJYHJE,@BY1,@BY2,@BY3)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@ZCYZ", SqlDbType.Decimal, 9), new SqlParameter("@ZZZJJE", SqlDbType.Decimal, 9), new SqlParameter("@AZSSGDJSDYBZJJE", SqlDbType.Decimal, 9), new SqlParameter("@XSJSZJYHJSDZJJE", SqlDbType.Decimal, 9), new SqlParameter("@XSJSZJYHJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HC;
            parameters[3].Value = model.XM;
            parameters[4].Value = model.ZCYZ;
            parameters[5].Value = model.ZZZJJE;
            parameters[6].Value = model.AZSSGDJSDYBZJJE;
            parameters[7].Value = model.XSJSZJYHJSDZJJE;
            parameters[8].Value = model.XSJSZJYHJE;
            parameters[9].Value = model.BY1;
            parameters[10].Value = model.BY2;
            parameters[11].Value = model.BY3;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
