/*
 * Reads and writes rows of table OD_CW_ZQ_Syzqybdb, grouped by BXH, each with LC and eighteen
 * decimal columns BN1 to BN9 and SN1 to SN9. Delete and GetList run their SQL directly through
 * DbHelperSQL. GetDeleteSql and GetAddSql return SQL text paired with a SqlParameter array without
 * running it. DeleteAddTran lines up one delete for the BXH and then one insert per model, and
 * passes them to DbHelperSQL.ExecuteSqlTran in a single call. DataRowToModel reads the columns
 * that GetList selects, so the select list, the model mapping and the insert must list the same
 * columns.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_CW_ZQ_Syzqybdb
    {
        /// <summary>
        /// True only when DbHelperSQL.ExecuteSql reports at least one row. Deleting a BXH with no
        /// rows returns false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_ZQ_Syzqybdb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Because the delete is queued before the inserts, the rows for inBXH end up being exactly
        /// the items in lst. If lst is empty, inBXH is simply cleared. Inserts use each item's BXH,
        /// so an item with a different BXH lands under that other value. A null lst throws in the
        /// foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, IList<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The condition is attached verbatim after " where ". An empty or whitespace condition
        /// returns the whole table, and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // DataRowToModel reads each column named here by name. Removing one from this list
            // makes the DataRow indexer throw when the row is mapped.
            strSql.Append("select BXH,LC,BN1,BN2,BN3,BN4,BN5,BN6,BN7,BN8,BN9,SN1,SN2,SN3,SN4,SN5,SN6,SN7,SN8,SN9 ");
            strSql.Append(" FROM OD_CW_ZQ_Syzqybdb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model whose twenty properties are all at their defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb();
            if (row != null)
            {
                // DBNull.ToString() gives "", so NULL columns are skipped and the property keeps
                // its default. For example, "5" gives BXH 5.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // BN1 to BN9 and SN1 to SN9 each follow this pattern on their own, so one NULL
                // column leaves only that property at its default while the rest are filled. Text
                // that decimal.Parse rejects under the current culture throws and stops the whole
                // mapping.
                if ((row["BN1"] != null) && (row["BN1"].ToString() != ""))
                {
                    model.BN1 = decimal.Parse(row["BN1"].ToString());
                }
                if ((row["BN2"] != null) && (row["BN2"].ToString() != ""))
                {
                    model.BN2 = decimal.Parse(row["BN2"].ToString());
                }
                if ((row["BN3"] != null) && (row["BN3"].ToString() != ""))
                {
                    model.BN3 = decimal.Parse(row["BN3"].ToString());
                }
                if ((row["BN4"] != null) && (row["BN4"].ToString() != ""))
                {
                    model.BN4 = decimal.Parse(row["BN4"].ToString());
                }
                if ((row["BN5"] != null) && (row["BN5"].ToString() != ""))
                {
                    model.BN5 = decimal.Parse(row["BN5"].ToString());
                }
                if ((row["BN6"] != null) && (row["BN6"].ToString() != ""))
                {
                    model.BN6 = decimal.Parse(row["BN6"].ToString());
                }
                if ((row["BN7"] != null) && (row["BN7"].ToString() != ""))
                {
                    model.BN7 = decimal.Parse(row["BN7"].ToString());
                }
                if ((row["BN8"] != null) && (row["BN8"].ToString() != ""))
                {
                    model.BN8 = decimal.Parse(row["BN8"].ToString());
                }
                if ((row["BN9"] != null) && (row["BN9"].ToString() != ""))
                {
                    model.BN9 = decimal.Parse(row["BN9"].ToString());
                }
                // The SN columns begin here and use the same check-then-parse rule as BN1 to BN9.
                if ((row["SN1"] != null) && (row["SN1"].ToString() != ""))
                {
                    model.SN1 = decimal.Parse(row["SN1"].ToString());
                }
                if ((row["SN2"] != null) && (row["SN2"].ToString() != ""))
                {
                    model.SN2 = decimal.Parse(row["SN2"].ToString());
                }
                if ((row["SN3"] != null) && (row["SN3"].ToString() != ""))
                {
                    model.SN3 = decimal.Parse(row["SN3"].ToString());
                }
                if ((row["SN4"] != null) && (row["SN4"].ToString() != ""))
                {
                    model.SN4 = decimal.Parse(row["SN4"].ToString());
                }
                if ((row["SN5"] != null) && (row["SN5"].ToString() != ""))
                {
                    model.SN5 = decimal.Parse(row["SN5"].ToString());
                }
                if ((row["SN6"] != null) && (row["SN6"].ToString() != ""))
                {
                    model.SN6 = decimal.Parse(row["SN6"].ToString());
                }
                if ((row["SN7"] != null) && (row["SN7"].ToString() != ""))
                {
                    model.SN7 = decimal.Parse(row["SN7"].ToString());
                }
                if ((row["SN8"] != null) && (row["SN8"].ToString() != ""))
                {
                    model.SN8 = decimal.Parse(row["SN8"].ToString());
                }
                if ((row["SN9"] != null) && (row["SN9"].ToString() != ""))
                {
                    model.SN9 = decimal.Parse(row["SN9"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The delete is built here but not run. DeleteAddTran puts it at the head of its command
        /// list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_ZQ_Syzqybdb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_ZQ_Syzqybdb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_CW_ZQ_Syzqybdb(");
            // The column list, the values list and the parameter array must stay in step. Adding a
            // column means extending all three, plus the index assignments below.
            strSql.Append("BXH,LC,BN1,BN2,BN3,BN4,BN5,BN6,BN7,BN8,BN9,SN1,SN2,SN3,SN4,SN5,SN6,SN7,SN8,SN9)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BN1,@BN2,@BN3,@BN4,@BN5,@BN6,@BN7,@BN8,@BN9,@SN1,@SN2,@SN3,@SN4,@SN5,@SN6,@SN7,@SN8,@SN9)");
            // Twenty parameters: BXH and LC as Int, then the eighteen BN and SN columns as
            // Decimal, in the same order as the column list.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BN1", SqlDbType.Decimal, 9), new SqlParameter("@BN2", SqlDbType.Decimal, 9), new SqlParameter("@BN3", SqlDbType.Decimal, 9), new SqlParameter("@BN4", SqlDbType.Decimal, 9), new SqlParameter("@BN5", SqlDbType.Decimal, 9), new SqlParameter("@BN6", SqlDbType.Decimal, 9), new SqlParameter("@BN7", SqlDbType.Decimal, 9), new SqlParameter("@BN8", SqlDbType.Decimal, 9), new SqlParameter("@BN9", SqlDbType.Decimal, 9), new SqlParameter("@SN1", SqlDbType.Decimal, 9), new SqlParameter("@SN2", SqlDbType.Decimal, 9), new SqlParameter("@SN3", SqlDbType.Decimal, 9), new SqlParameter("@SN4", SqlDbType.Decimal, 9), new SqlParameter("@SN5", SqlDbType.Decimal, 9), new SqlParameter("@SN6", SqlDbType.Decimal, 9), new SqlParameter("@SN7", SqlDbType.Decimal, 9), new SqlParameter("@SN8", SqlDbType.Decimal, 9), new SqlParameter("@SN9", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            // Indexes 2 to 10 carry BN1 to BN9. A shifted index would put a value into the
            // neighbouring column without any error, because the names bind parameters to columns.
            parameters[2].Value = model.BN1;
            parameters[3].Value = model.BN2;
            parameters[4].Value = model.BN3;
            parameters[5].Value = model.BN4;
            parameters[6].Value = model.BN5;
            parameters[7].Value = model.BN6;
            parameters[8].Value = model.BN7;
            parameters[9].Value = model.BN8;
            parameters[10].Value = model.BN9;
            // Indexes 11 to 19 carry SN1 to SN9. For example, parameters[11] is @SN1 and gets
            // model.SN1.
            parameters[11].Value = model.SN1;
            parameters[12].Value = model.SN2;
            parameters[13].Value = model.SN3;
            parameters[14].Value = model.SN4;
            parameters[15].Value = model.SN5;
            parameters[16].Value = model.SN6;
            parameters[17].Value = model.SN7;
            parameters[18].Value = model.SN8;
            parameters[19].Value = model.SN9;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
