/*
 * Reads and writes rows of table OD_GL_G000000_2 through the DbHelperSQL helper, always passing
 * values as SqlParameters. Queries come back as a DataSet, and DataRowToModel turns one DataRow
 * into a Model.OD_GL_G000000_2 for both GetModel overloads. GetDeleteSql and GetAddSql only build
 * pairs of SQL text and parameters without running them. DeleteAddTran strings those pairs
 * together, delete first, so all rows for one BXH are replaced in a single ExecuteSqlTran call.
 * The class keeps no state, so calls may come in any order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G000000_2
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC, and returns true only when
        /// DbHelperSQL.ExecuteSql reports a count above zero; a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Matches on BXH alone. With no LC condition and no ORDER BY, a BXH that has several rows
        /// yields the model for whichever row the server lists first. Returns null when nothing
        /// matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BMLXDZJYWFW202,BMMC201,SYJBMMC204,YGSL203 from OD_GL_G000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the rows for inBXH with the models in lst: one delete, then one insert per
        /// model, all handed to ExecuteSqlTran in a single call. An empty lst leaves only the
        /// delete, so the call just clears that BXH. Each model's own BXH is inserted as it is;
        /// nothing here checks that it equals inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete comes first so that, run in list order, the old rows are gone before the
            // new ones arrive; placed after the inserts, it would wipe the rows just added.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BMLXDZJYWFW202,BMMC201,SYJBMMC204,YGSL203 from OD_GL_G000000_2 ");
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
        /// Returns all six columns for the rows chosen by strWhere, which is appended as SQL text
        /// after WHERE; for example "BXH=5" selects the rows for BXH 5. A null strWhere throws at
        /// Trim before any query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BMLXDZJYWFW202,BMMC201,SYJBMMC204,YGSL203 ");
            strSql.Append(" FROM OD_GL_G000000_2 ");
            // A blank or all-space strWhere drops the WHERE clause, so the whole table comes back.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, which is not null but has an empty
                // ToString, so the "" test is what skips int.Parse and leaves BXH at the model's
                // default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if (row["BMLXDZJYWFW202"] != null)
                {
                    model.BMLXDZJYWFW202 = row["BMLXDZJYWFW202"].ToString();
                }
                if (row["BMMC201"] != null)
                {
                    model.BMMC201 = row["BMMC201"].ToString();
                }
                if (row["SYJBMMC204"] != null)
                {
                    model.SYJBMMC204 = row["SYJBMMC204"].ToString();
                }
                if ((row["YGSL203"] != null) && (row["YGSL203"].ToString() != ""))
                {
                    model.YGSL203 = decimal.Parse(row["YGSL203"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G000000_2(");
            strSql.Append("BXH,LC,BMLXDZJYWFW202,BMMC201,SYJBMMC204,YGSL203)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BMLXDZJYWFW202,@BMMC201,@SYJBMMC204,@YGSL203)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BMLXDZJYWFW202", SqlDbType.VarChar, 200), new SqlParameter("@BMMC201", SqlDbType.VarChar, 200), new SqlParameter("@SYJBMMC204", SqlDbType.VarChar, 200), new SqlParameter("@YGSL203", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BMLXDZJYWFW202;
            parameters[3].Value = model.BMMC201;
            parameters[4].Value = model.SYJBMMC204;
            parameters[5].Value = model.YGSL203;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
