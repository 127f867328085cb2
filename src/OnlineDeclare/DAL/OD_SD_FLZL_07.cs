/*
 * Reads and rewrites rows of OD_SD_FLZL_07, which holds BXH and LC as integers plus five decimal
 * columns: NSTZE, QCJSJC, QCZZJE, QMJSJC and QMZZJE. Single reads match one BXH and LC pair and
 * map the row through DataRowToModel, while GetList hands back the raw DataSet for a caller's
 * filter. Writes go through DbHelperSQL. Delete runs at once. GetDeleteSql and GetAddSql only
 * build command pairs, which DeleteAddTran queues with the delete first and hands over together.
 * The class holds no state.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_FLZL_07
    {
        /// <summary>
        /// Removes every row with this BXH whatever its LC, and returns true when the affected-row
        /// count is above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_07 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_07 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NSTZE,QCJSJC,QCZZJE,QMJSJC,QMZZJE from OD_SD_FLZL_07 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Several matches still give one model, built from the first row. No match returns
            // null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_07> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // Queuing the delete ahead of the inserts keeps the inserts from being erased. If lst
            // is empty, only the delete runs, which leaves no rows for inBXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_07 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NSTZE,QCJSJC,QCZZJE,QMJSJC,QMZZJE ");
            strSql.Append(" FROM OD_SD_FLZL_07 ");
            // The filter text goes into the SQL unchanged. A null strWhere throws
            // NullReferenceException on Trim, and whitespace alone selects all rows.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_07 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_07 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_07();
            // For a null row the method still returns a new model, filled only with defaults.
            if (row != null)
            {
                // A NULL column shows up as DBNull, whose ToString is "", so the check skips it
                // and the model keeps its default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // NSTZE is decimal in this table, so text such as "12.50" parses without error.
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = decimal.Parse(row["NSTZE"].ToString());
                }
                if ((row["QCJSJC"] != null) && (row["QCJSJC"].ToString() != ""))
                {
                    model.QCJSJC = decimal.Parse(row["QCJSJC"].ToString());
                }
                if ((row["QCZZJE"] != null) && (row["QCZZJE"].ToString() != ""))
                {
                    model.QCZZJE = decimal.Parse(row["QCZZJE"].ToString());
                }
                if ((row["QMJSJC"] != null) && (row["QMJSJC"].ToString() != ""))
                {
                    model.QMJSJC = decimal.Parse(row["QMJSJC"].ToString());
                }
                if ((row["QMZZJE"] != null) && (row["QMZZJE"].ToString() != ""))
                {
                    model.QMZZJE = decimal.Parse(row["QMZZJE"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_07 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // The delete is only described here. The caller receives the SQL text and a
            // SqlParameter array stored as object, to be run later alongside the inserts.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_07 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_FLZL_07(");
            strSql.Append("BXH,LC,NSTZE,QCJSJC,QCZZJE,QMJSJC,QMZZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@NSTZE,@QCJSJC,@QCZZJE,@QMJSJC,@QMZZJE)");
            // There are seven entries, two Int then five Decimal, in the same order as the column
            // list, so parameters[4] feeds QCZZJE.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@QCJSJC", SqlDbType.Decimal, 9), new SqlParameter("@QCZZJE", SqlDbType.Decimal, 9), new SqlParameter("@QMJSJC", SqlDbType.Decimal, 9), new SqlParameter("@QMZZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NSTZE;
            parameters[3].Value = model.QCJSJC;
            parameters[4].Value = model.QCZZJE;
            parameters[5].Value = model.QMJSJC;
            parameters[6].Value = model.QMZZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
