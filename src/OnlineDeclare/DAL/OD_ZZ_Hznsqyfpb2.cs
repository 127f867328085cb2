/*
 * Reads and writes table OD_ZZ_Hznsqyfpb2 through DbHelperSQL; its rows are grouped by BXH, and
 * its sixteen columns include two text fields, FZJGNSRSBH and FZJGMC. DeleteAddTran replaces the
 * rows for a BXH. It sends the GetDeleteSql command and then one GetAddSql command per model to
 * DbHelperSQL.ExecuteSqlTran as one ordered list. GetList fetches rows into a DataSet and
 * DataRowToModel turns each row into a model. GetDeleteSql and GetAddSql only build command pairs
 * and do not touch the database themselves.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Hznsqyfpb2
    {
        /// <summary>
        /// For two models the list is delete, insert, insert. With the delete first, the
        /// replacement rows are never removed by it. With an empty lst the BXH simply ends up with
        /// no rows, and a null lst throws inside the foreach before anything is sent. The inserts
        /// carry the models' BXH values as set by the caller.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// An empty or whitespace strWhere drops the where clause and reads all rows. Otherwise the
        /// text is placed after " where " unchanged, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FZJGNSRSBH,FZJGMC,FZJGYBHWJLWXSSR,FZJGYBHWJLWJZJTXSSR,FZJGYSFWXSSR,FZJGYSFWJZJTXSSR,FZJGYBHWJLWFPBL,FZJGYBHWJLWJZJTFPBL,FZJGYSFWFPBL,FZJGYSFWJZJTFPBL,FZJGYBHWJLWFPSE,FZJGYBHWJLWJZJTFPSE,FZJGYSFWFPSE,FZJGYSFWJZJTFPSE ");
            strSql.Append(" FROM OD_ZZ_Hznsqyfpb2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// If row is null, the freshly constructed model is returned. Each column read throws if
        /// the row's table lacks that column. Numeric cells are converted through their text, so
        /// DBNull, which prints as empty, is skipped, and text that is not a number throws
        /// FormatException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb2();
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
                // The two text columns only check for null, so a DBNull becomes an empty string.
                // Code reading the model cannot tell a null cell from an empty one.
                if (row["FZJGNSRSBH"] != null)
                {
                    model.FZJGNSRSBH = row["FZJGNSRSBH"].ToString();
                }
                if (row["FZJGMC"] != null)
                {
                    model.FZJGMC = row["FZJGMC"].ToString();
                }
                // Lookups are by column name, so these reads work whatever order the columns have
                // in the row.
                if ((row["FZJGYBHWJLWXSSR"] != null) && (row["FZJGYBHWJLWXSSR"].ToString() != ""))
                {
                    model.FZJGYBHWJLWXSSR = decimal.Parse(row["FZJGYBHWJLWXSSR"].ToString());
                }
                if ((row["FZJGYBHWJLWJZJTXSSR"] != null) && (row["FZJGYBHWJLWJZJTXSSR"].ToString() != ""))
                {
                    model.FZJGYBHWJLWJZJTXSSR = decimal.Parse(row["FZJGYBHWJLWJZJTXSSR"].ToString());
                }
                if ((row["FZJGYSFWXSSR"] != null) && (row["FZJGYSFWXSSR"].ToString() != ""))
                {
                    model.FZJGYSFWXSSR = decimal.Parse(row["FZJGYSFWXSSR"].ToString());
                }
                if ((row["FZJGYSFWJZJTXSSR"] != null) && (row["FZJGYSFWJZJTXSSR"].ToString() != ""))
                {
                    model.FZJGYSFWJZJTXSSR = decimal.Parse(row["FZJGYSFWJZJTXSSR"].ToString());
                }
                if ((row["FZJGYBHWJLWFPBL"] != null) && (row["FZJGYBHWJLWFPBL"].ToString() != ""))
                {
                    model.FZJGYBHWJLWFPBL = decimal.Parse(row["FZJGYBHWJLWFPBL"].ToString());
                }
                if ((row["FZJGYBHWJLWJZJTFPBL"] != null) && (row["FZJGYBHWJLWJZJTFPBL"].ToString() != ""))
                {
                    model.FZJGYBHWJLWJZJTFPBL = decimal.Parse(row["FZJGYBHWJLWJZJTFPBL"].ToString());
                }
                if ((row["FZJGYSFWFPBL"] != null) && (row["FZJGYSFWFPBL"].ToString() != ""))
                {
                    model.FZJGYSFWFPBL = decimal.Parse(row["FZJGYSFWFPBL"].ToString());
                }
                if ((row["FZJGYSFWJZJTFPBL"] != null) && (row["FZJGYSFWJZJTFPBL"].ToString() != ""))
                {
                    model.FZJGYSFWJZJTFPBL = decimal.Parse(row["FZJGYSFWJZJTFPBL"].ToString());
                }
                if ((row["FZJGYBHWJLWFPSE"] != null) && (row["FZJGYBHWJLWFPSE"].ToString() != ""))
                {
                    model.FZJGYBHWJLWFPSE = decimal.Parse(row["FZJGYBHWJLWFPSE"].ToString());
                }
                if ((row["FZJGYBHWJLWJZJTFPSE"] != null) && (row["FZJGYBHWJLWJZJTFPSE"].ToString() != ""))
                {
                    model.FZJGYBHWJLWJZJTFPSE = decimal.Parse(row["FZJGYBHWJLWJZJTFPSE"].ToString());
                }
                if ((row["FZJGYSFWFPSE"] != null) && (row["FZJGYSFWFPSE"].ToString() != ""))
                {
                    model.FZJGYSFWFPSE = decimal.Parse(row["FZJGYSFWFPSE"].ToString());
                }
                if ((row["FZJGYSFWJZJTFPSE"] != null) && (row["FZJGYSFWJZJTFPSE"].ToString() != ""))
                {
                    model.FZJGYSFWJZJTFPSE = decimal.Parse(row["FZJGYSFWJZJTFPSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds a delete keyed on BXH with one Int parameter. It removes every matching row, and
        /// it runs only when a caller executes the returned pair.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Hznsqyfpb2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Hznsqyfpb2(");
            strSql.Append("BXH,LC,FZJGNSRSBH,FZJGMC,FZJGYBHWJLWXSSR,FZJGYBHWJLWJZJTXSSR,FZJGYSFWXSSR,FZJGYSFWJZJTXSSR,FZJGYBHWJLWFPBL,FZJGYBHWJLWJZJTFPBL,FZJGYSFWFPBL,FZJGYSFWJZJTFPBL,FZJGYBHWJLWFPSE,FZJGYBHWJLWJZJTFPSE,FZJGYSFWFPSE,FZJGYSFWJZJTFPSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FZJGNSRSBH,@FZJGMC,@FZJGYBHWJLWXSSR,@FZJGYBHWJLWJZJTXSSR,@FZJGYSFWXSSR,@FZJGYSFWJZJTXSSR,@FZJGYBHWJLWFPBL,@FZJGYBHWJLWJZJTFPBL,@FZJGYSFWFPBL,@FZJGYSFWJZJTFPBL,@FZJGYBHWJLWFPSE,@FZJGYBHWJLWJZJTFPSE,@FZJGYSFWFPSE,@FZJGYSFWJZJTFPSE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FZJGNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 200), new SqlParameter("@FZJGYBHWJLWXSSR", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYBHWJLWJZJTXSSR", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYSFWXSSR", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYSFWJZJTXSSR", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYBHWJLWFPBL", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYBHWJLWJZJTFPBL", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYSFWFPBL", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYSFWJZJTFPBL", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYBHWJLWFPSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYBHWJLWJZJTFPSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYSFWFPSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGYSFWJZJTFPSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FZJGNSRSBH;
            parameters[3].Value = model.FZJGMC;
            parameters[4].Value = model.FZJGYBHWJLWXSSR;
            parameters[5].Value = model.FZJGYBHWJLWJZJTXSSR;
            parameters[6].Value = model.FZJGYSFWXSSR;
            parameters[7].Value = model.FZJGYSFWJZJTXSSR;
            parameters[8].Value = model.FZJGYBHWJLWFPBL;
            parameters[9].Value = model.FZJGYBHWJLWJZJTFPBL;
            parameters[10].Value = model.FZJGYSFWFPBL;
            parameters[11].Value = model.FZJGYSFWJZJTFPBL;
            parameters[12].Value = model.FZJGYBHWJLWFPSE;
            parameters[13].Value = model.FZJGYBHWJLWJZJTFPSE;
            parameters[14].Value = model.FZJGYSFWFPSE;
            parameters[15].Value = model.FZJGYSFWJZJTFPSE;
            // The returned pair holds the values as they were when assigned above, not live links
            // to the model.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
