/*
 * Reads and writes rows of table OD_SD_A_N_SKWGQYXXBGB_3 through DbHelperSQL, and converts each
 * row to and from the model class of the same name. GetModel selects a row by the pair BXH and LC.
 * Delete and GetDeleteSql match on BXH alone, so they cover every LC under that BXH. DeleteAddTran
 * puts the delete from GetDeleteSql ahead of one insert per model from GetAddSql and passes the
 * whole list to DbHelperSQL.ExecuteSqlTran in one call. GetModel hands its row to DataRowToModel,
 * which parses the text form of each column into int, decimal or string properties.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_SKWGQYXXBGB_3
    {
        /// <summary>
        /// Removes every row whose BXH matches, whatever its LC. Returns true when ExecuteSql
        /// reports more than zero affected rows and false when it reports zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_SKWGQYXXBGB_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The select list must name every column that DataRowToModel reads. Indexing a DataRow by
        /// a column it lacks throws, so dropping a column here breaks the mapping.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_3 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDFPCCYQNDYSTFPEDSE,BZ,KFPLRZE,KMDWGSE1,KMDWGSE2,KMDWGSE3,KMDWGSE4,KMDWGSE5,KMDWGSE6,SJSF,SKWGQYNDLRSFBGY500WRMB,SKWGQYSFZGJSWZJZDDFDSLGJ,SKWGQYZYQDJJJYHDSD,STFPGBGRGX,STFPGQTZGJMGDDGX,WFPLRE,YQNDYSTFPE from OD_SD_A_N_SKWGQYXXBGB_3 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is mapped, so any further rows with the same BXH and LC are
            // ignored. No match returns null rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete for inBXH goes first, then one insert per element of lst in list order, so no
        /// insert is followed by a delete that would remove it. An empty lst leaves only the
        /// delete, and a null lst throws when the foreach starts. Each insert writes the model's
        /// own BXH, which nothing here checks against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as SQL text after the word where. For example, "BXH=7" gives "...
        /// FROM OD_SD_A_N_SKWGQYXXBGB_3  where BXH=7".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDFPCCYQNDYSTFPEDSE,BZ,KFPLRZE,KMDWGSE1,KMDWGSE2,KMDWGSE3,KMDWGSE4,KMDWGSE5,KMDWGSE6,SJSF,SKWGQYNDLRSFBGY500WRMB,SKWGQYSFZGJSWZJZDDFDSLGJ,SKWGQYZYQDJJJYHDSD,STFPGBGRGX,STFPGQTZGJMGDDGX,WFPLRE,YQNDYSTFPE ");
            strSql.Append(" FROM OD_SD_A_N_SKWGQYXXBGB_3 ");
            // A blank or whitespace-only strWhere adds no filter, so every row is returned. A null
            // strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Fills a new model one column at a time. A null row returns a model with every property
        /// left at its default. The row must hold every column named below, because indexing a
        /// missing column throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_3();
            if (row != null)
            {
                // A database null arrives as DBNull.Value, which is not null but turns into an
                // empty string. The empty-string test therefore skips null columns and keeps
                // int.Parse from throwing.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BNDFPCCYQNDYSTFPEDSE"] != null) && (row["BNDFPCCYQNDYSTFPEDSE"].ToString() != ""))
                {
                    model.BNDFPCCYQNDYSTFPEDSE = decimal.Parse(row["BNDFPCCYQNDYSTFPEDSE"].ToString());
                }
                // BZ has no empty-string test, so a database null becomes an empty string on the
                // model instead of leaving the property unset.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["KFPLRZE"] != null) && (row["KFPLRZE"].ToString() != ""))
                {
                    model.KFPLRZE = decimal.Parse(row["KFPLRZE"].ToString());
                }
                if ((row["KMDWGSE1"] != null) && (row["KMDWGSE1"].ToString() != ""))
                {
                    model.KMDWGSE1 = decimal.Parse(row["KMDWGSE1"].ToString());
                }
                if ((row["KMDWGSE2"] != null) && (row["KMDWGSE2"].ToString() != ""))
                {
                    model.KMDWGSE2 = decimal.Parse(row["KMDWGSE2"].ToString());
                }
                if ((row["KMDWGSE3"] != null) && (row["KMDWGSE3"].ToString() != ""))
                {
                    model.KMDWGSE3 = decimal.Parse(row["KMDWGSE3"].ToString());
                }
                if ((row["KMDWGSE4"] != null) && (row["KMDWGSE4"].ToString() != ""))
                {
                    model.KMDWGSE4 = decimal.Parse(row["KMDWGSE4"].ToString());
                }
                if ((row["KMDWGSE5"] != null) && (row["KMDWGSE5"].ToString() != ""))
                {
                    model.KMDWGSE5 = decimal.Parse(row["KMDWGSE5"].ToString());
                }
                if ((row["KMDWGSE6"] != null) && (row["KMDWGSE6"].ToString() != ""))
                {
                    model.KMDWGSE6 = decimal.Parse(row["KMDWGSE6"].ToString());
                }
                if ((row["SJSF"] != null) && (row["SJSF"].ToString() != ""))
                {
                    model.SJSF = decimal.Parse(row["SJSF"].ToString());
                }
                if ((row["SKWGQYNDLRSFBGY500WRMB"] != null) && (row["SKWGQYNDLRSFBGY500WRMB"].ToString() != ""))
                {
                    // These three columns are parsed as int, unlike the decimal amounts around
                    // them. This matches the Int parameters that GetAddSql declares for them.
                    model.SKWGQYNDLRSFBGY500WRMB = int.Parse(row["SKWGQYNDLRSFBGY500WRMB"].ToString());
                }
                if ((row["SKWGQYSFZGJSWZJZDDFDSLGJ"] != null) && (row["SKWGQYSFZGJSWZJZDDFDSLGJ"].ToString() != ""))
                {
                    model.SKWGQYSFZGJSWZJZDDFDSLGJ = int.Parse(row["SKWGQYSFZGJSWZJZDDFDSLGJ"].ToString());
                }
                if ((row["SKWGQYZYQDJJJYHDSD"] != null) && (row["SKWGQYZYQDJJJYHDSD"].ToString() != ""))
                {
                    model.SKWGQYZYQDJJJYHDSD = int.Parse(row["SKWGQYZYQDJJJYHDSD"].ToString());
                }
                if ((row["STFPGBGRGX"] != null) && (row["STFPGBGRGX"].ToString() != ""))
                {
                    model.STFPGBGRGX = decimal.Parse(row["STFPGBGRGX"].ToString());
                }
                if ((row["STFPGQTZGJMGDDGX"] != null) && (row["STFPGQTZGJMGDDGX"].ToString() != ""))
                {
                    model.STFPGQTZGJMGDDGX = decimal.Parse(row["STFPGQTZGJMGDDGX"].ToString());
                }
                if ((row["WFPLRE"] != null) && (row["WFPLRE"].ToString() != ""))
                {
                    model.WFPLRE = decimal.Parse(row["WFPLRE"].ToString());
                }
                if ((row["YQNDYSTFPE"] != null) && (row["YQNDYSTFPE"].ToString() != ""))
                {
                    model.YQNDYSTFPE = decimal.Parse(row["YQNDYSTFPE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete that Delete runs, but does not execute it. It returns the SQL
        /// text paired with its SqlParameter array so that DeleteAddTran can queue it.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_SKWGQYXXBGB_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an insert for one model without running it, returned as SQL text paired with the
        /// SqlParameter array stored as an object.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_SKWGQYXXBGB_3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_SKWGQYXXBGB_3(");
            strSql.Append("BXH,LC,BNDFPCCYQNDYSTFPEDSE,BZ,KFPLRZE,KMDWGSE1,KMDWGSE2,KMDWGSE3,KMDWGSE4,KMDWGSE5,KMDWGSE6,SJSF,SKWGQYNDLRSFBGY500WRMB,SKWGQYSFZGJSWZJZDDFDSLGJ,SKWGQYZYQDJJJYHDSD,STFPGBGRGX,STFPGQTZGJMGDDGX,WFPLRE,YQNDYSTFPE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNDFPCCYQNDYSTFPEDSE,@BZ,@KFPLRZE,@KMDWGSE1,@KMDWGSE2,@KMDWGSE3,@KMDWGSE4,@KMDWGSE5,@KMDWGSE6,@SJSF,@SKWGQYNDLRSFBGY500WRMB,@SKWGQYSFZGJSWZJZDDFDSLGJ,@SKWGQYZYQDJJJYHDSD,@STFPGBGRGX,@STFPGQTZGJMGDDGX,@WFPLRE,@YQNDYSTFPE)");
            // Values are assigned by array position. The column list, the values list, this array
            // and the index assignments below must therefore stay in the same order. Adding a
            // column anywhere but the end shifts every later index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNDFPCCYQNDYSTFPEDSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@KFPLRZE", SqlDbType.Decimal, 9), new SqlParameter("@KMDWGSE1", SqlDbType.Decimal, 9), new SqlParameter("@KMDWGSE2", SqlDbType.Decimal, 9), new SqlParameter("@KMDWGSE3", SqlDbType.Decimal, 9), new SqlParameter("@KMDWGSE4", SqlDbType.Decimal, 9), new SqlParameter("@KMDWGSE5", SqlDbType.Decimal, 9), new SqlParameter("@KMDWGSE6", SqlDbType.Decimal, 9), new SqlParameter("@SJSF", SqlDbType.Decimal, 9), new SqlParameter("@SKWGQYNDLRSFBGY500WRMB", SqlDbType.Int, 4), new SqlParameter("@SKWGQYSFZGJSWZJZDDFDSLGJ", SqlDbType.Int, 4), new SqlParameter("@SKWGQYZYQDJJJYHDSD", SqlDbType.Int, 4), new SqlParameter("@STFPGBGRGX", SqlDbType.Decimal, 9), new SqlParameter("@STFPGQTZGJMGDDGX", SqlDbType.Decimal, 9), new SqlParameter("@WFPLRE", SqlDbType.Decimal, 9), new SqlParameter("@YQNDYSTFPE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNDFPCCYQNDYSTFPEDSE;
            parameters[3].Value = model.BZ;
            parameters[4].Value = model.KFPLRZE;
            parameters[5].Value = model.KMDWGSE1;
            parameters[6].Value = model.KMDWGSE2;
            parameters[7].Value = model.KMDWGSE3;
            parameters[8].Value = model.KMDWGSE4;
            parameters[9].Value = model.KMDWGSE5;
            parameters[10].Value = model.KMDWGSE6;
            parameters[11].Value = model.SJSF;
            parameters[12].Value = model.SKWGQYNDLRSFBGY500WRMB;
            parameters[13].Value = model.SKWGQYSFZGJSWZJZDDFDSLGJ;
            parameters[14].Value = model.SKWGQYZYQDJJJYHDSD;
            parameters[15].Value = model.STFPGBGRGX;
            parameters[16].Value = model.STFPGQTZGJMGDDGX;
            parameters[17].Value = model.WFPLRE;
            parameters[18].Value = model.YQNDYSTFPE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
