/*
 * Maps table OD_SD_A_N_108000 to and from the Model class of the same name, sending all SQL
 * through DbHelperSQL. Single-row reads use the key pair BXH and LC, while deletes clear every LC
 * under a BXH. GetModel relies on DataRowToModel for the mapping. DeleteAddTran combines the SQL
 * built by GetDeleteSql and GetAddSql into one ordered command list, so the set of rows for a BXH
 * is rewritten as a whole instead of row by row. The class has no fields, so separate instances
 * behave the same.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_108000
    {
        /// <summary>
        /// Deletes every row with this BXH, across all LC values, and returns whether at least one
        /// row was affected.
        /// </summary>
        public bool Delete(Int32 BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_108000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // True only when ExecuteSql reports more than zero rows: deleting 2 rows returns true,
            // and a BXH with no rows returns false.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Fetches the 21 columns of the row keyed by BXH and LC, or returns null when there is
        /// none.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108000 GetModel(Int32 BXH, Int32 LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,AJA1,AJA2,AJAD,AJX,BNGJW,BNKDMJW,DJJNKS,DJJNKSHD,GJDQ,JWSDDMHJ,JWSDDMXE,JWSDKD,JWSDNS,JWSDYNSE,JWSQSD,JWYNSSD,MBJWYQ,SL,WCGJWSD from OD_SD_A_N_108000 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is mapped. Any further row with the same BXH and LC is not read.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Swaps the stored rows for inBXH for the models in lst. The delete and every insert go to
        /// DbHelperSQL.ExecuteSqlTran as one list.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108000> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // Placing the delete at the head matters. If the list runs in order, the old rows are
            // removed before the inserts, and the new rows do not match a delete that has already
            // run. With an empty lst, the call just deletes every row for inBXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108000 g in lst)
            {
                // GetAddSql takes BXH from each model, not from inBXH, so a model whose BXH
                // differs from inBXH is written under its own BXH.
                cmdList.Add(this.GetAddSql(g));
            }
            // Nothing is returned to the caller. Whatever ExecuteSqlTran gives back is discarded
            // here.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Selects the 21 columns for rows that match strWhere. The condition is pasted as SQL
        /// text, so for strWhere "BXH=5" the statement ends in " where BXH=5".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,AJA1,AJA2,AJAD,AJX,BNGJW,BNKDMJW,DJJNKS,DJJNKSHD,GJDQ,JWSDDMHJ,JWSDDMXE,JWSDKD,JWSDNS,JWSDYNSE,JWSQSD,JWYNSSD,MBJWYQ,SL,WCGJWSD ");
            strSql.Append(" FROM OD_SD_A_N_108000 ");
            // An empty or all-space strWhere adds no where clause, so every row is returned.
            // Passing null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds a model from one DataRow. Each column named below must be present in the row's
        /// table, or the indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108000();
            // For a null row the new model is returned untouched, so its properties keep their
            // defaults.
            if (row != null)
            {
                // A NULL in the database comes back as DBNull, whose ToString is empty, so the
                // column is skipped and BXH stays at its default. A value of 12 prints as "12" and
                // parses back to 12.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // The decimal columns follow the same pattern. A value such as 1500.25 is printed
                // and parsed in the current culture, so it reads back as 1500.25, and a NULL
                // leaves the default.
                if ((row["AJA1"] != null) && (row["AJA1"].ToString() != ""))
                {
                    model.AJA1 = decimal.Parse(row["AJA1"].ToString());
                }
                if ((row["AJA2"] != null) && (row["AJA2"].ToString() != ""))
                {
                    model.AJA2 = decimal.Parse(row["AJA2"].ToString());
                }
                if ((row["AJAD"] != null) && (row["AJAD"].ToString() != ""))
                {
                    model.AJAD = decimal.Parse(row["AJAD"].ToString());
                }
                if ((row["AJX"] != null) && (row["AJX"].ToString() != ""))
                {
                    model.AJX = decimal.Parse(row["AJX"].ToString());
                }
                if ((row["BNGJW"] != null) && (row["BNGJW"].ToString() != ""))
                {
                    model.BNGJW = decimal.Parse(row["BNGJW"].ToString());
                }
                if ((row["BNKDMJW"] != null) && (row["BNKDMJW"].ToString() != ""))
                {
                    model.BNKDMJW = decimal.Parse(row["BNKDMJW"].ToString());
                }
                if ((row["DJJNKS"] != null) && (row["DJJNKS"].ToString() != ""))
                {
                    model.DJJNKS = decimal.Parse(row["DJJNKS"].ToString());
                }
                if ((row["DJJNKSHD"] != null) && (row["DJJNKSHD"].ToString() != ""))
                {
                    model.DJJNKSHD = decimal.Parse(row["DJJNKSHD"].ToString());
                }
                // GJDQ is text and has no empty check, so a NULL in the database is stored as an
                // empty string.
                if (row["GJDQ"] != null)
                {
                    model.GJDQ = row["GJDQ"].ToString();
                }
                if ((row["JWSDDMHJ"] != null) && (row["JWSDDMHJ"].ToString() != ""))
                {
                    model.JWSDDMHJ = decimal.Parse(row["JWSDDMHJ"].ToString());
                }
                if ((row["JWSDDMXE"] != null) && (row["JWSDDMXE"].ToString() != ""))
                {
                    model.JWSDDMXE = decimal.Parse(row["JWSDDMXE"].ToString());
                }
                if ((row["JWSDKD"] != null) && (row["JWSDKD"].ToString() != ""))
                {
                    model.JWSDKD = decimal.Parse(row["JWSDKD"].ToString());
                }
                if ((row["JWSDNS"] != null) && (row["JWSDNS"].ToString() != ""))
                {
                    model.JWSDNS = decimal.Parse(row["JWSDNS"].ToString());
                }
                if ((row["JWSDYNSE"] != null) && (row["JWSDYNSE"].ToString() != ""))
                {
                    model.JWSDYNSE = decimal.Parse(row["JWSDYNSE"].ToString());
                }
                if ((row["JWSQSD"] != null) && (row["JWSQSD"].ToString() != ""))
                {
                    model.JWSQSD = decimal.Parse(row["JWSQSD"].ToString());
                }
                if ((row["JWYNSSD"] != null) && (row["JWYNSSD"].ToString() != ""))
                {
                    model.JWYNSSD = decimal.Parse(row["JWYNSSD"].ToString());
                }
                if ((row["MBJWYQ"] != null) && (row["MBJWYQ"].ToString() != ""))
                {
                    model.MBJWYQ = decimal.Parse(row["MBJWYQ"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["WCGJWSD"] != null) && (row["WCGJWSD"].ToString() != ""))
                {
                    model.WCGJWSD = decimal.Parse(row["WCGJWSD"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete for inBXH without running it: the SQL text as the key and the
        /// SqlParameter array, boxed as object, as the value.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_108000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns an insert of the model's 21 column values without running it, in the same key
        /// and value shape as GetDeleteSql.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_108000 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_108000(");
            strSql.Append("BXH,LC,AJA1,AJA2,AJAD,AJX,BNGJW,BNKDMJW,DJJNKS,DJJNKSHD,GJDQ,JWSDDMHJ,JWSDDMXE,JWSDKD,JWSDNS,JWSDYNSE,JWSQSD,JWYNSSD,MBJWYQ,SL,WCGJWSD)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@AJA1,@AJA2,@AJAD,@AJX,@BNGJW,@BNKDMJW,@DJJNKS,@DJJNKSHD,@GJDQ,@JWSDDMHJ,@JWSDDMXE,@JWSDKD,@JWSDNS,@JWSDYNSE,@JWSQSD,@JWYNSSD,@MBJWYQ,@SL,@WCGJWSD)");
            // Values are set by index, so the order here must match the column list and
            // placeholders above. There are 21 entries: BXH and LC are Int, GJDQ at index 10 is
            // VarChar (200), and the remaining 18 are Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@AJA1", SqlDbType.Decimal, 9), new SqlParameter("@AJA2", SqlDbType.Decimal, 9), new SqlParameter("@AJAD", SqlDbType.Decimal, 9), new SqlParameter("@AJX", SqlDbType.Decimal, 9), new SqlParameter("@BNGJW", SqlDbType.Decimal, 9), new SqlParameter("@BNKDMJW", SqlDbType.Decimal, 9), new SqlParameter("@DJJNKS", SqlDbType.Decimal, 9), new SqlParameter("@DJJNKSHD", SqlDbType.Decimal, 9), new SqlParameter("@GJDQ", SqlDbType.VarChar, 200), new SqlParameter("@JWSDDMHJ", SqlDbType.Decimal, 9), new SqlParameter("@JWSDDMXE", SqlDbType.Decimal, 9), new SqlParameter("@JWSDKD", SqlDbType.Decimal, 9), new SqlParameter("@JWSDNS", SqlDbType.Decimal, 9), new SqlParameter("@JWSDYNSE", SqlDbType.Decimal, 9), new SqlParameter("@JWSQSD", SqlDbType.Decimal, 9), new SqlParameter("@JWYNSSD", SqlDbType.Decimal, 9), new SqlParameter("@MBJWYQ", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@WCGJWSD", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.AJA1;
            parameters[3].Value = model.AJA2;
            parameters[4].Value = model.AJAD;
            parameters[5].Value = model.AJX;
            parameters[6].Value = model.BNGJW;
            parameters[7].Value = model.BNKDMJW;
            parameters[8].Value = model.DJJNKS;
            parameters[9].Value = model.DJJNKSHD;
            parameters[10].Value = model.GJDQ;
            parameters[11].Value = model.JWSDDMHJ;
            parameters[12].Value = model.JWSDDMXE;
            parameters[13].Value = model.JWSDKD;
            parameters[14].Value = model.JWSDNS;
            parameters[15].Value = model.JWSDYNSE;
            parameters[16].Value = model.JWSQSD;
            parameters[17].Value = model.JWYNSSD;
            parameters[18].Value = model.MBJWYQ;
            parameters[19].Value = model.SL;
            parameters[20].Value = model.WCGJWSD;
            // The SQL text and its parameters travel together as one pair, ready to be added to
            // DeleteAddTran's command list.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
