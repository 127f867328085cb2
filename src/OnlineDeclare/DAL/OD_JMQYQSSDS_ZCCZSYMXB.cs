/*
 * Reads and writes rows of table OD_JMQYQSSDS_ZCCZSYMXB through the static DbHelperSQL helper,
 * keyed by BXH for a group and by BXH with LC for a single row. GetModel and GetList query the
 * same eight columns, and DataRowToModel maps that shape onto the model, turning the four amount
 * columns into decimals. DeleteAddTran replaces a group by sending the delete from GetDeleteSql
 * followed by the inserts from GetAddSql to DbHelperSQL.ExecuteSqlTran as one list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_JMQYQSSDS_ZCCZSYMXB
    {
        /// <summary>
        /// Removes every row whose BXH matches, ignoring LC, and returns true only if the affected
        /// count exceeds zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_JMQYQSSDS_ZCCZSYMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Finds the row for a BXH and LC pair; when the query returns nothing the result is null,
        /// otherwise the first row is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_ZCCZSYMXB GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BY1,JSJC,KBXJZHJYJG,TBSJ2,ZCCZSY,ZMJZ from OD_JMQYQSSDS_ZCCZSYMXB ");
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
        /// Putting the delete before the inserts means the group holds just the rows from lst
        /// afterwards; with the order reversed the delete would also remove the new rows. An empty
        /// lst leaves no rows under inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_ZCCZSYMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_ZCCZSYMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere becomes the where clause as written, e.g. "BXH=3 and LC=1"; blank input returns
        /// all rows and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BY1,JSJC,KBXJZHJYJG,TBSJ2,ZCCZSY,ZMJZ ");
            strSql.Append(" FROM OD_JMQYQSSDS_ZCCZSYMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Requires a row with the eight selected columns; null input gives a default model rather
        /// than an exception.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_ZCCZSYMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_ZCCZSYMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_ZCCZSYMXB();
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
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if ((row["JSJC"] != null) && (row["JSJC"].ToString() != ""))
                {
                    model.JSJC = decimal.Parse(row["JSJC"].ToString());
                }
                // DBNull becomes "" via ToString, so a NULL KBXJZHJYJG is skipped; a stored
                // 1500.00 is read back as 1500.00m. JSJC, ZCCZSY and ZMJZ follow the same rule.
                if ((row["KBXJZHJYJG"] != null) && (row["KBXJZHJYJG"].ToString() != ""))
                {
                    model.KBXJZHJYJG = decimal.Parse(row["KBXJZHJYJG"].ToString());
                }
                // Unlike in some sibling tables, TBSJ2 here is text, copied with NULL turning into
                // "".
                if (row["TBSJ2"] != null)
                {
                    model.TBSJ2 = row["TBSJ2"].ToString();
                }
                if ((row["ZCCZSY"] != null) && (row["ZCCZSY"].ToString() != ""))
                {
                    model.ZCCZSY = decimal.Parse(row["ZCCZSY"].ToString());
                }
                if ((row["ZMJZ"] != null) && (row["ZMJZ"].ToString() != ""))
                {
                    model.ZMJZ = decimal.Parse(row["ZMJZ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the BXH delete as a (SQL text, boxed parameter array) pair that DeleteAddTran
        /// places at the head of its list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_JMQYQSSDS_ZCCZSYMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the insert for one model without running it; the array is filled by position, so
        /// the column list, placeholders, array entries and index assignments must change together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_ZCCZSYMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_JMQYQSSDS_ZCCZSYMXB(");
            strSql.Append("BXH,LC,BY1,JSJC,KBXJZHJYJG,TBSJ2,ZCCZSY,ZMJZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BY1,@JSJC,@KBXJZHJYJG,@TBSJ2,@ZCCZSY,@ZMJZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@JSJC", SqlDbType.Decimal, 9), new SqlParameter("@KBXJZHJYJG", SqlDbType.Decimal, 9), new SqlParameter("@TBSJ2", SqlDbType.VarChar, 200), new SqlParameter("@ZCCZSY", SqlDbType.Decimal, 9), new SqlParameter("@ZMJZ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BY1;
            parameters[3].Value = model.JSJC;
            parameters[4].Value = model.KBXJZHJYJG;
            parameters[5].Value = model.TBSJ2;
            parameters[6].Value = model.ZCCZSY;
            parameters[7].Value = model.ZMJZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
