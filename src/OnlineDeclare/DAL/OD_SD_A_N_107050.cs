/*
 * Reads and writes rows of table OD_SD_A_N_107050 through the shared DbHelperSQL helper and maps
 * each row to the Model class of the same name. GetModel finds a single row by the pair BXH and
 * LC, but both delete paths remove every row that shares a BXH. GetModel reuses DataRowToModel to
 * build its result. GetDeleteSql and GetAddSql only build SQL text with its parameters, and
 * DeleteAddTran puts those pairs in order, delete first, so one call replaces the whole set of
 * rows for a BXH. The class has no fields, so instances share no state.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_107050
    {
        /// <summary>
        /// Removes every row whose BXH matches, whatever its LC, and reports whether at least one
        /// row was removed.
        /// </summary>
        public bool Delete(Int32 BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_107050 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // The affected-row count becomes a flag: 3 rows deleted gives true and 0 gives false,
            // so a BXH with no rows is not treated as an error.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up one row by BXH and LC and maps it through DataRowToModel. Returns null when no
        /// row matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107050 GetModel(Int32 BXH, Int32 LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDMQSE,BNDMSE,BNSJDM,BNYX,KJZ,ND,YQER,YQSAN,YQSI,YQWU,YQXJ,YQYI from OD_SD_A_N_107050 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row of the first table is used. If several rows shared a BXH and LC,
            // the others would be ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces all stored rows for inBXH with the models in lst by passing a single command
        /// list to DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107050> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is added first so that, when the list runs in order, it clears the old
            // rows before any insert and never removes the new ones. An empty lst leaves only the
            // delete, so every row for inBXH is dropped. A null lst throws at the foreach before
            // anything is sent.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107050 g in lst)
            {
                // Each model keeps its own BXH and is not checked against inBXH. For example, a
                // model with BXH 7 passed under inBXH 5 is inserted as 7, while the rows for 5 are
                // deleted.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns all 14 columns for the rows that match the caller's condition, which is appended
        /// after where as raw SQL text.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDMQSE,BNDMSE,BNSJDM,BNYX,KJZ,ND,YQER,YQSAN,YQSI,YQWU,YQXJ,YQYI ");
            strSql.Append(" FROM OD_SD_A_N_107050 ");
            // A whitespace-only strWhere such as "  " trims to empty, so the query returns the
            // whole table. A null strWhere throws here.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies one row into a new model. Every column named below must exist in the row's table,
        /// or the DataRow indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107050 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107050 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107050();
            // A null row gives a model with every property left at its default, not a null result.
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is empty, so the empty-string
                // test skips it and the property keeps its default. Non-empty values make a round
                // trip through ToString and Parse, both of which use the current culture.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BNDMQSE"] != null) && (row["BNDMQSE"].ToString() != ""))
                {
                    model.BNDMQSE = decimal.Parse(row["BNDMQSE"].ToString());
                }
                if ((row["BNDMSE"] != null) && (row["BNDMSE"].ToString() != ""))
                {
                    model.BNDMSE = decimal.Parse(row["BNDMSE"].ToString());
                }
                if ((row["BNSJDM"] != null) && (row["BNSJDM"].ToString() != ""))
                {
                    model.BNSJDM = decimal.Parse(row["BNSJDM"].ToString());
                }
                if ((row["BNYX"] != null) && (row["BNYX"].ToString() != ""))
                {
                    model.BNYX = decimal.Parse(row["BNYX"].ToString());
                }
                if ((row["KJZ"] != null) && (row["KJZ"].ToString() != ""))
                {
                    model.KJZ = decimal.Parse(row["KJZ"].ToString());
                }
                // ND is text and skips the empty check, so a database NULL becomes an empty string
                // instead of the property's default.
                if (row["ND"] != null)
                {
                    model.ND = row["ND"].ToString();
                }
                if ((row["YQER"] != null) && (row["YQER"].ToString() != ""))
                {
                    model.YQER = decimal.Parse(row["YQER"].ToString());
                }
                if ((row["YQSAN"] != null) && (row["YQSAN"].ToString() != ""))
                {
                    model.YQSAN = decimal.Parse(row["YQSAN"].ToString());
                }
                if ((row["YQSI"] != null) && (row["YQSI"].ToString() != ""))
                {
                    model.YQSI = decimal.Parse(row["YQSI"].ToString());
                }
                if ((row["YQWU"] != null) && (row["YQWU"].ToString() != ""))
                {
                    model.YQWU = decimal.Parse(row["YQWU"].ToString());
                }
                if ((row["YQXJ"] != null) && (row["YQXJ"].ToString() != ""))
                {
                    model.YQXJ = decimal.Parse(row["YQXJ"].ToString());
                }
                if ((row["YQYI"] != null) && (row["YQYI"].ToString() != ""))
                {
                    model.YQYI = decimal.Parse(row["YQYI"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, but does not run, the same delete that Delete runs. It returns the SQL text as
        /// the key and the SqlParameter array boxed as the value, which is the pair shape
        /// DeleteAddTran collects.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_107050 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, but does not run, an insert of all 14 columns from model, in the same key and
        /// value shape as GetDeleteSql.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_107050 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_107050(");
            strSql.Append("BXH,LC,BNDMQSE,BNDMSE,BNSJDM,BNYX,KJZ,ND,YQER,YQSAN,YQSI,YQWU,YQXJ,YQYI)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNDMQSE,@BNDMSE,@BNSJDM,@BNYX,@KJZ,@ND,@YQER,@YQSAN,@YQSI,@YQWU,@YQXJ,@YQYI)");
            // The array is filled by position, so entry i must match the i-th column and
            // placeholder above. BXH and LC are Int, ND at index 7 is the only VarChar (200), and
            // the other eleven entries are Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNDMQSE", SqlDbType.Decimal, 9), new SqlParameter("@BNDMSE", SqlDbType.Decimal, 9), new SqlParameter("@BNSJDM", SqlDbType.Decimal, 9), new SqlParameter("@BNYX", SqlDbType.Decimal, 9), new SqlParameter("@KJZ", SqlDbType.Decimal, 9), new SqlParameter("@ND", SqlDbType.VarChar, 200), new SqlParameter("@YQER", SqlDbType.Decimal, 9), new SqlParameter("@YQSAN", SqlDbType.Decimal, 9), new SqlParameter("@YQSI", SqlDbType.Decimal, 9), new SqlParameter("@YQWU", SqlDbType.Decimal, 9), new SqlParameter("@YQXJ", SqlDbType.Decimal, 9), new SqlParameter("@YQYI", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNDMQSE;
            parameters[3].Value = model.BNDMSE;
            parameters[4].Value = model.BNSJDM;
            parameters[5].Value = model.BNYX;
            parameters[6].Value = model.KJZ;
            parameters[7].Value = model.ND;
            parameters[8].Value = model.YQER;
            parameters[9].Value = model.YQSAN;
            parameters[10].Value = model.YQSI;
            parameters[11].Value = model.YQWU;
            parameters[12].Value = model.YQXJ;
            parameters[13].Value = model.YQYI;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
