/*
 * Saves and reads rows of the OD_SDSAN2017_A107040 table, which are grouped by BXH, through
 * DbHelperSQL. DeleteAddTran puts the delete from GetDeleteSql ahead of the inserts from GetAddSql
 * and runs them with ExecuteSqlTran. GetList and DataRowToModel read rows back and map each one
 * into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A107040
    {
        /// <summary>
        /// Replaces the BXH group: the delete runs ahead of one insert per model, so an empty lst
        /// just clears the group. A null lst throws before any command is sent. The inserted BXH is
        /// taken from each model.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107040> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107040 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A blank strWhere selects every row. Any other text becomes the WHERE clause as written.
        /// A null strWhere throws.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BY1,JE,JZMZ31_1 ");
            strSql.Append(" FROM OD_SDSAN2017_A107040 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a default model. Numeric columns holding DBNull are skipped because
        /// their text is "".
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107040 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107040 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107040();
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
                // BY1 is only tested against null, so a database NULL becomes an empty string in
                // the model instead of leaving the field at its default.
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
                if ((row["JZMZ31_1"] != null) && (row["JZMZ31_1"].ToString() != ""))
                {
                    model.JZMZ31_1 = int.Parse(row["JZMZ31_1"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107040 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Column names, placeholders and parameters must cover the same five fields, and each
        /// Value index must match its array entry. BY1 is VarChar with size 200, and JZMZ31_1 is an
        /// Int like BXH and LC.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107040 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A107040(");
            strSql.Append("BXH,LC,BY1,JE,JZMZ31_1)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BY1,@JE,@JZMZ31_1)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@JZMZ31_1", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BY1;
            parameters[3].Value = model.JE;
            parameters[4].Value = model.JZMZ31_1;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
