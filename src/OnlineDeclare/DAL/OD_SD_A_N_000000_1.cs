/*
 * Gives read and write access to table OD_SD_A_N_000000_1, whose rows are looked up by the pair
 * BXH and LC. Add, Update, both Delete overloads, Exists, GetModel and the list and count queries
 * run their SQL at once through DbHelperSQL and report the outcome. GetAddSql and GetDeleteSql
 * only build SQL-and-parameter pairs, which DeleteAddTran here and OD_SD_A_N_000000.DeleteAddTran
 * queue for DbHelperSQL.ExecuteSqlTran. DataRowToModel turns rows into models for GetModel and is
 * also open to callers of the list queries. BXH and LC arguments travel as parameters, while the
 * filter and sort strings are pasted into the SQL text as given.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_000000_1
    {
        /// <summary>
        /// Asks DbHelperSQL.GetMaxID about column BXH of this table and returns its answer
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_SD_A_N_000000_1");
        }

        /// <summary>
        /// Counts the rows matching both BXH and LC; turning that count into true or false is left
        /// to DbHelperSQL.Exists.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from OD_SD_A_N_000000_1");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts one model at once, outside any batch, and returns true when the statement
        /// reports at least one affected row. Its SQL and parameters repeat GetAddSql exactly, so a
        /// column added to one must be added to the other.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_SD_A_N_000000_1(");
            builder.Append("BXH,LC,SBLX,HZNSQY101,ZCZB102,JWZZ106,SSHY103,CSGJ107,CYRS104,CZJW108,ZCZE105,SSGS109,SYDKJ201,KJDA202,KJHS203,JZBWB204,KJZC205,GDZC206,CHCB207,HZSS208,SDS209)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@SBLX,@HZNSQY101,@ZCZB102,@JWZZ106,@SSHY103,@CSGJ107,@CYRS104,@CZJW108,@ZCZE105,@SSGS109,@SYDKJ201,@KJDA202,@KJHS203,@JZBWB204,@KJZC205,@GDZC206,@CHCB207,@HZSS208,@SDS209)");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SBLX", SqlDbType.Int, 4), new SqlParameter("@HZNSQY101", SqlDbType.VarChar, 50), new SqlParameter("@ZCZB102", SqlDbType.Decimal, 9), new SqlParameter("@JWZZ106", SqlDbType.Int, 4), new SqlParameter("@SSHY103", SqlDbType.VarChar, 50), new SqlParameter("@CSGJ107", SqlDbType.Int, 4), new SqlParameter("@CYRS104", SqlDbType.Int, 4), new SqlParameter("@CZJW108", SqlDbType.Int, 4), new SqlParameter("@ZCZE105", SqlDbType.Decimal, 9), new SqlParameter("@SSGS109", SqlDbType.VarChar, 50), new SqlParameter("@SYDKJ201", SqlDbType.VarChar, 120), new SqlParameter("@KJDA202", SqlDbType.VarChar, 200), new SqlParameter("@KJHS203", SqlDbType.VarChar, 50), new SqlParameter("@JZBWB204", SqlDbType.Int, 4), new SqlParameter("@KJZC205", SqlDbType.Int, 4), new SqlParameter("@GDZC206", SqlDbType.VarChar, 50), new SqlParameter("@CHCB207", SqlDbType.VarChar, 50), new SqlParameter("@HZSS208", SqlDbType.Int, 4), new SqlParameter("@SDS209", SqlDbType.VarChar, 50) };
            parameterValues[0].Value = model.BXH;
            parameterValues[1].Value = model.LC;
            parameterValues[2].Value = model.SBLX;
            parameterValues[3].Value = model.HZNSQY101;
            parameterValues[4].Value = model.ZCZB102;
            parameterValues[5].Value = model.JWZZ106;
            parameterValues[6].Value = model.SSHY103;
            parameterValues[7].Value = model.CSGJ107;
            parameterValues[8].Value = model.CYRS104;
            parameterValues[9].Value = model.CZJW108;
            parameterValues[10].Value = model.ZCZE105;
            parameterValues[11].Value = model.SSGS109;
            parameterValues[12].Value = model.SYDKJ201;
            parameterValues[13].Value = model.KJDA202;
            parameterValues[14].Value = model.KJHS203;
            parameterValues[15].Value = model.JZBWB204;
            // 0x10 to 0x13 are the indices 16 to 19 written in hexadecimal. The slots therefore
            // still run 0 to 20 without gaps, matching the 21 parameters built above.
            parameterValues[0x10].Value = model.KJZC205;
            parameterValues[0x11].Value = model.GDZC206;
            parameterValues[0x12].Value = model.CHCB207;
            parameterValues[0x13].Value = model.HZSS208;
            parameterValues[20].Value = model.SDS209;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every row for the BXH, whatever its LC, and returns false when no row existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_A_N_000000_1 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes only the rows matching both keys; false means nothing matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_A_N_000000_1 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces all rows for inBXH with inLst in one ExecuteSqlTran call. The delete is queued
        /// before the inserts so its BXH filter cannot reach the new rows, and an empty list just
        /// clears the BXH. Each insert uses the item's own BXH and LC, so an item carrying a
        /// different BXH is added under that key with no delete for it.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1> inLst)
        {
            List<KeyValuePair<string, object>> tranLst = new List<KeyValuePair<string, object>>();
            tranLst.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 item in inLst)
            {
                tranLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(tranLst);
        }

        /// <summary>
        /// A null row gives a model with no property set. DBNull cells pass the "!= null" tests and
        /// convert to empty text, so numeric columns need the extra empty-string check and keep the
        /// model default. Text columns such as HZNSQY101 get an empty string instead. Every column
        /// read here must exist in the row, because indexing a DataRow by an unknown name throws;
        /// extra columns, such as the Row column from GetListByPage, are ignored.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1();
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
                if ((row["SBLX"] != null) && (row["SBLX"].ToString() != ""))
                {
                    model.SBLX = int.Parse(row["SBLX"].ToString());
                }
                if (row["HZNSQY101"] != null)
                {
                    model.HZNSQY101 = row["HZNSQY101"].ToString();
                }
                // Example: a cell holding 1500.25 turns into its text form and decimal.Parse
                // returns 1500.25. Both steps use the current culture, so they agree.
                if ((row["ZCZB102"] != null) && (row["ZCZB102"].ToString() != ""))
                {
                    model.ZCZB102 = decimal.Parse(row["ZCZB102"].ToString());
                }
                if ((row["JWZZ106"] != null) && (row["JWZZ106"].ToString() != ""))
                {
                    model.JWZZ106 = int.Parse(row["JWZZ106"].ToString());
                }
                if (row["SSHY103"] != null)
                {
                    model.SSHY103 = row["SSHY103"].ToString();
                }
                if ((row["CSGJ107"] != null) && (row["CSGJ107"].ToString() != ""))
                {
                    model.CSGJ107 = int.Parse(row["CSGJ107"].ToString());
                }
                if ((row["CYRS104"] != null) && (row["CYRS104"].ToString() != ""))
                {
                    model.CYRS104 = int.Parse(row["CYRS104"].ToString());
                }
                if ((row["CZJW108"] != null) && (row["CZJW108"].ToString() != ""))
                {
                    model.CZJW108 = int.Parse(row["CZJW108"].ToString());
                }
                if ((row["ZCZE105"] != null) && (row["ZCZE105"].ToString() != ""))
                {
                    model.ZCZE105 = decimal.Parse(row["ZCZE105"].ToString());
                }
                if (row["SSGS109"] != null)
                {
                    model.SSGS109 = row["SSGS109"].ToString();
                }
                if (row["SYDKJ201"] != null)
                {
                    model.SYDKJ201 = row["SYDKJ201"].ToString();
                }
                if (row["KJDA202"] != null)
                {
                    model.KJDA202 = row["KJDA202"].ToString();
                }
                if (row["KJHS203"] != null)
                {
                    model.KJHS203 = row["KJHS203"].ToString();
                }
                if ((row["JZBWB204"] != null) && (row["JZBWB204"].ToString() != ""))
                {
                    model.JZBWB204 = int.Parse(row["JZBWB204"].ToString());
                }
                if ((row["KJZC205"] != null) && (row["KJZC205"].ToString() != ""))
                {
                    model.KJZC205 = int.Parse(row["KJZC205"].ToString());
                }
                if (row["GDZC206"] != null)
                {
                    model.GDZC206 = row["GDZC206"].ToString();
                }
                if (row["CHCB207"] != null)
                {
                    model.CHCB207 = row["CHCB207"].ToString();
                }
                if ((row["HZSS208"] != null) && (row["HZSS208"].ToString() != ""))
                {
                    model.HZSS208 = int.Parse(row["HZSS208"].ToString());
                }
                if (row["SDS209"] != null)
                {
                    model.SDS209 = row["SDS209"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the first row matching both keys as a model, or null when none match. The select
        /// list must cover every column name DataRowToModel reads, or the mapping throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select        BXH,LC,SBLX,HZNSQY101,ZCZB102,JWZZ106,SSHY103,CSGJ107,CYRS104,CZJW108,ZCZE105,SSGS109,SYDKJ201,KJDA202,KJHS203,JZBWB204,KJZC205,GDZC206,CHCB207,HZSS208,SDS209 from OD_SD_A_N_000000_1 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds, without running it, the same insert as Add. OD_SD_A_N_000000.DeleteAddTran
        /// queues these pairs too, so changing the column set also changes that batch.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_SD_A_N_000000_1(");
            builder.Append("BXH,LC,SBLX,HZNSQY101,ZCZB102,JWZZ106,SSHY103,CSGJ107,CYRS104,CZJW108,ZCZE105,SSGS109,SYDKJ201,KJDA202,KJHS203,JZBWB204,KJZC205,GDZC206,CHCB207,HZSS208,SDS209)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@SBLX,@HZNSQY101,@ZCZB102,@JWZZ106,@SSHY103,@CSGJ107,@CYRS104,@CZJW108,@ZCZE105,@SSGS109,@SYDKJ201,@KJDA202,@KJHS203,@JZBWB204,@KJZC205,@GDZC206,@CHCB207,@HZSS208,@SDS209)");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SBLX", SqlDbType.Int, 4), new SqlParameter("@HZNSQY101", SqlDbType.VarChar, 50), new SqlParameter("@ZCZB102", SqlDbType.Decimal, 9), new SqlParameter("@JWZZ106", SqlDbType.Int, 4), new SqlParameter("@SSHY103", SqlDbType.VarChar, 50), new SqlParameter("@CSGJ107", SqlDbType.Int, 4), new SqlParameter("@CYRS104", SqlDbType.Int, 4), new SqlParameter("@CZJW108", SqlDbType.Int, 4), new SqlParameter("@ZCZE105", SqlDbType.Decimal, 9), new SqlParameter("@SSGS109", SqlDbType.VarChar, 50), new SqlParameter("@SYDKJ201", SqlDbType.VarChar, 120), new SqlParameter("@KJDA202", SqlDbType.VarChar, 200), new SqlParameter("@KJHS203", SqlDbType.VarChar, 50), new SqlParameter("@JZBWB204", SqlDbType.Int, 4), new SqlParameter("@KJZC205", SqlDbType.Int, 4), new SqlParameter("@GDZC206", SqlDbType.VarChar, 50), new SqlParameter("@CHCB207", SqlDbType.VarChar, 50), new SqlParameter("@HZSS208", SqlDbType.Int, 4), new SqlParameter("@SDS209", SqlDbType.VarChar, 50) };
            parameterValues[0].Value = model.BXH;
            parameterValues[1].Value = model.LC;
            parameterValues[2].Value = model.SBLX;
            parameterValues[3].Value = model.HZNSQY101;
            parameterValues[4].Value = model.ZCZB102;
            parameterValues[5].Value = model.JWZZ106;
            parameterValues[6].Value = model.SSHY103;
            parameterValues[7].Value = model.CSGJ107;
            parameterValues[8].Value = model.CYRS104;
            parameterValues[9].Value = model.CZJW108;
            parameterValues[10].Value = model.ZCZE105;
            parameterValues[11].Value = model.SSGS109;
            parameterValues[12].Value = model.SYDKJ201;
            parameterValues[13].Value = model.KJDA202;
            parameterValues[14].Value = model.KJHS203;
            parameterValues[15].Value = model.JZBWB204;
            parameterValues[0x10].Value = model.KJZC205;
            parameterValues[0x11].Value = model.GDZC206;
            parameterValues[0x12].Value = model.CHCB207;
            parameterValues[0x13].Value = model.HZSS208;
            parameterValues[20].Value = model.SDS209;
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Pair form of Delete(int): when the batch runs, it removes all rows for the BXH whatever
        /// their LC.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_A_N_000000_1 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// strWhere is appended after "where" verbatim, so it must be a full SQL condition. A blank
        /// filter returns every row, and a null filter throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,SBLX,HZNSQY101,ZCZB102,JWZZ106,SSHY103,CSGJ107,CYRS104,CZJW108,ZCZE105,SSGS109,SYDKJ201,KJDA202,KJHS203,JZBWB204,KJZC205,GDZC206,CHCB207,HZSS208,SDS209 ");
            builder.Append(" FROM OD_SD_A_N_000000_1 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Example: Top 10, strWhere "SBLX=1" and filedOrder "LC desc" give "select top 10 ...
        /// where SBLX=1 order by LC desc". A Top of zero or less omits the top clause and returns
        /// all matching rows. filedOrder is appended after "order by" in every case, so it must
        /// hold a sort expression.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" BXH,LC,SBLX,HZNSQY101,ZCZB102,JWZZ106,SSHY103,CSGJ107,CYRS104,CZJW108,ZCZE105,SSGS109,SYDKJ201,KJDA202,KJHS203,JZBWB204,KJZC205,GDZC206,CHCB207,HZSS208,SDS209 ");
            builder.Append(" FROM OD_SD_A_N_000000_1 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Numbers rows with ROW_NUMBER over the chosen order, then keeps rows whose number lies
        /// between startIndex and endIndex, both inclusive and counted from 1. For example,
        /// startIndex 11 and endIndex 20 return the second page of ten. orderby is prefixed with
        /// "T.", so "LC asc" becomes "order by T.LC asc"; a blank orderby falls back to LC
        /// descending. The result carries every table column plus Row, and a null orderby or
        /// strWhere throws at Trim.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.LC desc");
            }
            builder.Append(")AS Row, T.*  from OD_SD_A_N_000000_1 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts the rows matching strWhere. A null scalar from GetSingle is reported as 0; any
        /// other value goes through Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM OD_SD_A_N_000000_1 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Rewrites all non-key columns of the row found by BXH and LC; the keys themselves cannot
        /// be changed this way. Returns false when no row matches both keys. The keys take the last
        /// two slots, 0x13 (19) for BXH and 20 for LC, so new columns belong before them in both
        /// the array and the assignments.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update OD_SD_A_N_000000_1 set ");
            builder.Append("SBLX=@SBLX,");
            builder.Append("HZNSQY101=@HZNSQY101,");
            builder.Append("ZCZB102=@ZCZB102,");
            builder.Append("JWZZ106=@JWZZ106,");
            builder.Append("SSHY103=@SSHY103,");
            builder.Append("CSGJ107=@CSGJ107,");
            builder.Append("CYRS104=@CYRS104,");
            builder.Append("CZJW108=@CZJW108,");
            builder.Append("ZCZE105=@ZCZE105,");
            builder.Append("SSGS109=@SSGS109,");
            builder.Append("SYDKJ201=@SYDKJ201,");
            builder.Append("KJDA202=@KJDA202,");
            builder.Append("KJHS203=@KJHS203,");
            builder.Append("JZBWB204=@JZBWB204,");
            builder.Append("KJZC205=@KJZC205,");
            builder.Append("GDZC206=@GDZC206,");
            builder.Append("CHCB207=@CHCB207,");
            builder.Append("HZSS208=@HZSS208,");
            builder.Append("SDS209=@SDS209");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@SBLX", SqlDbType.Int, 4), new SqlParameter("@HZNSQY101", SqlDbType.VarChar, 50), new SqlParameter("@ZCZB102", SqlDbType.Decimal, 9), new SqlParameter("@JWZZ106", SqlDbType.Int, 4), new SqlParameter("@SSHY103", SqlDbType.VarChar, 50), new SqlParameter("@CSGJ107", SqlDbType.Int, 4), new SqlParameter("@CYRS104", SqlDbType.Int, 4), new SqlParameter("@CZJW108", SqlDbType.Int, 4), new SqlParameter("@ZCZE105", SqlDbType.Decimal, 9), new SqlParameter("@SSGS109", SqlDbType.VarChar, 50), new SqlParameter("@SYDKJ201", SqlDbType.VarChar, 120), new SqlParameter("@KJDA202", SqlDbType.VarChar, 200), new SqlParameter("@KJHS203", SqlDbType.VarChar, 50), new SqlParameter("@JZBWB204", SqlDbType.Int, 4), new SqlParameter("@KJZC205", SqlDbType.Int, 4), new SqlParameter("@GDZC206", SqlDbType.VarChar, 50), new SqlParameter("@CHCB207", SqlDbType.VarChar, 50), new SqlParameter("@HZSS208", SqlDbType.Int, 4), new SqlParameter("@SDS209", SqlDbType.VarChar, 50), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = model.SBLX;
            parameterValues[1].Value = model.HZNSQY101;
            parameterValues[2].Value = model.ZCZB102;
            parameterValues[3].Value = model.JWZZ106;
            parameterValues[4].Value = model.SSHY103;
            parameterValues[5].Value = model.CSGJ107;
            parameterValues[6].Value = model.CYRS104;
            parameterValues[7].Value = model.CZJW108;
            parameterValues[8].Value = model.ZCZE105;
            parameterValues[9].Value = model.SSGS109;
            parameterValues[10].Value = model.SYDKJ201;
            parameterValues[11].Value = model.KJDA202;
            parameterValues[12].Value = model.KJHS203;
            parameterValues[13].Value = model.JZBWB204;
            parameterValues[14].Value = model.KJZC205;
            parameterValues[15].Value = model.GDZC206;
            parameterValues[0x10].Value = model.CHCB207;
            parameterValues[0x11].Value = model.HZSS208;
            parameterValues[0x12].Value = model.SDS209;
            parameterValues[0x13].Value = model.BXH;
            parameterValues[20].Value = model.LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
