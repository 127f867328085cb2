/*
 * Reads and writes rows of table OD_SD_A_N_TSXCLBGB through DbHelperSQL, and converts each row to
 * and from the model class of the same name. The columns are a mix of int, DateTime, decimal and
 * VarChar. GetModel finds a single row by BXH and LC. Delete and GetDeleteSql match on BXH alone.
 * DeleteAddTran puts the delete from GetDeleteSql ahead of one insert per model from GetAddSql and
 * passes the list to DbHelperSQL.ExecuteSqlTran in a single call. DataRowToModel turns the row
 * that GetModel returns into a model by parsing each column's text form into the property's type.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_TSXCLBGB
    {
        /// <summary>
        /// Removes all rows with this BXH, across every LC. Returns true only when ExecuteSql
        /// reports a count above zero.
        /// </summary>
        public bool Delete(Int32 BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_TSXCLBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The select list must match the columns that DataRowToModel indexes. A column missing
        /// from the result makes that method throw rather than skip the property.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_TSXCLBGB GetModel(Int32 BXH, Int32 LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CWFZR,CZJYDSFLXFL,CZJYDSFLXFLXSGB,CZJYDSFLXGQSG,CZJYDSFLXHB,CZJYDSFLXZCSG,CZJYDSFLXZWCZ,CZR,CZYWKSND,CZYWWCND,DWDZ,LXDH,NSRMC,NSRSBH,QTXYSMDSX,TBR,TBRQ,TSXSWCLTJ1,TSXSWCLTJ2,TSXSWCLTJ2BLW,TSXSWCLTJ3,TSXSWCLTJ4,TSXSWCLTJ4BLW,TSXSWCLTJ5,ZGSWJG from OD_SD_A_N_TSXCLBGB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // When several rows share the BXH and LC, only the first is mapped. No match returns
            // null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete for inBXH is queued before the inserts, so it cannot remove the rows added
        /// from lst. An empty lst queues only the delete, and a null lst throws at the foreach.
        /// Each insert uses its model's own BXH, which nothing here checks against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_TSXCLBGB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_TSXCLBGB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is added verbatim after the word where. For example, "LC=1" yields "... FROM
        /// OD_SD_A_N_TSXCLBGB  where LC=1". A blank or whitespace-only value returns every row, and
        /// a null value throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CWFZR,CZJYDSFLXFL,CZJYDSFLXFLXSGB,CZJYDSFLXGQSG,CZJYDSFLXHB,CZJYDSFLXZCSG,CZJYDSFLXZWCZ,CZR,CZYWKSND,CZYWWCND,DWDZ,LXDH,NSRMC,NSRSBH,QTXYSMDSX,TBR,TBRQ,TSXSWCLTJ1,TSXSWCLTJ2,TSXSWCLTJ2BLW,TSXSWCLTJ3,TSXSWCLTJ4,TSXSWCLTJ4BLW,TSXSWCLTJ5,ZGSWJG ");
            strSql.Append(" FROM OD_SD_A_N_TSXCLBGB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds a model from one row. A null row gives a model whose properties all keep their
        /// defaults. Every column named below must exist in the row, since indexing a missing one
        /// throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_TSXCLBGB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_TSXCLBGB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_TSXCLBGB();
            if (row != null)
            {
                // DBNull.Value is not null, but its ToString is empty. The empty-string test is
                // what skips database nulls before int.Parse, DateTime.Parse or decimal.Parse
                // could throw on them.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Without an empty-string test, a database null in CWFZR is stored on the model as
                // an empty string.
                if (row["CWFZR"] != null)
                {
                    model.CWFZR = row["CWFZR"].ToString();
                }
                if ((row["CZJYDSFLXFL"] != null) && (row["CZJYDSFLXFL"].ToString() != ""))
                {
                    // The six CZJYDSFLX columns are read as int, matching the Int parameters that
                    // GetAddSql gives them.
                    model.CZJYDSFLXFL = int.Parse(row["CZJYDSFLXFL"].ToString());
                }
                if ((row["CZJYDSFLXFLXSGB"] != null) && (row["CZJYDSFLXFLXSGB"].ToString() != ""))
                {
                    model.CZJYDSFLXFLXSGB = int.Parse(row["CZJYDSFLXFLXSGB"].ToString());
                }
                if ((row["CZJYDSFLXGQSG"] != null) && (row["CZJYDSFLXGQSG"].ToString() != ""))
                {
                    model.CZJYDSFLXGQSG = int.Parse(row["CZJYDSFLXGQSG"].ToString());
                }
                if ((row["CZJYDSFLXHB"] != null) && (row["CZJYDSFLXHB"].ToString() != ""))
                {
                    model.CZJYDSFLXHB = int.Parse(row["CZJYDSFLXHB"].ToString());
                }
                if ((row["CZJYDSFLXZCSG"] != null) && (row["CZJYDSFLXZCSG"].ToString() != ""))
                {
                    model.CZJYDSFLXZCSG = int.Parse(row["CZJYDSFLXZCSG"].ToString());
                }
                if ((row["CZJYDSFLXZWCZ"] != null) && (row["CZJYDSFLXZWCZ"].ToString() != ""))
                {
                    model.CZJYDSFLXZWCZ = int.Parse(row["CZJYDSFLXZWCZ"].ToString());
                }
                // Dates are parsed back from the value's ToString text in the current culture. For
                // a DateTime value that text has no fractional seconds, so a stored 10:15:30.250
                // comes back as 10:15:30.
                if ((row["CZR"] != null) && (row["CZR"].ToString() != ""))
                {
                    model.CZR = DateTime.Parse(row["CZR"].ToString());
                }
                if ((row["CZYWKSND"] != null) && (row["CZYWKSND"].ToString() != ""))
                {
                    model.CZYWKSND = DateTime.Parse(row["CZYWKSND"].ToString());
                }
                if ((row["CZYWWCND"] != null) && (row["CZYWWCND"].ToString() != ""))
                {
                    model.CZYWWCND = DateTime.Parse(row["CZYWWCND"].ToString());
                }
                if (row["DWDZ"] != null)
                {
                    model.DWDZ = row["DWDZ"].ToString();
                }
                if (row["LXDH"] != null)
                {
                    model.LXDH = row["LXDH"].ToString();
                }
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                // QTXYSMDSX and the TSXSWCLTJ text columns have an empty-string test that DWDZ,
                // LXDH, NSRMC, NSRSBH, TBR, CWFZR and ZGSWJG lack. For these columns, a database
                // null or empty text leaves the property unset instead of setting it to an empty
                // string.
                if ((row["QTXYSMDSX"] != null) && (row["QTXYSMDSX"].ToString() != ""))
                {
                    model.QTXYSMDSX = row["QTXYSMDSX"].ToString();
                }
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
                if ((row["TSXSWCLTJ1"] != null) && (row["TSXSWCLTJ1"].ToString() != ""))
                {
                    model.TSXSWCLTJ1 = row["TSXSWCLTJ1"].ToString();
                }
                if ((row["TSXSWCLTJ2"] != null) && (row["TSXSWCLTJ2"].ToString() != ""))
                {
                    model.TSXSWCLTJ2 = row["TSXSWCLTJ2"].ToString();
                }
                // TSXSWCLTJ2BLW and TSXSWCLTJ4BLW are the only decimal columns in this table.
                if ((row["TSXSWCLTJ2BLW"] != null) && (row["TSXSWCLTJ2BLW"].ToString() != ""))
                {
                    model.TSXSWCLTJ2BLW = decimal.Parse(row["TSXSWCLTJ2BLW"].ToString());
                }
                if ((row["TSXSWCLTJ3"] != null) && (row["TSXSWCLTJ3"].ToString() != ""))
                {
                    model.TSXSWCLTJ3 = row["TSXSWCLTJ3"].ToString();
                }
                if ((row["TSXSWCLTJ4"] != null) && (row["TSXSWCLTJ4"].ToString() != ""))
                {
                    model.TSXSWCLTJ4 = row["TSXSWCLTJ4"].ToString();
                }
                if ((row["TSXSWCLTJ4BLW"] != null) && (row["TSXSWCLTJ4BLW"].ToString() != ""))
                {
                    model.TSXSWCLTJ4BLW = decimal.Parse(row["TSXSWCLTJ4BLW"].ToString());
                }
                if ((row["TSXSWCLTJ5"] != null) && (row["TSXSWCLTJ5"].ToString() != ""))
                {
                    model.TSXSWCLTJ5 = row["TSXSWCLTJ5"].ToString();
                }
                if (row["ZGSWJG"] != null)
                {
                    model.ZGSWJG = row["ZGSWJG"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete that Delete would run, as SQL text plus its SqlParameter array,
        /// without executing it. DeleteAddTran uses it as the first command of its list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_TSXCLBGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns an insert for one model as SQL text paired with its SqlParameter array stored as
        /// an object. Nothing is executed here.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_TSXCLBGB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_TSXCLBGB(");
            strSql.Append("BXH,LC,CWFZR,CZJYDSFLXFL,CZJYDSFLXFLXSGB,CZJYDSFLXGQSG,CZJYDSFLXHB,CZJYDSFLXZCSG,CZJYDSFLXZWCZ,CZR,CZYWKSND,CZYWWCND,DWDZ,LXDH,NSRMC,NSRSBH,QTXYSMDSX,TBR,TBRQ,TSXSWCLTJ1,TSXSWCLTJ2,TSXSWCLTJ2BLW,TSXSWCLTJ3,TSXSWCLTJ4,TSXSWCLTJ4BLW,TSXSWCLTJ5,ZGSWJG)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CWFZR,@CZJYDSFLXFL,@CZJYDSFLXFLXSGB,@CZJYDSFLXGQSG,@CZJYDSFLXHB,@CZJYDSFLXZCSG,@CZJYDSFLXZWCZ,@CZR,@CZYWKSND,@CZYWWCND,@DWDZ,@LXDH,@NSRMC,@NSRSBH,@QTXYSMDSX,@TBR,@TBRQ,@TSXSWCLTJ1,@TSXSWCLTJ2,@TSXSWCLTJ2BLW,@TSXSWCLTJ3,@TSXSWCLTJ4,@TSXSWCLTJ4BLW,@TSXSWCLTJ5,@ZGSWJG)");
            // The 27 parameters are filled by index: index 0 is BXH, index 9 is CZR and index 26
            // is ZGSWJG. The column list, the values list, this array and the assignments below
            // must keep the same order, or values land in the wrong columns.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CWFZR", SqlDbType.VarChar, 200), new SqlParameter("@CZJYDSFLXFL", SqlDbType.Int, 4), new SqlParameter("@CZJYDSFLXFLXSGB", SqlDbType.Int, 4), new SqlParameter("@CZJYDSFLXGQSG", SqlDbType.Int, 4), new SqlParameter("@CZJYDSFLXHB", SqlDbType.Int, 4), new SqlParameter("@CZJYDSFLXZCSG", SqlDbType.Int, 4), new SqlParameter("@CZJYDSFLXZWCZ", SqlDbType.Int, 4), new SqlParameter("@CZR", SqlDbType.DateTime), new SqlParameter("@CZYWKSND", SqlDbType.DateTime), new SqlParameter("@CZYWWCND", SqlDbType.DateTime), new SqlParameter("@DWDZ", SqlDbType.VarChar, 200), new SqlParameter("@LXDH", SqlDbType.VarChar, 200), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@QTXYSMDSX", SqlDbType.VarChar, 200), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ", SqlDbType.DateTime), new SqlParameter("@TSXSWCLTJ1", SqlDbType.VarChar, 200), new SqlParameter("@TSXSWCLTJ2", SqlDbType.VarChar, 200), new SqlParameter("@TSXSWCLTJ2BLW", SqlDbType.Decimal, 9), new SqlParameter("@TSXSWCLTJ3", SqlDbType.VarChar, 200), new SqlParameter("@TSXSWCLTJ4", SqlDbType.VarChar, 200), new SqlParameter("@TSXSWCLTJ4BLW", SqlDbType.Decimal, 9), new SqlParameter("@TSXSWCLTJ5", SqlDbType.VarChar, 200), new SqlParameter("@ZGSWJG", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CWFZR;
            parameters[3].Value = model.CZJYDSFLXFL;
            parameters[4].Value = model.CZJYDSFLXFLXSGB;
            parameters[5].Value = model.CZJYDSFLXGQSG;
            parameters[6].Value = model.CZJYDSFLXHB;
            parameters[7].Value = model.CZJYDSFLXZCSG;
            parameters[8].Value = model.CZJYDSFLXZWCZ;
            parameters[9].Value = model.CZR;
            parameters[10].Value = model.CZYWKSND;
            parameters[11].Value = model.CZYWWCND;
            parameters[12].Value = model.DWDZ;
            parameters[13].Value = model.LXDH;
            parameters[14].Value = model.NSRMC;
            parameters[15].Value = model.NSRSBH;
            parameters[16].Value = model.QTXYSMDSX;
            parameters[17].Value = model.TBR;
            parameters[18].Value = model.TBRQ;
            parameters[19].Value = model.TSXSWCLTJ1;
            parameters[20].Value = model.TSXSWCLTJ2;
            parameters[21].Value = model.TSXSWCLTJ2BLW;
            parameters[22].Value = model.TSXSWCLTJ3;
            parameters[23].Value = model.TSXSWCLTJ4;
            parameters[24].Value = model.TSXSWCLTJ4BLW;
            parameters[25].Value = model.TSXSWCLTJ5;
            parameters[26].Value = model.ZGSWJG;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
