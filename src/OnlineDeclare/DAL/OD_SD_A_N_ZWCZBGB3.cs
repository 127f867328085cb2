/*
 * Stores and fetches rows of the OD_SD_A_N_ZWCZBGB3 table, which has 23 columns: BXH and LC as int
 * keys, ZWCZFS as a third int, TBR as text, TBRQ as a date, and 18 decimals. The same column list
 * appears in the GetModel select, the GetList select and the GetAddSql insert, and DataRowToModel
 * reads each column by name, so a column change must reach all four. Writes either run directly
 * through DbHelperSQL.ExecuteSql or, in DeleteAddTran, are collected as SQL-and-parameter pairs
 * from GetDeleteSql and GetAddSql and sent as one list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_ZWCZBGB3
    {
        /// <summary>
        /// Deletes every row sharing this BXH, whatever its LC. True means ExecuteSql returned more
        /// than zero, and a BXH with no rows returns false without error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZWCZBGB3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Both BXH and LC must match. If several rows do, only the first is mapped; if none do,
        /// the result is null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB3 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,TBR,TBRQ,ZQRYZQDJSJC,ZQRZZGHSYYDGQZZWRQBGQBL,ZWCZFS,ZWCZSDZBNDYNSSDEDBZ,ZWRBNDYNSSDE,ZWRCZYWSJDJSJC1,ZWRCZYWSJDJSJC1QZ1,ZWRCZYWSJDJSJC1QZ2,ZWRCZYWSJDJSJC1QZ3,ZWRCZYWSJDJSJC1QZ4,ZWRCZYWSJDZMJZ,ZWRYYCFZWDZCGYJZ2,ZWRYYCFZWDZCGYJZ2QZ1,ZWRYYCFZWDZCGYJZ2QZ2,ZWRYYCFZWDZCGYJZ2QZ3,ZWRYYCFZWDZCGYJZ2QZ4,ZWRZBQRDZWCZSD5,ZWRZWCZSD3,ZZGQDGQDGYJZ4 from OD_SD_A_N_ZWCZBGB3 ");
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
        /// cmdList starts with the delete for inBXH, then holds one insert per model in lst order,
        /// and is handed to ExecuteSqlTran in one call. If the delete came after the inserts, it
        /// would remove the new rows whose BXH equals inBXH. An empty lst leaves only the delete,
        /// and each insert uses its own model's BXH, which is not compared with inBXH here.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A blank or whitespace-only strWhere returns the whole table; any other text is put after
        /// where exactly as given, and a null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,TBR,TBRQ,ZQRYZQDJSJC,ZQRZZGHSYYDGQZZWRQBGQBL,ZWCZFS,ZWCZSDZBNDYNSSDEDBZ,ZWRBNDYNSSDE,ZWRCZYWSJDJSJC1,ZWRCZYWSJDJSJC1QZ1,ZWRCZYWSJDJSJC1QZ2,ZWRCZYWSJDJSJC1QZ3,ZWRCZYWSJDJSJC1QZ4,ZWRCZYWSJDZMJZ,ZWRYYCFZWDZCGYJZ2,ZWRYYCFZWDZCGYJZ2QZ1,ZWRYYCFZWDZCGYJZ2QZ2,ZWRYYCFZWDZCGYJZ2QZ3,ZWRYYCFZWDZCGYJZ2QZ4,ZWRZBQRDZWCZSD5,ZWRZWCZSD3,ZZGQDGQDGYJZ4 ");
            strSql.Append(" FROM OD_SD_A_N_ZWCZBGB3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every column below must be present in the row, as the DataRow indexer throws for a
        /// missing name; a null row returns a model at its defaults. Each numeric or date column is
        /// skipped when its text is empty, which is how a database NULL, read as DBNull, shows up.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB3();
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
                // TBR has only the null test, so a database NULL in it becomes an empty string.
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                // The date passes through its current-culture text, which carries no fraction of a
                // second, so a stored 10:15:30.500 comes back as 10:15:30. The same culture prints
                // and parses the text, so the order of day and month is kept.
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
                if ((row["ZQRYZQDJSJC"] != null) && (row["ZQRYZQDJSJC"].ToString() != ""))
                {
                    model.ZQRYZQDJSJC = decimal.Parse(row["ZQRYZQDJSJC"].ToString());
                }
                if ((row["ZQRZZGHSYYDGQZZWRQBGQBL"] != null) && (row["ZQRZZGHSYYDGQZZWRQBGQBL"].ToString() != ""))
                {
                    model.ZQRZZGHSYYDGQZZWRQBGQBL = decimal.Parse(row["ZQRZZGHSYYDGQZZWRQBGQBL"].ToString());
                }
                // ZWCZFS is the one non-key int column, and its text must parse as a whole number.
                if ((row["ZWCZFS"] != null) && (row["ZWCZFS"].ToString() != ""))
                {
                    model.ZWCZFS = int.Parse(row["ZWCZFS"].ToString());
                }
                if ((row["ZWCZSDZBNDYNSSDEDBZ"] != null) && (row["ZWCZSDZBNDYNSSDEDBZ"].ToString() != ""))
                {
                    model.ZWCZSDZBNDYNSSDEDBZ = decimal.Parse(row["ZWCZSDZBNDYNSSDEDBZ"].ToString());
                }
                if ((row["ZWRBNDYNSSDE"] != null) && (row["ZWRBNDYNSSDE"].ToString() != ""))
                {
                    model.ZWRBNDYNSSDE = decimal.Parse(row["ZWRBNDYNSSDE"].ToString());
                }
                // The base value and its four QZ-suffixed companions are read one by one, so a
                // NULL in any of them leaves only that property at its default while the others
                // are filled.
                if ((row["ZWRCZYWSJDJSJC1"] != null) && (row["ZWRCZYWSJDJSJC1"].ToString() != ""))
                {
                    model.ZWRCZYWSJDJSJC1 = decimal.Parse(row["ZWRCZYWSJDJSJC1"].ToString());
                }
                if ((row["ZWRCZYWSJDJSJC1QZ1"] != null) && (row["ZWRCZYWSJDJSJC1QZ1"].ToString() != ""))
                {
                    model.ZWRCZYWSJDJSJC1QZ1 = decimal.Parse(row["ZWRCZYWSJDJSJC1QZ1"].ToString());
                }
                if ((row["ZWRCZYWSJDJSJC1QZ2"] != null) && (row["ZWRCZYWSJDJSJC1QZ2"].ToString() != ""))
                {
                    model.ZWRCZYWSJDJSJC1QZ2 = decimal.Parse(row["ZWRCZYWSJDJSJC1QZ2"].ToString());
                }
                if ((row["ZWRCZYWSJDJSJC1QZ3"] != null) && (row["ZWRCZYWSJDJSJC1QZ3"].ToString() != ""))
                {
                    model.ZWRCZYWSJDJSJC1QZ3 = decimal.Parse(row["ZWRCZYWSJDJSJC1QZ3"].ToString());
                }
                if ((row["ZWRCZYWSJDJSJC1QZ4"] != null) && (row["ZWRCZYWSJDJSJC1QZ4"].ToString() != ""))
                {
                    model.ZWRCZYWSJDJSJC1QZ4 = decimal.Parse(row["ZWRCZYWSJDJSJC1QZ4"].ToString());
                }
                if ((row["ZWRCZYWSJDZMJZ"] != null) && (row["ZWRCZYWSJDZMJZ"].ToString() != ""))
                {
                    model.ZWRCZYWSJDZMJZ = decimal.Parse(row["ZWRCZYWSJDZMJZ"].ToString());
                }
                // The same five-part pattern repeats for ZWRYYCFZWDZCGYJZ2 and its QZ1 to QZ4
                // companions.
                if ((row["ZWRYYCFZWDZCGYJZ2"] != null) && (row["ZWRYYCFZWDZCGYJZ2"].ToString() != ""))
                {
                    model.ZWRYYCFZWDZCGYJZ2 = decimal.Parse(row["ZWRYYCFZWDZCGYJZ2"].ToString());
                }
                if ((row["ZWRYYCFZWDZCGYJZ2QZ1"] != null) && (row["ZWRYYCFZWDZCGYJZ2QZ1"].ToString() != ""))
                {
                    model.ZWRYYCFZWDZCGYJZ2QZ1 = decimal.Parse(row["ZWRYYCFZWDZCGYJZ2QZ1"].ToString());
                }
                if ((row["ZWRYYCFZWDZCGYJZ2QZ2"] != null) && (row["ZWRYYCFZWDZCGYJZ2QZ2"].ToString() != ""))
                {
                    model.ZWRYYCFZWDZCGYJZ2QZ2 = decimal.Parse(row["ZWRYYCFZWDZCGYJZ2QZ2"].ToString());
                }
                if ((row["ZWRYYCFZWDZCGYJZ2QZ3"] != null) && (row["ZWRYYCFZWDZCGYJZ2QZ3"].ToString() != ""))
                {
                    model.ZWRYYCFZWDZCGYJZ2QZ3 = decimal.Parse(row["ZWRYYCFZWDZCGYJZ2QZ3"].ToString());
                }
                if ((row["ZWRYYCFZWDZCGYJZ2QZ4"] != null) && (row["ZWRYYCFZWDZCGYJZ2QZ4"].ToString() != ""))
                {
                    model.ZWRYYCFZWDZCGYJZ2QZ4 = decimal.Parse(row["ZWRYYCFZWDZCGYJZ2QZ4"].ToString());
                }
                if ((row["ZWRZBQRDZWCZSD5"] != null) && (row["ZWRZBQRDZWCZSD5"].ToString() != ""))
                {
                    model.ZWRZBQRDZWCZSD5 = decimal.Parse(row["ZWRZBQRDZWCZSD5"].ToString());
                }
                if ((row["ZWRZWCZSD3"] != null) && (row["ZWRZWCZSD3"].ToString() != ""))
                {
                    model.ZWRZWCZSD3 = decimal.Parse(row["ZWRZWCZSD3"].ToString());
                }
                // These blocks follow the order of the select list, ending on its last column,
                // though reading by name would work in any order.
                if ((row["ZZGQDGQDGYJZ4"] != null) && (row["ZZGQDGQDGYJZ4"].ToString() != ""))
                {
                    model.ZZGQDGQDGYJZ4 = decimal.Parse(row["ZZGQDGQDGYJZ4"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the delete without running it. The pair holds the SQL text as key and the
        /// SqlParameter array, boxed as object, as value, which is the form DeleteAddTran gathers
        /// for ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZWCZBGB3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_ZWCZBGB3(");
            strSql.Append("BXH,LC,TBR,TBRQ,ZQRYZQDJSJC,ZQRZZGHSYYDGQZZWRQBGQBL,ZWCZFS,ZWCZSDZBNDYNSSDEDBZ,ZWRBNDYNSSDE,ZWRCZYWSJDJSJC1,ZWRCZYWSJDJSJC1QZ1,ZWRCZYWSJDJSJC1QZ2,ZWRCZYWSJDJSJC1QZ3,ZWRCZYWSJDJSJC1QZ4,ZWRCZYWSJDZMJZ,ZWRYYCFZWDZCGYJZ2,ZWRYYCFZWDZCGYJZ2QZ1,ZWRYYCFZWDZCGYJZ2QZ2,ZWRYYCFZWDZCGYJZ2QZ3,ZWRYYCFZWDZCGYJZ2QZ4,ZWRZBQRDZWCZSD5,ZWRZWCZSD3,ZZGQDGQDGYJZ4)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@TBR,@TBRQ,@ZQRYZQDJSJC,@ZQRZZGHSYYDGQZZWRQBGQBL,@ZWCZFS,@ZWCZSDZBNDYNSSDEDBZ,@ZWRBNDYNSSDE,@ZWRCZYWSJDJSJC1,@ZWRCZYWSJDJSJC1QZ1,@ZWRCZYWSJDJSJC1QZ2,@ZWRCZYWSJDJSJC1QZ3,@ZWRCZYWSJDJSJC1QZ4,@ZWRCZYWSJDZMJZ,@ZWRYYCFZWDZCGYJZ2,@ZWRYYCFZWDZCGYJZ2QZ1,@ZWRYYCFZWDZCGYJZ2QZ2,@ZWRYYCFZWDZCGYJZ2QZ3,@ZWRYYCFZWDZCGYJZ2QZ4,@ZWRZBQRDZWCZSD5,@ZWRZWCZSD3,@ZZGQDGQDGYJZ4)");
            // @TBRQ is the only parameter declared without a size, since DateTime has a fixed
            // width; the ints use 4, the text uses 200 and every decimal uses 9.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ", SqlDbType.DateTime), new SqlParameter("@ZQRYZQDJSJC", SqlDbType.Decimal, 9), new SqlParameter("@ZQRZZGHSYYDGQZZWRQBGQBL", SqlDbType.Decimal, 9), new SqlParameter("@ZWCZFS", SqlDbType.Int, 4), new SqlParameter("@ZWCZSDZBNDYNSSDEDBZ", SqlDbType.Decimal, 9), new SqlParameter("@ZWRBNDYNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZWRCZYWSJDJSJC1", SqlDbType.Decimal, 9), new SqlParameter("@ZWRCZYWSJDJSJC1QZ1", SqlDbType.Decimal, 9), new SqlParameter("@ZWRCZYWSJDJSJC1QZ2", SqlDbType.Decimal, 9), new SqlParameter("@ZWRCZYWSJDJSJC1QZ3", SqlDbType.Decimal, 9), new SqlParameter("@ZWRCZYWSJDJSJC1QZ4", SqlDbType.Decimal, 9), new SqlParameter("@ZWRCZYWSJDZMJZ", SqlDbType.Decimal, 9), new SqlParameter("@ZWRYYCFZWDZCGYJZ2", SqlDbType.Decimal, 9), new SqlParameter("@ZWRYYCFZWDZCGYJZ2QZ1", SqlDbType.Decimal, 9), new SqlParameter("@ZWRYYCFZWDZCGYJZ2QZ2", SqlDbType.Decimal, 9), new SqlParameter("@ZWRYYCFZWDZCGYJZ2QZ3", SqlDbType.Decimal, 9), new SqlParameter("@ZWRYYCFZWDZCGYJZ2QZ4", SqlDbType.Decimal, 9), new SqlParameter("@ZWRZBQRDZWCZSD5", SqlDbType.Decimal, 9), new SqlParameter("@ZWRZWCZSD3", SqlDbType.Decimal, 9), new SqlParameter("@ZZGQDGQDGYJZ4", SqlDbType.Decimal, 9) };
            // Indexes 0 to 22 follow the array order, 23 entries in all. Inserting a column in the
            // middle of the array shifts every later index, so these assignments must be
            // renumbered with it.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.TBR;
            parameters[3].Value = model.TBRQ;
            parameters[4].Value = model.ZQRYZQDJSJC;
            parameters[5].Value = model.ZQRZZGHSYYDGQZZWRQBGQBL;
            parameters[6].Value = model.ZWCZFS;
            parameters[7].Value = model.ZWCZSDZBNDYNSSDEDBZ;
            parameters[8].Value = model.ZWRBNDYNSSDE;
            // Indexes 9 to 13 carry the ZWRCZYWSJDJSJC1 group and 15 to 19 carry the
            // ZWRYYCFZWDZCGYJZ2 group, with ZWRCZYWSJDZMJZ at 14 between them.
            parameters[9].Value = model.ZWRCZYWSJDJSJC1;
            parameters[10].Value = model.ZWRCZYWSJDJSJC1QZ1;
            parameters[11].Value = model.ZWRCZYWSJDJSJC1QZ2;
            parameters[12].Value = model.ZWRCZYWSJDJSJC1QZ3;
            parameters[13].Value = model.ZWRCZYWSJDJSJC1QZ4;
            parameters[14].Value = model.ZWRCZYWSJDZMJZ;
            parameters[15].Value = model.ZWRYYCFZWDZCGYJZ2;
            parameters[16].Value = model.ZWRYYCFZWDZCGYJZ2QZ1;
            parameters[17].Value = model.ZWRYYCFZWDZCGYJZ2QZ2;
            parameters[18].Value = model.ZWRYYCFZWDZCGYJZ2QZ3;
            parameters[19].Value = model.ZWRYYCFZWDZCGYJZ2QZ4;
            // The last three decimals fill indexes 20 to 22, completing the 23 parameters.
            parameters[20].Value = model.ZWRZBQRDZWCZSD5;
            parameters[21].Value = model.ZWRZWCZSD3;
            parameters[22].Value = model.ZZGQDGQDGYJZ4;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
