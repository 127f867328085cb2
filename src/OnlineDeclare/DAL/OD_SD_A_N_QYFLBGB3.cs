/*
 * Moves rows of table OD_SD_A_N_QYFLBGB3 to and from its model class through DbHelperSQL. Reads
 * look up one row by BXH and LC, while every delete removes the whole BXH group regardless of LC.
 * DeleteAddTran rebuilds a group by chaining GetDeleteSql and GetAddSql into one ordered command
 * list, and GetModel passes its first row to DataRowToModel. The eleven column names recur in both
 * select texts, the insert text, the parameter array and DataRowToModel, so a schema change has to
 * touch each of them.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_QYFLBGB3
    {
        /// <summary>
        /// Removes all rows with this BXH, whatever their LC, and reports true when
        /// DbHelperSQL.ExecuteSql returns a count above zero; e.g. with LC 1 to 3 stored under BXH
        /// 5, Delete(5) removes all three, while a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYFLBGB3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB3 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FLQYMC,FLQYNSSBH,FLQYSSZGSWJG,GYJZFZ,GYJZJZC,GYJZZC,JSJCFZ,JSJCJZC,JSJCZC from OD_SD_A_N_QYFLBGB3 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is mapped if several share this BXH and LC; no match returns
            // null, which callers must check.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete comes first in the list so the old group is cleared before the inserts, and
        /// the list goes to DbHelperSQL.ExecuteSqlTran in one call. An empty list leaves just the
        /// delete, emptying the group; a null list throws at the foreach before anything is sent.
        /// Each item is inserted under its own BXH, so an item whose BXH differs from inBXH lands
        /// in another group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FLQYMC,FLQYNSSBH,FLQYSSZGSWJG,GYJZFZ,GYJZJZC,GYJZZC,JSJCFZ,JSJCJZC,JSJCZC ");
            strSql.Append(" FROM OD_SD_A_N_QYFLBGB3 ");
            // strWhere is appended as raw SQL after WHERE; empty or blank text returns the whole
            // table, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB3();
            // A null row gives a model with constructor defaults, not null. DataRow yields
            // DBNull.Value for SQL NULL and its ToString is empty, so the empty checks leave such
            // properties at their defaults.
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
                // FLQYMC is checked only for null, so a SQL NULL here becomes an empty string
                // instead of staying at the default as FLQYNSSBH does.
                if (row["FLQYMC"] != null)
                {
                    model.FLQYMC = row["FLQYMC"].ToString();
                }
                if ((row["FLQYNSSBH"] != null) && (row["FLQYNSSBH"].ToString() != ""))
                {
                    model.FLQYNSSBH = row["FLQYNSSBH"].ToString();
                }
                if ((row["FLQYSSZGSWJG"] != null) && (row["FLQYSSZGSWJG"].ToString() != ""))
                {
                    model.FLQYSSZGSWJG = row["FLQYSSZGSWJG"].ToString();
                }
                if ((row["GYJZFZ"] != null) && (row["GYJZFZ"].ToString() != ""))
                {
                    // ToString and decimal.Parse both follow the current culture, so the stored
                    // decimal reads back unchanged whatever separator that culture uses.
                    model.GYJZFZ = decimal.Parse(row["GYJZFZ"].ToString());
                }
                if ((row["GYJZJZC"] != null) && (row["GYJZJZC"].ToString() != ""))
                {
                    model.GYJZJZC = decimal.Parse(row["GYJZJZC"].ToString());
                }
                if ((row["GYJZZC"] != null) && (row["GYJZZC"].ToString() != ""))
                {
                    model.GYJZZC = decimal.Parse(row["GYJZZC"].ToString());
                }
                if ((row["JSJCFZ"] != null) && (row["JSJCFZ"].ToString() != ""))
                {
                    model.JSJCFZ = decimal.Parse(row["JSJCFZ"].ToString());
                }
                if ((row["JSJCJZC"] != null) && (row["JSJCJZC"].ToString() != ""))
                {
                    model.JSJCJZC = decimal.Parse(row["JSJCJZC"].ToString());
                }
                if ((row["JSJCZC"] != null) && (row["JSJCZC"].ToString() != ""))
                {
                    model.JSJCZC = decimal.Parse(row["JSJCZC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Only builds the delete and its parameters for DeleteAddTran's batch; the array travels
        /// as object, so it must be cast back to SqlParameter[] before use.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYFLBGB3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYFLBGB3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_QYFLBGB3(");
            strSql.Append("BXH,LC,FLQYMC,FLQYNSSBH,FLQYSSZGSWJG,GYJZFZ,GYJZJZC,GYJZZC,JSJCFZ,JSJCJZC,JSJCZC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FLQYMC,@FLQYNSSBH,@FLQYSSZGSWJG,@GYJZFZ,@GYJZJZC,@GYJZZC,@JSJCFZ,@JSJCJZC,@JSJCZC)");
            // New SqlParameter objects are made on each call because SqlClient lets a parameter
            // sit in only one command's collection at a time. The Value indexes below must follow
            // this array's order, and strings longer than the VarChar size of 200 are cut to it.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FLQYMC", SqlDbType.VarChar, 200), new SqlParameter("@FLQYNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@FLQYSSZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@GYJZFZ", SqlDbType.Decimal, 9), new SqlParameter("@GYJZJZC", SqlDbType.Decimal, 9), new SqlParameter("@GYJZZC", SqlDbType.Decimal, 9), new SqlParameter("@JSJCFZ", SqlDbType.Decimal, 9), new SqlParameter("@JSJCJZC", SqlDbType.Decimal, 9), new SqlParameter("@JSJCZC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FLQYMC;
            parameters[3].Value = model.FLQYNSSBH;
            parameters[4].Value = model.FLQYSSZGSWJG;
            parameters[5].Value = model.GYJZFZ;
            parameters[6].Value = model.GYJZJZC;
            parameters[7].Value = model.GYJZZC;
            parameters[8].Value = model.JSJCFZ;
            parameters[9].Value = model.JSJCJZC;
            parameters[10].Value = model.JSJCZC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
