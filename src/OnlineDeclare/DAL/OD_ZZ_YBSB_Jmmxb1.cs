/*
 * Loads and saves the rows of OD_ZZ_YBSB_Jmmxb1 that belong to one BXH. Each row has ten columns:
 * integers, decimals and short text. GetList selects every column with an optional filter, and
 * DataRowToModel maps each returned row onto a model property by property. DeleteAddTran rewrites
 * a BXH's rows by sending the DELETE from GetDeleteSql followed by the INSERTs from GetAddSql. All
 * of them go to DbHelperSQL.ExecuteSqlTran as one ordered list of SQL-and-parameters pairs.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_YBSB_Jmmxb1
    {
        /// <summary>
        /// The delete goes first so the inserts that follow are not wiped. For example, two models
        /// produce the sequence delete, insert, insert. An empty list only clears the BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The column list here must contain every column that DataRowToModel reads; otherwise the
        /// row indexer throws for the missing name. An empty strWhere returns the whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JMXZDMJMC,BQFSE,BQSJDJSE,DYZZSBBDH,TQBJ,JMTYPE,JMXZDM,JMXZMC ");
            strSql.Append(" FROM OD_ZZ_YBSB_Jmmxb1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Numeric columns are parsed only when their text is non-empty, so DBNull leaves the
        /// default value in place. Text columns are only null-checked.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb1();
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
                // A DBNull text cell converts to an empty string, so a NULL column arrives here as
                // "" rather than as null.
                if (row["JMXZDMJMC"] != null)
                {
                    model.JMXZDMJMC = row["JMXZDMJMC"].ToString();
                }
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                if ((row["BQSJDJSE"] != null) && (row["BQSJDJSE"].ToString() != ""))
                {
                    model.BQSJDJSE = decimal.Parse(row["BQSJDJSE"].ToString());
                }
                if (row["DYZZSBBDH"] != null)
                {
                    model.DYZZSBBDH = row["DYZZSBBDH"].ToString();
                }
                if (row["TQBJ"] != null)
                {
                    model.TQBJ = row["TQBJ"].ToString();
                }
                // The JMTYPE column is parsed into the JmType property.
                if ((row["JMTYPE"] != null) && (row["JMTYPE"].ToString() != ""))
                {
                    model.JmType = int.Parse(row["JMTYPE"].ToString());
                }
                if (row["JMXZDM"] != null)
                {
                    model.JMXZDM = row["JMXZDM"].ToString();
                }
                if (row["JMXZMC"] != null)
                {
                    model.JMXZMC = row["JMXZMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Removes every row for the given BXH, however many there are.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_YBSB_Jmmxb1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_YBSB_Jmmxb1(");
            strSql.Append("BXH,LC,JMXZDMJMC,BQFSE,BQSJDJSE,DYZZSBBDH,TQBJ,JMTYPE,JMXZDM,JMXZMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JMXZDMJMC,@BQFSE,@BQSJDJSE,@DYZZSBBDH,@TQBJ,@JMTYPE,@JMXZDM,@JMXZMC)");
            // Text parameters are declared VarChar with size 200, integers as Int with size 4, and
            // amounts as Decimal with size 9. The index assignments below must follow this array's
            // order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JMXZDMJMC", SqlDbType.VarChar, 200), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDJSE", SqlDbType.Decimal, 9), new SqlParameter("@DYZZSBBDH", SqlDbType.VarChar, 200), new SqlParameter("@TQBJ", SqlDbType.VarChar, 200), new SqlParameter("@JMTYPE", SqlDbType.Int, 4), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JMXZDMJMC;
            parameters[3].Value = model.BQFSE;
            parameters[4].Value = model.BQSJDJSE;
            parameters[5].Value = model.DYZZSBBDH;
            parameters[6].Value = model.TQBJ;
            parameters[7].Value = model.JmType;
            parameters[8].Value = model.JMXZDM;
            parameters[9].Value = model.JMXZMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
