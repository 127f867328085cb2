/*
 * Stores and loads rows of table OD_ZZ_Hznsqyfpb1 through DbHelperSQL; the rows are grouped by BXH
 * and carry eighteen columns. DeleteAddTran is the write path. It queues the command from
 * GetDeleteSql, then a GetAddSql command per model, and runs the ordered list through
 * DbHelperSQL.ExecuteSqlTran. GetList is the read path, returning a DataSet whose rows
 * DataRowToModel maps back to models. BXH and LC are integers and ZJGNSRSBH is text; every other
 * column is handled as a decimal in both directions.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Hznsqyfpb1
    {
        /// <summary>
        /// Commands are gathered first and executed in one ExecuteSqlTran call, so a list of four
        /// models yields five commands. Order matters: the delete for inBXH comes first, so it
        /// clears the old rows without touching the new ones. An empty lst only deletes. A null lst
        /// makes the foreach throw before the call, so the table is not touched. Each insert writes
        /// the model's own BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is joined to the query text as given, after " where ", and must be valid SQL
        /// over the selected columns. Blank input returns the whole table, and null throws from
        /// Trim before any query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YBTSE,ZFJGXSE,ZJGGDYJBL,ZJGNSRSBH,ZJGYBHWJLWFPBL,ZJGYBHWJLWFPSE,ZJGYBHWJLWJZJTFPBL,ZJGYBHWJLWJZJTFPSE,ZJGYBHWJLWJZJTXSSR,ZJGYBHWJLWXSSR,ZJGYSFWFPBL,ZJGYSFWFPSE,ZJGYSFWJZJTFPBL,ZJGYSFWJZJTFPSE,ZJGYSFWJZJTXSSR,ZJGYSFWXSSR ");
            strSql.Append(" FROM OD_ZZ_Hznsqyfpb1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns the model as constructed. Every lookup needs the column to exist in
        /// the row's table, or the indexer throws. Integer and decimal fields are parsed from the
        /// cell's string form. DBNull gives empty text and is skipped, which leaves the property at
        /// its initial value; text that is not a number throws FormatException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb1();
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
                // decimal.Parse reads the current culture's number format, which is the same
                // format ToString used to produce the cell's text.
                if ((row["YBTSE"] != null) && (row["YBTSE"].ToString() != ""))
                {
                    model.YBTSE = decimal.Parse(row["YBTSE"].ToString());
                }
                if ((row["ZFJGXSE"] != null) && (row["ZFJGXSE"].ToString() != ""))
                {
                    model.ZFJGXSE = decimal.Parse(row["ZFJGXSE"].ToString());
                }
                if ((row["ZJGGDYJBL"] != null) && (row["ZJGGDYJBL"].ToString() != ""))
                {
                    model.ZJGGDYJBL = decimal.Parse(row["ZJGGDYJBL"].ToString());
                }
                // ZJGNSRSBH is the only text column. It is copied whenever the cell exists, so a
                // DBNull is stored as an empty string rather than skipped.
                if (row["ZJGNSRSBH"] != null)
                {
                    model.ZJGNSRSBH = row["ZJGNSRSBH"].ToString();
                }
                if ((row["ZJGYBHWJLWFPBL"] != null) && (row["ZJGYBHWJLWFPBL"].ToString() != ""))
                {
                    model.ZJGYBHWJLWFPBL = decimal.Parse(row["ZJGYBHWJLWFPBL"].ToString());
                }
                if ((row["ZJGYBHWJLWFPSE"] != null) && (row["ZJGYBHWJLWFPSE"].ToString() != ""))
                {
                    model.ZJGYBHWJLWFPSE = decimal.Parse(row["ZJGYBHWJLWFPSE"].ToString());
                }
                if ((row["ZJGYBHWJLWJZJTFPBL"] != null) && (row["ZJGYBHWJLWJZJTFPBL"].ToString() != ""))
                {
                    model.ZJGYBHWJLWJZJTFPBL = decimal.Parse(row["ZJGYBHWJLWJZJTFPBL"].ToString());
                }
                if ((row["ZJGYBHWJLWJZJTFPSE"] != null) && (row["ZJGYBHWJLWJZJTFPSE"].ToString() != ""))
                {
                    model.ZJGYBHWJLWJZJTFPSE = decimal.Parse(row["ZJGYBHWJLWJZJTFPSE"].ToString());
                }
                if ((row["ZJGYBHWJLWJZJTXSSR"] != null) && (row["ZJGYBHWJLWJZJTXSSR"].ToString() != ""))
                {
                    model.ZJGYBHWJLWJZJTXSSR = decimal.Parse(row["ZJGYBHWJLWJZJTXSSR"].ToString());
                }
                if ((row["ZJGYBHWJLWXSSR"] != null) && (row["ZJGYBHWJLWXSSR"].ToString() != ""))
                {
                    model.ZJGYBHWJLWXSSR = decimal.Parse(row["ZJGYBHWJLWXSSR"].ToString());
                }
                if ((row["ZJGYSFWFPBL"] != null) && (row["ZJGYSFWFPBL"].ToString() != ""))
                {
                    model.ZJGYSFWFPBL = decimal.Parse(row["ZJGYSFWFPBL"].ToString());
                }
                if ((row["ZJGYSFWFPSE"] != null) && (row["ZJGYSFWFPSE"].ToString() != ""))
                {
                    model.ZJGYSFWFPSE = decimal.Parse(row["ZJGYSFWFPSE"].ToString());
                }
                if ((row["ZJGYSFWJZJTFPBL"] != null) && (row["ZJGYSFWJZJTFPBL"].ToString() != ""))
                {
                    model.ZJGYSFWJZJTFPBL = decimal.Parse(row["ZJGYSFWJZJTFPBL"].ToString());
                }
                if ((row["ZJGYSFWJZJTFPSE"] != null) && (row["ZJGYSFWJZJTFPSE"].ToString() != ""))
                {
                    model.ZJGYSFWJZJTFPSE = decimal.Parse(row["ZJGYSFWJZJTFPSE"].ToString());
                }
                if ((row["ZJGYSFWJZJTXSSR"] != null) && (row["ZJGYSFWJZJTXSSR"].ToString() != ""))
                {
                    model.ZJGYSFWJZJTXSSR = decimal.Parse(row["ZJGYSFWJZJTXSSR"].ToString());
                }
                if ((row["ZJGYSFWXSSR"] != null) && (row["ZJGYSFWXSSR"].ToString() != ""))
                {
                    model.ZJGYSFWXSSR = decimal.Parse(row["ZJGYSFWXSSR"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Pairs the delete text with its parameter array, boxed as object, which is the shape
        /// DeleteAddTran puts into its command list. Every row with this BXH is removed, however
        /// many there are.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Hznsqyfpb1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Hznsqyfpb1(");
            strSql.Append("BXH,LC,YBTSE,ZFJGXSE,ZJGGDYJBL,ZJGNSRSBH,ZJGYBHWJLWFPBL,ZJGYBHWJLWFPSE,ZJGYBHWJLWJZJTFPBL,ZJGYBHWJLWJZJTFPSE,ZJGYBHWJLWJZJTXSSR,ZJGYBHWJLWXSSR,ZJGYSFWFPBL,ZJGYSFWFPSE,ZJGYSFWJZJTFPBL,ZJGYSFWJZJTFPSE,ZJGYSFWJZJTXSSR,ZJGYSFWXSSR)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YBTSE,@ZFJGXSE,@ZJGGDYJBL,@ZJGNSRSBH,@ZJGYBHWJLWFPBL,@ZJGYBHWJLWFPSE,@ZJGYBHWJLWJZJTFPBL,@ZJGYBHWJLWJZJTFPSE,@ZJGYBHWJLWJZJTXSSR,@ZJGYBHWJLWXSSR,@ZJGYSFWFPBL,@ZJGYSFWFPSE,@ZJGYSFWJZJTFPBL,@ZJGYSFWJZJTFPSE,@ZJGYSFWJZJTXSSR,@ZJGYSFWXSSR)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YBTSE", SqlDbType.Decimal, 9), new SqlParameter("@ZFJGXSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGGDYJBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@ZJGYBHWJLWFPBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYBHWJLWFPSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYBHWJLWJZJTFPBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYBHWJLWJZJTFPSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYBHWJLWJZJTXSSR", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYBHWJLWXSSR", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYSFWFPBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYSFWFPSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYSFWJZJTFPBL", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYSFWJZJTFPSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYSFWJZJTXSSR", SqlDbType.Decimal, 9), new SqlParameter("@ZJGYSFWXSSR", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YBTSE;
            parameters[3].Value = model.ZFJGXSE;
            parameters[4].Value = model.ZJGGDYJBL;
            parameters[5].Value = model.ZJGNSRSBH;
            parameters[6].Value = model.ZJGYBHWJLWFPBL;
            parameters[7].Value = model.ZJGYBHWJLWFPSE;
            parameters[8].Value = model.ZJGYBHWJLWJZJTFPBL;
            parameters[9].Value = model.ZJGYBHWJLWJZJTFPSE;
            parameters[10].Value = model.ZJGYBHWJLWJZJTXSSR;
            parameters[11].Value = model.ZJGYBHWJLWXSSR;
            parameters[12].Value = model.ZJGYSFWFPBL;
            parameters[13].Value = model.ZJGYSFWFPSE;
            parameters[14].Value = model.ZJGYSFWJZJTFPBL;
            parameters[15].Value = model.ZJGYSFWJZJTFPSE;
            parameters[16].Value = model.ZJGYSFWJZJTXSSR;
            parameters[17].Value = model.ZJGYSFWXSSR;
            // The values were assigned from the model above, so later changes to the model's
            // properties do not reach the returned parameters.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
