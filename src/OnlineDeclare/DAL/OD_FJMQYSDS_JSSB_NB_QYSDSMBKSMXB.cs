/*
 * Handles rows of OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB through DbHelperSQL. Each row carries a BXH
 * key, an integer LC, text HC, XM and ND1, a DateTime ND2, nine decimal amounts and text columns
 * BY1 to BY5. GetModel and GetList select the same twenty columns. DataRowToModel converts a row,
 * mapping some upper-case columns onto model properties with mixed casing, such as
 * QSiND_YQNDKSYMBE. Saving goes through DeleteAddTran, which sends the GetDeleteSql command and
 * then one GetAddSql command per model to ExecuteSqlTran; Delete removes rows by BXH alone.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB
    {
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Returns false when ExecuteSql reports zero, as when no row has this BXH; rows for
            // every LC of that BXH are removed.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            // Both keys are bound as Int; a match returns only the first row's model, and no match
            // returns null.
            strSql.Append("select BXH,LC,HC,XM,ND1,ND2,NSTZHSD,DNKMBDKSE,QSIND_YQNDKSYMBE,QSANND_YQNDKSYMBE,QERND_YQNDKSYMBE,QYIND_YQNDKSYMBE,HJ_YQNDKSYMBE,BNDSJMBDYQNDKSE,KJZYHNDMBDKSE,BY1,BY2,BY3,BY4,BY5 from OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB ");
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

        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is queued before the inserts so it cannot undo them; each insert keeps
            // its model's own BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HC,XM,ND1,ND2,NSTZHSD,DNKMBDKSE,QSIND_YQNDKSYMBE,QSANND_YQNDKSYMBE,QERND_YQNDKSYMBE,QYIND_YQNDKSYMBE,HJ_YQNDKSYMBE,BNDSJMBDYQNDKSE,KJZYHNDMBDKSE,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB ");
            // strWhere is appended raw after "where" and must not be null; blank text returns the
            // whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB();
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
                // ND1 is copied as text with only a null check, so a NULL arrives as ""; ND2 below
                // goes through DateTime.Parse instead.
                if (row["ND1"] != null)
                {
                    model.ND1 = row["ND1"].ToString();
                }
                // DateTime.Parse reads ND2's ToString output in the current culture, the same
                // culture used to write it; a NULL ND2 is skipped and the property keeps its
                // default.
                if ((row["ND2"] != null) && (row["ND2"].ToString() != ""))
                {
                    model.ND2 = DateTime.Parse(row["ND2"].ToString());
                }
                if ((row["NSTZHSD"] != null) && (row["NSTZHSD"].ToString() != ""))
                {
                    model.NSTZHSD = decimal.Parse(row["NSTZHSD"].ToString());
                }
                if ((row["DNKMBDKSE"] != null) && (row["DNKMBDKSE"].ToString() != ""))
                {
                    model.DNKMBDKSE = decimal.Parse(row["DNKMBDKSE"].ToString());
                }
                // Column names and model properties differ in case here: QSIND against QSiND,
                // QSANND against QSanND, QERND against QErND and QYIND against QYiND. The row
                // lookup uses the column name and the assignment uses the property name, so a
                // rename must follow both.
                if ((row["QSIND_YQNDKSYMBE"] != null) && (row["QSIND_YQNDKSYMBE"].ToString() != ""))
                {
                    model.QSiND_YQNDKSYMBE = decimal.Parse(row["QSIND_YQNDKSYMBE"].ToString());
                }
                if ((row["QSANND_YQNDKSYMBE"] != null) && (row["QSANND_YQNDKSYMBE"].ToString() != ""))
                {
                    model.QSanND_YQNDKSYMBE = decimal.Parse(row["QSANND_YQNDKSYMBE"].ToString());
                }
                if ((row["QERND_YQNDKSYMBE"] != null) && (row["QERND_YQNDKSYMBE"].ToString() != ""))
                {
                    model.QErND_YQNDKSYMBE = decimal.Parse(row["QERND_YQNDKSYMBE"].ToString());
                }
                if ((row["QYIND_YQNDKSYMBE"] != null) && (row["QYIND_YQNDKSYMBE"].ToString() != ""))
                {
                    model.QYiND_YQNDKSYMBE = decimal.Parse(row["QYIND_YQNDKSYMBE"].ToString());
                }
                // The total follows the same rule as the other amounts: it is parsed only when its
                // cell is non-empty, so a NULL total leaves HJ_YQNDKSYMBE at its default rather
                // than being summed from the yearly amounts.
                if ((row["HJ_YQNDKSYMBE"] != null) && (row["HJ_YQNDKSYMBE"].ToString() != ""))
                {
                    model.HJ_YQNDKSYMBE = decimal.Parse(row["HJ_YQNDKSYMBE"].ToString());
                }
                if ((row["BNDSJMBDYQNDKSE"] != null) && (row["BNDSJMBDYQNDKSE"].ToString() != ""))
                {
                    model.BNDSJMBDYQNDKSE = decimal.Parse(row["BNDSJMBDYQNDKSE"].ToString());
                }
                if ((row["KJZYHNDMBDKSE"] != null) && (row["KJZYHNDMBDKSE"].ToString() != ""))
                {
                    model.KJZYHNDMBDKSE = decimal.Parse(row["KJZYHNDMBDKSE"].ToString());
                }
                // BY1 to BY5 are plain text copies, so NULL becomes "".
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
            strSql.Append("delete from OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            // A single Int parameter; the delete spans every LC under this BXH.
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB(");
            strSql.Append("BXH,LC,HC,XM,ND1,ND2,NSTZHSD,DNKMBDKSE,QSIND_YQNDKSYMBE,QSANND_YQNDKSYMBE,QERND_YQNDKSYMBE,QYIND_YQNDKSYMBE,HJ_YQNDKSYMBE,BNDSJMBDYQNDKSE,KJZYHNDMBDKSE,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HC,@XM,@ND1,@ND2,@NSTZHSD,@DNKMBDKSE,@QSIND_YQNDKSYMBE,@QSANND_YQNDKSYMBE,@QERND_YQNDKSYMBE,@QYIND_YQNDKSYMBE,@HJ_YQNDKSYMBE,@BNDSJMBDYQNDKSE,@KJZYHNDMBDKSE,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // Twenty parameters in column order, bound by name. Indexes 0 and 1 are the Int keys,
            // 2 to 4 are text, 5 is the DateTime for ND2, 6 to 14 are decimals and 15 to 19 are
            // the BY text columns; the assignments below depend on these positions.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@ND1", SqlDbType.VarChar, 200), new SqlParameter("@ND2", SqlDbType.DateTime), new SqlParameter("@NSTZHSD", SqlDbType.Decimal, 9), new SqlParameter("@DNKMBDKSE", SqlDbType.Decimal, 9), new SqlParameter("@QSIND_YQNDKSYMBE", SqlDbType.Decimal, 9), new SqlParameter("@QSANND_YQNDKSYMBE", SqlDbType.Decimal, 9), new SqlParameter("@QERND_YQNDKSYMBE", SqlDbType.Decimal, 9), new SqlParameter("@QYIND_YQNDKSYMBE", SqlDbType.Decimal, 9), new SqlParameter("@HJ_YQNDKSYMBE", SqlDbType.Decimal, 9), new SqlParameter("@BNDSJMBDYQNDKSE", SqlDbType.Decimal, 9), new SqlParameter("@KJZYHNDMBDKSE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HC;
            parameters[3].Value = model.XM;
            parameters[4].Value = model.ND1;
            parameters[5].Value = model.ND2;
            parameters[6].Value = model.NSTZHSD;
            parameters[7].Value = model.DNKMBDKSE;
            // These four assignments read the mixed-case model properties into the upper-case
            // parameters, for example model.QSiND_YQNDKSYMBE fills @QSIND_YQNDKSYMBE at index 8.
            parameters[8].Value = model.QSiND_YQNDKSYMBE;
            parameters[9].Value = model.QSanND_YQNDKSYMBE;
            parameters[10].Value = model.QErND_YQNDKSYMBE;
            parameters[11].Value = model.QYiND_YQNDKSYMBE;
            parameters[12].Value = model.HJ_YQNDKSYMBE;
            parameters[13].Value = model.BNDSJMBDYQNDKSE;
            parameters[14].Value = model.KJZYHNDMBDKSE;
            parameters[15].Value = model.BY1;
            parameters[16].Value = model.BY2;
            parameters[17].Value = model.BY3;
            parameters[18].Value = model.BY4;
            parameters[19].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
