/*
 * Reads and rewrites the rows of table OD_SDS_KJQYSDSBGB3 that share one BXH value. GetDeleteSql
 * and GetAddSql do not touch the database; each returns a pair of SQL text and its SqlParameter
 * array. DeleteAddTran queues one delete for the BXH, then one insert per model, and hands the
 * whole list to DbHelperSQL.ExecuteSqlTran in a single call. GetList runs a select of all 29
 * columns with an optional caller-written filter, and DataRowToModel turns one row of that result
 * into a model object. The class has no fields, so a fresh instance can be used for each call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDS_KJQYSDSBGB3
    {
        /// <summary>
        /// Replaces every row for inBXH with the rows in lst. The delete must stay first: if it
        /// were queued after the inserts, its BXH filter would also remove the freshly inserted
        /// rows. Each insert takes the model's own BXH, so a model whose BXH differs from inBXH
        /// lands under another key that this delete does not cover. An empty lst leaves only the
        /// delete, which clears that BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // All queued commands go to ExecuteSqlTran in one call, in the order they were added.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns every column of the table for rows matching strWhere. The filter is appended
        /// after "where" as given, so it must be a complete SQL condition such as "BXH=5". A blank
        /// or whitespace-only filter returns the whole table, and a null filter throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BCSBSDQDRQ,BKJNSRMC,BKJNSRSBH,BY2,GNSFYHXM,HTBH,HTBZMC,HTDJBH,HTMC,HTZJE,HTZXQSSJ,HTZXZZSJ,JMGDQMC,QTLXDMC,SBSDLXMC,SFXSGNSFYH,SFXSQTXDDY,SFXSSSXDDY,SFZFBZ,SYSSXDTK,ZJMCDZY,ZJMCDZZ,ZJMGMCY,ZJMGMCZ,ZQJMGNSRSBH,ZZGJNMCY,ZZGJNMCZ ");
            strSql.Append(" FROM OD_SDS_KJQYSDSBGB3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies one row into a new model; a null row yields a model with no property set. The row
        /// must carry every column read below, because indexing a DataRow by an unknown column name
        /// throws. Database NULLs arrive as DBNull, which passes the "!= null" tests and converts
        /// to an empty string. Numeric and date columns are therefore guarded by the empty-string
        /// check and keep the model's default, while plain text columns receive the empty string.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB3();
            if (row != null)
            {
                // Example: a BXH cell holding 42 becomes the text "42" and int.Parse returns 42;
                // non-numeric text would make int.Parse throw.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BCSBSDQDRQ"] != null) && (row["BCSBSDQDRQ"].ToString() != ""))
                {
                    // The cell's DateTime is turned into text and parsed back, both with the
                    // current culture, so the two steps agree as long as the culture stays the
                    // same between them.
                    model.BCSBSDQDRQ = DateTime.Parse(row["BCSBSDQDRQ"].ToString());
                }
                if (row["BKJNSRMC"] != null)
                {
                    model.BKJNSRMC = row["BKJNSRMC"].ToString();
                }
                if (row["BKJNSRSBH"] != null)
                {
                    model.BKJNSRSBH = row["BKJNSRSBH"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["GNSFYHXM"] != null)
                {
                    model.GNSFYHXM = row["GNSFYHXM"].ToString();
                }
                if (row["HTBH"] != null)
                {
                    model.HTBH = row["HTBH"].ToString();
                }
                if (row["HTBZMC"] != null)
                {
                    model.HTBZMC = row["HTBZMC"].ToString();
                }
                if (row["HTDJBH"] != null)
                {
                    model.HTDJBH = row["HTDJBH"].ToString();
                }
                if (row["HTMC"] != null)
                {
                    model.HTMC = row["HTMC"].ToString();
                }
                if ((row["HTZJE"] != null) && (row["HTZJE"].ToString() != ""))
                {
                    model.HTZJE = decimal.Parse(row["HTZJE"].ToString());
                }
                if ((row["HTZXQSSJ"] != null) && (row["HTZXQSSJ"].ToString() != ""))
                {
                    model.HTZXQSSJ = DateTime.Parse(row["HTZXQSSJ"].ToString());
                }
                if ((row["HTZXZZSJ"] != null) && (row["HTZXZZSJ"].ToString() != ""))
                {
                    model.HTZXZZSJ = DateTime.Parse(row["HTZXZZSJ"].ToString());
                }
                if (row["JMGDQMC"] != null)
                {
                    model.JMGDQMC = row["JMGDQMC"].ToString();
                }
                if (row["QTLXDMC"] != null)
                {
                    model.QTLXDMC = row["QTLXDMC"].ToString();
                }
                if (row["SBSDLXMC"] != null)
                {
                    model.SBSDLXMC = row["SBSDLXMC"].ToString();
                }
                // Unlike BKJNSRMC and the other plain text columns, SFXSGNSFYH, SFXSQTXDDY and
                // SFXSSSXDDY are assigned only when non-empty. A NULL or empty cell therefore
                // leaves the model's default here instead of an empty string.
                if ((row["SFXSGNSFYH"] != null) && (row["SFXSGNSFYH"].ToString() != ""))
                {
                    model.SFXSGNSFYH = row["SFXSGNSFYH"].ToString();
                }
                if ((row["SFXSQTXDDY"] != null) && (row["SFXSQTXDDY"].ToString() != ""))
                {
                    model.SFXSQTXDDY = row["SFXSQTXDDY"].ToString();
                }
                if ((row["SFXSSSXDDY"] != null) && (row["SFXSSSXDDY"].ToString() != ""))
                {
                    model.SFXSSSXDDY = row["SFXSSSXDDY"].ToString();
                }
                // SFZFBZ is parsed as an int, so its cell must hold whole-number text whenever it
                // is not empty.
                if ((row["SFZFBZ"] != null) && (row["SFZFBZ"].ToString() != ""))
                {
                    model.SFZFBZ = int.Parse(row["SFZFBZ"].ToString());
                }
                if (row["SYSSXDTK"] != null)
                {
                    model.SYSSXDTK = row["SYSSXDTK"].ToString();
                }
                if (row["ZJMCDZY"] != null)
                {
                    model.ZJMCDZY = row["ZJMCDZY"].ToString();
                }
                if (row["ZJMCDZZ"] != null)
                {
                    model.ZJMCDZZ = row["ZJMCDZZ"].ToString();
                }
                if (row["ZJMGMCY"] != null)
                {
                    model.ZJMGMCY = row["ZJMGMCY"].ToString();
                }
                if (row["ZJMGMCZ"] != null)
                {
                    model.ZJMGMCZ = row["ZJMGMCZ"].ToString();
                }
                if (row["ZQJMGNSRSBH"] != null)
                {
                    model.ZQJMGNSRSBH = row["ZQJMGNSRSBH"].ToString();
                }
                if (row["ZZGJNMCY"] != null)
                {
                    model.ZZGJNMCY = row["ZZGJNMCY"].ToString();
                }
                if (row["ZZGJNMCZ"] != null)
                {
                    model.ZZGJNMCZ = row["ZZGJNMCZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, without running it, a delete of every row whose BXH equals inBXH, whatever its
        /// LC. The pair's Key is the SQL text and its Value is the SqlParameter array typed as
        /// object, which is the shape DeleteAddTran collects for ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDS_KJQYSDSBGB3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDS_KJQYSDSBGB3(");
            strSql.Append("BXH,LC,BCSBSDQDRQ,BKJNSRMC,BKJNSRSBH,BY2,GNSFYHXM,HTBH,HTBZMC,HTDJBH,HTMC,HTZJE,HTZXQSSJ,HTZXZZSJ,JMGDQMC,QTLXDMC,SBSDLXMC,SFXSGNSFYH,SFXSQTXDDY,SFXSSSXDDY,SFZFBZ,SYSSXDTK,ZJMCDZY,ZJMCDZZ,ZJMGMCY,ZJMGMCZ,ZQJMGNSRSBH,ZZGJNMCY,ZZGJNMCZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BCSBSDQDRQ,@BKJNSRMC,@BKJNSRSBH,@BY2,@GNSFYHXM,@HTBH,@HTBZMC,@HTDJBH,@HTMC,@HTZJE,@HTZXQSSJ,@HTZXZZSJ,@JMGDQMC,@QTLXDMC,@SBSDLXMC,@SFXSGNSFYH,@SFXSQTXDDY,@SFXSSSXDDY,@SFZFBZ,@SYSSXDTK,@ZJMCDZY,@ZJMCDZZ,@ZJMGMCY,@ZJMGMCZ,@ZQJMGNSRSBH,@ZZGJNMCY,@ZZGJNMCZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BCSBSDQDRQ", SqlDbType.DateTime), new SqlParameter("@BKJNSRMC", SqlDbType.VarChar, 200), new SqlParameter("@BKJNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@GNSFYHXM", SqlDbType.VarChar, 200), new SqlParameter("@HTBH", SqlDbType.VarChar, 200), new SqlParameter("@HTBZMC", SqlDbType.VarChar, 200), new SqlParameter("@HTDJBH", SqlDbType.VarChar, 200), new SqlParameter("@HTMC", SqlDbType.VarChar, 200), new SqlParameter("@HTZJE", SqlDbType.Decimal, 9), new SqlParameter("@HTZXQSSJ", SqlDbType.DateTime), new SqlParameter("@HTZXZZSJ", SqlDbType.DateTime), new SqlParameter("@JMGDQMC", SqlDbType.VarChar, 200), new SqlParameter("@QTLXDMC", SqlDbType.VarChar, 200), new SqlParameter("@SBSDLXMC", SqlDbType.VarChar, 200), new SqlParameter("@SFXSGNSFYH", SqlDbType.VarChar, 200), new SqlParameter("@SFXSQTXDDY", SqlDbType.VarChar, 200), new SqlParameter("@SFXSSSXDDY", SqlDbType.VarChar, 200), new SqlParameter("@SFZFBZ", SqlDbType.Int, 4), new SqlParameter("@SYSSXDTK", SqlDbType.VarChar, 200), new SqlParameter("@ZJMCDZY", SqlDbType.VarChar, 200), new SqlParameter("@ZJMCDZZ", SqlDbType.VarChar, 200), new SqlParameter("@ZJMGMCY", SqlDbType.VarChar, 200), new SqlParameter("@ZJMGMCZ", SqlDbType.VarChar, 200), new SqlParameter("@ZQJMGNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@ZZGJNMCY", SqlDbType.VarChar, 200), new SqlParameter("@ZZGJNMCZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BCSBSDQDRQ;
            parameters[3].Value = model.BKJNSRMC;
            parameters[4].Value = model.BKJNSRSBH;
            parameters[5].Value = model.BY2;
            parameters[6].Value = model.GNSFYHXM;
            parameters[7].Value = model.HTBH;
            parameters[8].Value = model.HTBZMC;
            parameters[9].Value = model.HTDJBH;
            parameters[10].Value = model.HTMC;
            parameters[11].Value = model.HTZJE;
            parameters[12].Value = model.HTZXQSSJ;
            parameters[13].Value = model.HTZXZZSJ;
            parameters[14].Value = model.JMGDQMC;
            parameters[15].Value = model.QTLXDMC;
            parameters[16].Value = model.SBSDLXMC;
            parameters[17].Value = model.SFXSGNSFYH;
            parameters[18].Value = model.SFXSQTXDDY;
            parameters[19].Value = model.SFXSSSXDDY;
            parameters[20].Value = model.SFZFBZ;
            parameters[21].Value = model.SYSSXDTK;
            parameters[22].Value = model.ZJMCDZY;
            parameters[23].Value = model.ZJMCDZZ;
            parameters[24].Value = model.ZJMGMCY;
            parameters[25].Value = model.ZJMGMCZ;
            parameters[26].Value = model.ZQJMGNSRSBH;
            parameters[27].Value = model.ZZGJNMCY;
            parameters[28].Value = model.ZZGJNMCZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
