/*
 * Loads and saves rows of table OD_SD_YJ_FB2Gdzc, found by BXH and LC, whose seventeen other
 * columns are all decimals. GetModel and GetList select the same nineteen columns, and
 * DataRowToModel reads them back by name into a model. DeleteAddTran clears one BXH with the
 * command from GetDeleteSql and then adds one insert per model from GetAddSql. It hands that
 * ordered list to DbHelperSQL.ExecuteSqlTran in one call. Delete and GetList execute immediately.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_YJ_FB2Gdzc
    {
        /// <summary>
        /// Deletes every row with this BXH regardless of LC. The result is true when
        /// DbHelperSQL.ExecuteSql reports more than zero, so false if nothing matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJ_FB2Gdzc ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Gives null when the BXH and LC pair has no row. When more than one row matches, the rest
        /// are ignored and only Rows[0] is converted.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            // Every name in this list is read by DataRowToModel, so dropping one here makes that
            // method throw on the missing column.
            strSql.Append("select BXH,LC,FWBQZJE,FWLJZJE,FWYZ,HJBQJSZJYH,HJBQKJZJE,HJBQNSTZE,HJBQSHJSZJE,HJBQZCZJE,HJLJJSZJYH,HJLJKJZJE,HJLJNSTZE,HJLJSHJSZJE,HJLJZCZJE,HJYZ,JQBQZJE,JQLJZJE,JQYZ from OD_SD_YJ_FB2Gdzc ");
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
        /// The command list always starts with the delete, so an empty lst leaves the BXH with no
        /// rows at all. Two models give three commands: the delete, then two inserts in list order.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            // The insert uses g.BXH, not inBXH. A model with another BXH is added beside that
            // BXH's existing rows, which the delete did not touch.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Trim on a null strWhere throws. A blank or whitespace-only condition returns all rows,
        /// and any other condition is placed after "where" unchanged.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // This column list repeats the one in GetModel, and rows from either feed
            // DataRowToModel; the two must stay the same.
            strSql.Append("select BXH,LC,FWBQZJE,FWLJZJE,FWYZ,HJBQJSZJYH,HJBQKJZJE,HJBQNSTZE,HJBQSHJSZJE,HJBQZCZJE,HJLJJSZJYH,HJLJKJZJE,HJLJNSTZE,HJLJSHJSZJE,HJLJZCZJE,HJYZ,JQBQZJE,JQLJZJE,JQYZ ");
            strSql.Append(" FROM OD_SD_YJ_FB2Gdzc ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns a model with nothing set, not null, when row is null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc();
            if (row != null)
            {
                // A database NULL is returned as DBNull, whose ToString is empty, so the
                // empty-string test skips it and BXH keeps the model's starting value.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Each decimal column follows the same rule: NULL is skipped, and any other value
                // goes through ToString and decimal.Parse. Both use the current culture, so the
                // text parses back to the same number.
                if ((row["FWBQZJE"] != null) && (row["FWBQZJE"].ToString() != ""))
                {
                    model.FWBQZJE = decimal.Parse(row["FWBQZJE"].ToString());
                }
                if ((row["FWLJZJE"] != null) && (row["FWLJZJE"].ToString() != ""))
                {
                    model.FWLJZJE = decimal.Parse(row["FWLJZJE"].ToString());
                }
                if ((row["FWYZ"] != null) && (row["FWYZ"].ToString() != ""))
                {
                    model.FWYZ = decimal.Parse(row["FWYZ"].ToString());
                }
                if ((row["HJBQJSZJYH"] != null) && (row["HJBQJSZJYH"].ToString() != ""))
                {
                    model.HJBQJSZJYH = decimal.Parse(row["HJBQJSZJYH"].ToString());
                }
                if ((row["HJBQKJZJE"] != null) && (row["HJBQKJZJE"].ToString() != ""))
                {
                    model.HJBQKJZJE = decimal.Parse(row["HJBQKJZJE"].ToString());
                }
                if ((row["HJBQNSTZE"] != null) && (row["HJBQNSTZE"].ToString() != ""))
                {
                    model.HJBQNSTZE = decimal.Parse(row["HJBQNSTZE"].ToString());
                }
                if ((row["HJBQSHJSZJE"] != null) && (row["HJBQSHJSZJE"].ToString() != ""))
                {
                    model.HJBQSHJSZJE = decimal.Parse(row["HJBQSHJSZJE"].ToString());
                }
                if ((row["HJBQZCZJE"] != null) && (row["HJBQZCZJE"].ToString() != ""))
                {
                    model.HJBQZCZJE = decimal.Parse(row["HJBQZCZJE"].ToString());
                }
                if ((row["HJLJJSZJYH"] != null) && (row["HJLJJSZJYH"].ToString() != ""))
                {
                    model.HJLJJSZJYH = decimal.Parse(row["HJLJJSZJYH"].ToString());
                }
                if ((row["HJLJKJZJE"] != null) && (row["HJLJKJZJE"].ToString() != ""))
                {
                    model.HJLJKJZJE = decimal.Parse(row["HJLJKJZJE"].ToString());
                }
                if ((row["HJLJNSTZE"] != null) && (row["HJLJNSTZE"].ToString() != ""))
                {
                    model.HJLJNSTZE = decimal.Parse(row["HJLJNSTZE"].ToString());
                }
                if ((row["HJLJSHJSZJE"] != null) && (row["HJLJSHJSZJE"].ToString() != ""))
                {
                    model.HJLJSHJSZJE = decimal.Parse(row["HJLJSHJSZJE"].ToString());
                }
                if ((row["HJLJZCZJE"] != null) && (row["HJLJZCZJE"].ToString() != ""))
                {
                    model.HJLJZCZJE = decimal.Parse(row["HJLJZCZJE"].ToString());
                }
                if ((row["HJYZ"] != null) && (row["HJYZ"].ToString() != ""))
                {
                    model.HJYZ = decimal.Parse(row["HJYZ"].ToString());
                }
                // These three columns, like the others, are read by name, so a name that is absent
                // from the row's table throws rather than being skipped.
                if ((row["JQBQZJE"] != null) && (row["JQBQZJE"].ToString() != ""))
                {
                    model.JQBQZJE = decimal.Parse(row["JQBQZJE"].ToString());
                }
                if ((row["JQLJZJE"] != null) && (row["JQLJZJE"].ToString() != ""))
                {
                    model.JQLJZJE = decimal.Parse(row["JQLJZJE"].ToString());
                }
                if ((row["JQYZ"] != null) && (row["JQYZ"].ToString() != ""))
                {
                    model.JQYZ = decimal.Parse(row["JQYZ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete without running it, as the SQL text paired with its SqlParameter
        /// array, which DeleteAddTran batches ahead of the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJ_FB2Gdzc ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB2Gdzc model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_YJ_FB2Gdzc(");
            // The column order here, in the values list and in the parameter array must agree,
            // since values are bound by name but filled by index below.
            strSql.Append("BXH,LC,FWBQZJE,FWLJZJE,FWYZ,HJBQJSZJYH,HJBQKJZJE,HJBQNSTZE,HJBQSHJSZJE,HJBQZCZJE,HJLJJSZJYH,HJLJKJZJE,HJLJNSTZE,HJLJSHJSZJE,HJLJZCZJE,HJYZ,JQBQZJE,JQLJZJE,JQYZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FWBQZJE,@FWLJZJE,@FWYZ,@HJBQJSZJYH,@HJBQKJZJE,@HJBQNSTZE,@HJBQSHJSZJE,@HJBQZCZJE,@HJLJJSZJYH,@HJLJKJZJE,@HJLJNSTZE,@HJLJSHJSZJE,@HJLJZCZJE,@HJYZ,@JQBQZJE,@JQLJZJE,@JQYZ)");
            // Nineteen parameters: BXH and LC are Int, and the seventeen others are Decimal, in
            // the same order as the column list.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FWBQZJE", SqlDbType.Decimal, 9), new SqlParameter("@FWLJZJE", SqlDbType.Decimal, 9), new SqlParameter("@FWYZ", SqlDbType.Decimal, 9), new SqlParameter("@HJBQJSZJYH", SqlDbType.Decimal, 9), new SqlParameter("@HJBQKJZJE", SqlDbType.Decimal, 9), new SqlParameter("@HJBQNSTZE", SqlDbType.Decimal, 9), new SqlParameter("@HJBQSHJSZJE", SqlDbType.Decimal, 9), new SqlParameter("@HJBQZCZJE", SqlDbType.Decimal, 9), new SqlParameter("@HJLJJSZJYH", SqlDbType.Decimal, 9), new SqlParameter("@HJLJKJZJE", SqlDbType.Decimal, 9), new SqlParameter("@HJLJNSTZE", SqlDbType.Decimal, 9), new SqlParameter("@HJLJSHJSZJE", SqlDbType.Decimal, 9), new SqlParameter("@HJLJZCZJE", SqlDbType.Decimal, 9), new SqlParameter("@HJYZ", SqlDbType.Decimal, 9), new SqlParameter("@JQBQZJE", SqlDbType.Decimal, 9), new SqlParameter("@JQLJZJE", SqlDbType.Decimal, 9), new SqlParameter("@JQYZ", SqlDbType.Decimal, 9) };
            // The indexes run from 0 to 18 in array order. Assigning one to the wrong index would
            // send a value under the neighbouring parameter's name and so into the neighbouring
            // column.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FWBQZJE;
            parameters[3].Value = model.FWLJZJE;
            parameters[4].Value = model.FWYZ;
            parameters[5].Value = model.HJBQJSZJYH;
            parameters[6].Value = model.HJBQKJZJE;
            parameters[7].Value = model.HJBQNSTZE;
            parameters[8].Value = model.HJBQSHJSZJE;
            parameters[9].Value = model.HJBQZCZJE;
            parameters[10].Value = model.HJLJJSZJYH;
            parameters[11].Value = model.HJLJKJZJE;
            parameters[12].Value = model.HJLJNSTZE;
            parameters[13].Value = model.HJLJSHJSZJE;
            parameters[14].Value = model.HJLJZCZJE;
            parameters[15].Value = model.HJYZ;
            parameters[16].Value = model.JQBQZJE;
            parameters[17].Value = model.JQLJZJE;
            parameters[18].Value = model.JQYZ;
            // The pair's key is the command text and its value the SqlParameter array, typed as
            // object so commands of any table fit one list.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
