/*
 * Persists table OD_SD_ZJG_ND_FPB, whose rows are found by BXH and LC and hold nine decimal
 * amounts plus the text columns FZJGMC and NSRSBH. GetModel and GetList share one thirteen-column
 * select, and DataRowToModel turns a row of it into a model. DeleteAddTran empties one BXH with
 * the command from GetDeleteSql and then adds one insert per model from GetAddSql. It passes the
 * ordered list to DbHelperSQL.ExecuteSqlTran in one call, while Delete and GetList execute
 * immediately.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_ZJG_ND_FPB
    {
        /// <summary>
        /// Every row with this BXH is removed, whatever its LC. The result is true only if
        /// ExecuteSql returns more than zero, so false when none existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_ZJG_ND_FPB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Yields null when BXH and LC match nothing. When they match several rows, only the first
        /// is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ZJG_ND_FPB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            // DataRowToModel reads each of these names; one left out here makes it throw.
            strSql.Append("select BXH,LC,FPBL,FPSE,FZJGFTSDSE,FZJGMC,GZZE,NSRSBH,SRZE,YNSSDE,ZCZE,ZJGCZJZFPSDSE,ZJGFTSDSE from OD_SD_ZJG_ND_FPB ");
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
        /// The delete leads the list so the inserts after it are kept. Four models give five
        /// commands, and an empty list leaves only the delete, so the BXH ends with no rows.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ZJG_ND_FPB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ZJG_ND_FPB g in lst)
            {
                // g.BXH, not inBXH, goes into each insert. A model with a different BXH is added
                // alongside that BXH's untouched rows.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A null condition throws at Trim. An empty or whitespace condition returns all rows, and
        /// other text is appended after "where" as it stands.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // This list mirrors the select in GetModel, because rows from both go through
            // DataRowToModel; change them together.
            strSql.Append("select BXH,LC,FPBL,FPSE,FZJGFTSDSE,FZJGMC,GZZE,NSRSBH,SRZE,YNSSDE,ZCZE,ZJGCZJZFPSDSE,ZJGFTSDSE ");
            strSql.Append(" FROM OD_SD_ZJG_ND_FPB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// An empty model, not null, comes back for a null row. A column absent from the row
        /// throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ZJG_ND_FPB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ZJG_ND_FPB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ZJG_ND_FPB();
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
                // A database NULL arrives as DBNull, whose ToString is empty, so it is skipped and
                // FPBL keeps the model's starting value. Other values round-trip through
                // current-culture ToString and decimal.Parse.
                if ((row["FPBL"] != null) && (row["FPBL"].ToString() != ""))
                {
                    model.FPBL = decimal.Parse(row["FPBL"].ToString());
                }
                if ((row["FPSE"] != null) && (row["FPSE"].ToString() != ""))
                {
                    model.FPSE = decimal.Parse(row["FPSE"].ToString());
                }
                if ((row["FZJGFTSDSE"] != null) && (row["FZJGFTSDSE"].ToString() != ""))
                {
                    model.FZJGFTSDSE = decimal.Parse(row["FZJGFTSDSE"].ToString());
                }
                // FZJGMC and NSRSBH are only null-checked, so a NULL in either becomes an empty
                // string instead of null.
                if (row["FZJGMC"] != null)
                {
                    model.FZJGMC = row["FZJGMC"].ToString();
                }
                if ((row["GZZE"] != null) && (row["GZZE"].ToString() != ""))
                {
                    model.GZZE = decimal.Parse(row["GZZE"].ToString());
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["SRZE"] != null) && (row["SRZE"].ToString() != ""))
                {
                    model.SRZE = decimal.Parse(row["SRZE"].ToString());
                }
                if ((row["YNSSDE"] != null) && (row["YNSSDE"].ToString() != ""))
                {
                    model.YNSSDE = decimal.Parse(row["YNSSDE"].ToString());
                }
                if ((row["ZCZE"] != null) && (row["ZCZE"].ToString() != ""))
                {
                    model.ZCZE = decimal.Parse(row["ZCZE"].ToString());
                }
                // The last two decimal columns follow the same NULL-skipping rule as the others.
                if ((row["ZJGCZJZFPSDSE"] != null) && (row["ZJGCZJZFPSDSE"].ToString() != ""))
                {
                    model.ZJGCZJZFPSDSE = decimal.Parse(row["ZJGCZJZFPSDSE"].ToString());
                }
                if ((row["ZJGFTSDSE"] != null) && (row["ZJGFTSDSE"].ToString() != ""))
                {
                    model.ZJGFTSDSE = decimal.Parse(row["ZJGFTSDSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete without running it, the SQL paired with its SqlParameter array, which
        /// DeleteAddTran sends ahead of the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_ZJG_ND_FPB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_ZJG_ND_FPB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_ZJG_ND_FPB(");
            // The column list, the values list and the parameter array all follow the same
            // thirteen-name order, which the index assignments below rely on.
            strSql.Append("BXH,LC,FPBL,FPSE,FZJGFTSDSE,FZJGMC,GZZE,NSRSBH,SRZE,YNSSDE,ZCZE,ZJGCZJZFPSDSE,ZJGFTSDSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FPBL,@FPSE,@FZJGFTSDSE,@FZJGMC,@GZZE,@NSRSBH,@SRZE,@YNSSDE,@ZCZE,@ZJGCZJZFPSDSE,@ZJGFTSDSE)");
            // BXH and LC are bound as Int, FZJGMC and NSRSBH as VarChar of size 200, and the other
            // nine as Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FPBL", SqlDbType.Decimal, 9), new SqlParameter("@FPSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 200), new SqlParameter("@GZZE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@SRZE", SqlDbType.Decimal, 9), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal, 9) };
            // Indexes 0 to 12 follow the array. An off-by-one here would bind a value under the
            // neighbouring parameter's name and so store it in the wrong column; a text value
            // landing on a Decimal slot would fail instead.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FPBL;
            parameters[3].Value = model.FPSE;
            parameters[4].Value = model.FZJGFTSDSE;
            parameters[5].Value = model.FZJGMC;
            parameters[6].Value = model.GZZE;
            parameters[7].Value = model.NSRSBH;
            parameters[8].Value = model.SRZE;
            parameters[9].Value = model.YNSSDE;
            parameters[10].Value = model.ZCZE;
            parameters[11].Value = model.ZJGCZJZFPSDSE;
            parameters[12].Value = model.ZJGFTSDSE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
