/*
 * Persists OD_ZZ_YBSB_Jmmxb2 rows grouped by BXH. These rows hold amounts as decimals and names
 * and codes as text. GetList returns matching rows as a DataSet, and DataRowToModel converts one
 * row at a time into a model. To save, DeleteAddTran first queues the DELETE for the BXH from
 * GetDeleteSql, then one INSERT per model from GetAddSql. It submits the whole list through
 * DbHelperSQL.ExecuteSqlTran in one call. The delete and insert builders only build command pairs
 * and do not execute anything on their own.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_YBSB_Jmmxb2
    {
        /// <summary>
        /// Builds the full command list before touching the database, so a null list throws before
        /// anything executes. Three models give four commands, with the delete always at index 0.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Selects exactly the ten columns that DataRowToModel reads. A whitespace-only strWhere is
        /// trimmed to empty and adds no WHERE clause.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DYZZSBBDH,JMXZMC,KCHMSXSE,MSE,MSXSEDYDJXSE,MSXSEKCXMBQSJKCJE,MSXZDMJMC,MZZSXMXSE ");
            strSql.Append(" FROM OD_ZZ_YBSB_Jmmxb2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// For a null row, returns a model with default values instead of throwing.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb2();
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
                if (row["DYZZSBBDH"] != null)
                {
                    model.DYZZSBBDH = row["DYZZSBBDH"].ToString();
                }
                // The JMXZMC column is stored in the JmxzMC property.
                if (row["JMXZMC"] != null)
                {
                    model.JmxzMC = row["JMXZMC"].ToString();
                }
                // The guard skips both a missing value and a DBNull. Text such as "12.50" parses
                // to 12.50, while non-numeric text throws a FormatException.
                if ((row["KCHMSXSE"] != null) && (row["KCHMSXSE"].ToString() != ""))
                {
                    model.KCHMSXSE = decimal.Parse(row["KCHMSXSE"].ToString());
                }
                if ((row["MSE"] != null) && (row["MSE"].ToString() != ""))
                {
                    model.MSE = decimal.Parse(row["MSE"].ToString());
                }
                if ((row["MSXSEDYDJXSE"] != null) && (row["MSXSEDYDJXSE"].ToString() != ""))
                {
                    model.MSXSEDYDJXSE = decimal.Parse(row["MSXSEDYDJXSE"].ToString());
                }
                if ((row["MSXSEKCXMBQSJKCJE"] != null) && (row["MSXSEKCXMBQSJKCJE"].ToString() != ""))
                {
                    model.MSXSEKCXMBQSJKCJE = decimal.Parse(row["MSXSEKCXMBQSJKCJE"].ToString());
                }
                if (row["MSXZDMJMC"] != null)
                {
                    model.MSXZDMJMC = row["MSXZDMJMC"].ToString();
                }
                if ((row["MZZSXMXSE"] != null) && (row["MZZSXMXSE"].ToString() != ""))
                {
                    model.MZZSXMXSE = decimal.Parse(row["MZZSXMXSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The BXH value travels as an Int parameter, never inside the SQL text.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_YBSB_Jmmxb2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The column list and the VALUES list must keep the same order, because INSERT pairs them
        /// by position.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Jmmxb2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_YBSB_Jmmxb2(");
            strSql.Append("BXH,LC,DYZZSBBDH,JMXZMC,KCHMSXSE,MSE,MSXSEDYDJXSE,MSXSEKCXMBQSJKCJE,MSXZDMJMC,MZZSXMXSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DYZZSBBDH,@JMXZMC,@KCHMSXSE,@MSE,@MSXSEDYDJXSE,@MSXSEKCXMBQSJKCJE,@MSXZDMJMC,@MZZSXMXSE)");
            // Parameters are matched to placeholders by name. The indexes used below must still
            // follow this array; for example, index 3 is @JMXZMC.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DYZZSBBDH", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@KCHMSXSE", SqlDbType.Decimal, 9), new SqlParameter("@MSE", SqlDbType.Decimal, 9), new SqlParameter("@MSXSEDYDJXSE", SqlDbType.Decimal, 9), new SqlParameter("@MSXSEKCXMBQSJKCJE", SqlDbType.Decimal, 9), new SqlParameter("@MSXZDMJMC", SqlDbType.VarChar, 200), new SqlParameter("@MZZSXMXSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DYZZSBBDH;
            // JmxzMC is the model property that feeds the JMXZMC column.
            parameters[3].Value = model.JmxzMC;
            parameters[4].Value = model.KCHMSXSE;
            parameters[5].Value = model.MSE;
            parameters[6].Value = model.MSXSEDYDJXSE;
            parameters[7].Value = model.MSXSEKCXMBQSJKCJE;
            parameters[8].Value = model.MSXZDMJMC;
            parameters[9].Value = model.MZZSXMXSE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
