/*
 * Reads and rewrites rows of the OD_ZZ_DKSEJSB table through DbHelperSQL, grouped by BXH. GetList
 * returns rows as a DataSet, and DataRowToModel turns one of those rows into a model, so the
 * select list and the names DataRowToModel indexes must stay in step. GetDeleteSql and GetAddSql
 * only build SQL text paired with a SqlParameter array. DeleteAddTran queues one delete for a BXH,
 * then one insert per model, and passes that list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_DKSEJSB
    {
        /// <summary>
        /// An empty lst still queues the delete, so group inBXH is left with no rows. A null lst
        /// throws in the foreach before ExecuteSqlTran is reached, so nothing is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is queued ahead of the inserts so it cannot remove them. Inserts take BXH
            // from each model, not from inBXH, so a model carrying another BXH is added to that
            // group, which this delete does not touch.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LC,ITEM1,ITEM2,ITEM3,ITEM4,ITEM5,ITEM6,ITEM7,BXH ");
            strSql.Append(" FROM OD_ZZ_DKSEJSB ");
            // strWhere is appended after " where " unchanged, so it must be a whole SQL condition.
            // Empty or all-space text returns every row, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB();
            if (row != null)
            {
                // A database NULL comes back as DBNull, whose ToString is empty, so the second
                // test is what skips NULLs and keeps the model's default. Numbers pass through
                // text: a stored 12.50 becomes "12.50", and decimal.Parse then yields 12.50.
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["ITEM1"] != null) && (row["ITEM1"].ToString() != ""))
                {
                    model.ITEM1 = decimal.Parse(row["ITEM1"].ToString());
                }
                if ((row["ITEM2"] != null) && (row["ITEM2"].ToString() != ""))
                {
                    model.ITEM2 = decimal.Parse(row["ITEM2"].ToString());
                }
                if ((row["ITEM3"] != null) && (row["ITEM3"].ToString() != ""))
                {
                    model.ITEM3 = decimal.Parse(row["ITEM3"].ToString());
                }
                if ((row["ITEM4"] != null) && (row["ITEM4"].ToString() != ""))
                {
                    model.ITEM4 = decimal.Parse(row["ITEM4"].ToString());
                }
                if ((row["ITEM5"] != null) && (row["ITEM5"].ToString() != ""))
                {
                    model.ITEM5 = decimal.Parse(row["ITEM5"].ToString());
                }
                if ((row["ITEM6"] != null) && (row["ITEM6"].ToString() != ""))
                {
                    model.ITEM6 = decimal.Parse(row["ITEM6"].ToString());
                }
                if ((row["ITEM7"] != null) && (row["ITEM7"].ToString() != ""))
                {
                    model.ITEM7 = decimal.Parse(row["ITEM7"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_DKSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_DKSEJSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_DKSEJSB(");
            strSql.Append("LC,ITEM1,ITEM2,ITEM3,ITEM4,ITEM5,ITEM6,ITEM7,BXH)");
            strSql.Append(" values (");
            strSql.Append("@LC,@ITEM1,@ITEM2,@ITEM3,@ITEM4,@ITEM5,@ITEM6,@ITEM7,@BXH)");
            // The insert column list, the @-name list, this array and the index assignments below
            // match by position. Adding or moving a column means editing all four; for example,
            // @BXH sits at index 8, so parameters[8] gets model.BXH.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ITEM1", SqlDbType.Decimal, 9), new SqlParameter("@ITEM2", SqlDbType.Decimal, 9), new SqlParameter("@ITEM3", SqlDbType.Decimal, 9), new SqlParameter("@ITEM4", SqlDbType.Decimal, 9), new SqlParameter("@ITEM5", SqlDbType.Decimal, 9), new SqlParameter("@ITEM6", SqlDbType.Decimal, 9), new SqlParameter("@ITEM7", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = model.LC;
            parameters[1].Value = model.ITEM1;
            parameters[2].Value = model.ITEM2;
            parameters[3].Value = model.ITEM3;
            parameters[4].Value = model.ITEM4;
            parameters[5].Value = model.ITEM5;
            parameters[6].Value = model.ITEM6;
            parameters[7].Value = model.ITEM7;
            parameters[8].Value = model.BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
