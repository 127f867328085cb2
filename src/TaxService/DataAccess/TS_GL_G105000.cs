/*
 * Moves data between table TS_GL_G105000 and Model.TS_GL_G105000; the Model prefix is needed
 * because this data-access class has the same name. Queries return DataSets from
 * DbHelperSQL.Query, and DataRowToModel builds a model from one row. GetAddSql prepares an insert
 * without running it. DeleteAddTran uses it to send a delete for one BXH plus one insert per model
 * to DbHelperSQL.ExecuteSqlTran as a single list. No fields are shared between calls.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_GL_G105000
    /// </summary>
    public class TS_GL_G105000
    {
        /// <summary>
        /// Hands column BXH and this table to DbHelperSQL.GetMaxID and passes back its value.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G105000");
        }
        /// <summary>
        /// Empty text, including DBNull, which prints as "", skips the column and leaves the
        /// constructed value in place. A null row skips every column.
        /// </summary>
        public Model.TS_GL_G105000 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G105000 model = new Model.TS_GL_G105000();
            if (row != null)
            {
                if ((row["BL"] != null) && (row["BL"].ToString() != ""))
                {
                    // BL goes through its text form, so 0.5 in the database becomes "0.5" and then
                    // 0.5m. A value decimal.Parse cannot read throws FormatException.
                    model.BL = decimal.Parse(row["BL"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["GLFMC"] != null) && (row["GLFMC"].ToString() != ""))
                {
                    model.GLFMC = row["GLFMC"].ToString();
                }
                if ((row["GLJYNR"] != null) && (row["GLJYNR"].ToString() != ""))
                {
                    model.GLJYNR = row["GLJYNR"].ToString();
                }
                if ((row["JYJE"] != null) && (row["JYJE"].ToString() != ""))
                {
                    model.JYJE = decimal.Parse(row["JYJE"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BL,BXH,GLFMC,GLJYNR,JYJE,LC ");
            builder.Append(" FROM TS_GL_G105000 ");
            // The filter is raw SQL inserted after " where ", for example "BXH=3". Empty or
            // whitespace text yields every row, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the SQL and a SqlParameter array as a KeyValuePair so the insert can be run
        /// later inside ExecuteSqlTran. Index 0 to 5 must line up with the column order BL, BXH,
        /// GLFMC, GLJYNR, JYJE, LC.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G105000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G105000(");
            builder.Append("BL,BXH,GLFMC,GLJYNR,JYJE,LC)");
            builder.Append(" values (");
            builder.Append("@BL,@BXH,@GLFMC,@GLJYNR,@JYJE,@LC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BL", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GLFMC", SqlDbType.VarChar, 500), new SqlParameter("@GLJYNR", SqlDbType.VarChar, 500), new SqlParameter("@JYJE", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.BL;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.GLFMC;
            parameters[3].Value = model.GLJYNR;
            parameters[4].Value = model.JYJE;
            parameters[5].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Filters on BXH only, so every LC row for that BXH is removed. Returns true if ExecuteSql
        /// reports at least one row.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G105000 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_GL_G105000 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BL,BXH,GLFMC,GLJYNR,JYJE,LC from TS_GL_G105000 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is mapped; no match on both BXH and LC returns null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G105000> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G105000 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // The delete is added before any insert, so it precedes them in the list. Each model's
            // own BXH is used, with no check against inBXH. With inBXH=4 and two models, three
            // commands are sent.
            foreach (Model.TS_GL_G105000 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
