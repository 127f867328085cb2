/*
 * Keeps rows of table OD_ZDSY_2019SBSHResult and replaces all rows for one integer BXH at a time.
 * BXH is read as an int and INDEX as a decimal, and every other column is handled as text. That
 * includes LC, which the other tables in this folder treat as an int. DeleteAddTran gathers one
 * delete from GetDeleteSql and one insert per model from GetAddSql and passes them to
 * DbHelperSQL.ExecuteSqlTran. GetList returns a DataSet whose rows DataRowToModel maps to models.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZDSY_2019SBSHResult
    {
        /// <summary>
        /// The delete comes before the inserts, so the new list replaces the stored one for inBXH,
        /// and an empty list queues only the delete. Two equal models in the list produce two
        /// inserts, and whether the table accepts both depends on its own constraints.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // INDEX is written in brackets because it is a reserved word in T-SQL. The DataTable
            // column still comes back named INDEX, without brackets.
            strSql.Append("select BXH,XH,LC,BBMC,BSM,SHGX,GZMS,SHGS,ISMUST,WTGSHSM,LJGX,NSRSBH,BDHLEFT,BDHRIGHT,ISSAVED,SHTAG,SHQKSM,SHTSXX,FLAG1,FLAG2,FLAG3,FLAG4,FLAG5,[INDEX] ");
            strSql.Append(" FROM OD_ZDSY_2019SBSHResult ");
            // A strWhere that is empty after trimming returns every row. Anything else is appended
            // verbatim as the condition.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult();
            if (row != null)
            {
                // Only BXH and INDEX go through Parse. A database NULL there reads as empty text
                // and leaves the model's default, while non-numeric text throws FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // Text columns take ToString of the cell, so a database NULL becomes an empty
                // string rather than null.
                if (row["XH"] != null)
                {
                    model.XH = row["XH"].ToString();
                }
                if (row["LC"] != null)
                {
                    model.LC = row["LC"].ToString();
                }
                if (row["BBMC"] != null)
                {
                    model.BBMC = row["BBMC"].ToString();
                }
                if (row["BSM"] != null)
                {
                    model.BSM = row["BSM"].ToString();
                }
                if (row["SHGX"] != null)
                {
                    model.SHGX = row["SHGX"].ToString();
                }
                if (row["GZMS"] != null)
                {
                    model.GZMS = row["GZMS"].ToString();
                }
                if (row["SHGS"] != null)
                {
                    model.SHGS = row["SHGS"].ToString();
                }
                if (row["ISMUST"] != null)
                {
                    model.ISMUST = row["ISMUST"].ToString();
                }
                if (row["WTGSHSM"] != null)
                {
                    model.WTGSHSM = row["WTGSHSM"].ToString();
                }
                if (row["LJGX"] != null)
                {
                    model.LJGX = row["LJGX"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                // From here the column names are upper case while the model properties use mixed
                // case, as with BDHLEFT to BDHLeft and ISSAVED to IsSaved. A rename must change
                // both sides of each line.
                if (row["BDHLEFT"] != null)
                {
                    model.BDHLeft = row["BDHLEFT"].ToString();
                }
                if (row["BDHRIGHT"] != null)
                {
                    model.BDHRight = row["BDHRIGHT"].ToString();
                }
                if (row["ISSAVED"] != null)
                {
                    model.IsSaved = row["ISSAVED"].ToString();
                }
                if (row["SHTAG"] != null)
                {
                    model.SHtag = row["SHTAG"].ToString();
                }
                if (row["SHQKSM"] != null)
                {
                    model.SHQKSM = row["SHQKSM"].ToString();
                }
                if (row["SHTSXX"] != null)
                {
                    model.SHTSXX = row["SHTSXX"].ToString();
                }
                if (row["FLAG1"] != null)
                {
                    model.Flag1 = row["FLAG1"].ToString();
                }
                if (row["FLAG2"] != null)
                {
                    model.Flag2 = row["FLAG2"].ToString();
                }
                if (row["FLAG3"] != null)
                {
                    model.Flag3 = row["FLAG3"].ToString();
                }
                if (row["FLAG4"] != null)
                {
                    model.Flag4 = row["FLAG4"].ToString();
                }
                if (row["FLAG5"] != null)
                {
                    model.Flag5 = row["FLAG5"].ToString();
                }
                // INDEX is parsed as a decimal, so a stored 3 becomes "3" and then 3. The scale of
                // the stored value carries through ToString, so 3.00 gives 3.00.
                if ((row["INDEX"] != null) && (row["INDEX"].ToString() != ""))
                {
                    model.INDEX = decimal.Parse(row["INDEX"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZDSY_2019SBSHResult ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2019SBSHResult model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZDSY_2019SBSHResult(");
            // The column list and the values list must line up one to one: 24 names here and 24
            // placeholders below.
            strSql.Append("BXH,XH,LC,BBMC,BSM,SHGX,GZMS,SHGS,ISMUST,WTGSHSM,LJGX,NSRSBH,BDHLEFT,BDHRIGHT,ISSAVED,SHTAG,SHQKSM,SHTSXX,FLAG1,FLAG2,FLAG3,FLAG4,FLAG5,[INDEX])");
            strSql.Append(" values (");
            strSql.Append("@BXH,@XH,@LC,@BBMC,@BSM,@SHGX,@GZMS,@SHGS,@ISMUST,@WTGSHSM,@LJGX,@NSRSBH,@BDHLEFT,@BDHRIGHT,@ISSAVED,@SHTAG,@SHQKSM,@SHTSXX,@FLAG1,@FLAG2,@FLAG3,@FLAG4,@FLAG5,@INDEX)");
            // Parameters are built in column order, so the Value lines below index them from 0 for
            // @BXH to 23 for @INDEX. @INDEX is the only Decimal and @BXH the only Int. The other
            // 22 are VarChar of size 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@XH", SqlDbType.VarChar, 200), new SqlParameter("@LC", SqlDbType.VarChar, 200), new SqlParameter("@BBMC", SqlDbType.VarChar, 200), new SqlParameter("@BSM", SqlDbType.VarChar, 200), new SqlParameter("@SHGX", SqlDbType.VarChar, 200), new SqlParameter("@GZMS", SqlDbType.VarChar, 200), new SqlParameter("@SHGS", SqlDbType.VarChar, 200), new SqlParameter("@ISMUST", SqlDbType.VarChar, 200), new SqlParameter("@WTGSHSM", SqlDbType.VarChar, 200), new SqlParameter("@LJGX", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BDHLEFT", SqlDbType.VarChar, 200), new SqlParameter("@BDHRIGHT", SqlDbType.VarChar, 200), new SqlParameter("@ISSAVED", SqlDbType.VarChar, 200), new SqlParameter("@SHTAG", SqlDbType.VarChar, 200), new SqlParameter("@SHQKSM", SqlDbType.VarChar, 200), new SqlParameter("@SHTSXX", SqlDbType.VarChar, 200), new SqlParameter("@FLAG1", SqlDbType.VarChar, 200), new SqlParameter("@FLAG2", SqlDbType.VarChar, 200), new SqlParameter("@FLAG3", SqlDbType.VarChar, 200), new SqlParameter("@FLAG4", SqlDbType.VarChar, 200), new SqlParameter("@FLAG5", SqlDbType.VarChar, 200), new SqlParameter("@INDEX", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.XH;
            parameters[2].Value = model.LC;
            parameters[3].Value = model.BBMC;
            parameters[4].Value = model.BSM;
            parameters[5].Value = model.SHGX;
            parameters[6].Value = model.GZMS;
            parameters[7].Value = model.SHGS;
            parameters[8].Value = model.ISMUST;
            parameters[9].Value = model.WTGSHSM;
            parameters[10].Value = model.LJGX;
            parameters[11].Value = model.NSRSBH;
            // Mixed-case model properties feed upper-case parameters, so parameters[12], which is
            // @BDHLEFT, takes BDHLeft.
            parameters[12].Value = model.BDHLeft;
            parameters[13].Value = model.BDHRight;
            parameters[14].Value = model.IsSaved;
            parameters[15].Value = model.SHtag;
            parameters[16].Value = model.SHQKSM;
            parameters[17].Value = model.SHTSXX;
            parameters[18].Value = model.Flag1;
            parameters[19].Value = model.Flag2;
            parameters[20].Value = model.Flag3;
            parameters[21].Value = model.Flag4;
            parameters[22].Value = model.Flag5;
            parameters[23].Value = model.INDEX;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
