/*
 * Reads and writes rows of the OD_SDSAN2017_A000000_2 table through DbHelperSQL, with every data
 * column handled as an int. GetModel selects by BXH and LC and maps the first row with
 * DataRowToModel. GetList accepts a filter written by the caller. GetDeleteSql and GetAddSql build
 * SQL-and-parameter pairs without running them. DeleteAddTran lines those pairs up, the delete
 * before the inserts, for a single ExecuteSqlTran call, while Delete executes straight away.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A000000_2
    {
        /// <summary>
        /// Clears all rows for BXH in one statement. The result is true only if ExecuteSql reports
        /// more than zero rows affected.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Filters on LC as an Int, though LC is not selected back. Several matches still yield
        /// only the first row. No match yields null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_2 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,FHBTZDYNSSX202,FSQYCZSX1204,JSDYNSSX203,TSXSWCLSX201 from OD_SDSAN2017_A000000_2 ");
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
        /// The delete goes into the list before any insert, so a saved set replaces the earlier
        /// rows for inBXH. Example: inBXH 5 with four models gives five commands. Each insert
        /// writes the model's own BXH, so models should carry inBXH for the delete to cover them
        /// later.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,FHBTZDYNSSX202,FSQYCZSX1204,JSDYNSSX203,TSXSWCLSX201 ");
            strSql.Append(" FROM OD_SDSAN2017_A000000_2 ");
            // The caller's condition is appended verbatim after " where ". A blank condition
            // returns every row, and null throws when Trim is called.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every column goes through the same pattern. A DBNull value prints as "", so it is
        /// skipped and the field keeps the new model's initial value, while "40" becomes 40. A null
        /// row returns an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_2();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // int.Parse throws on any text that is not a whole number, for example a value
                // such as "4.5".
                if ((row["FHBTZDYNSSX202"] != null) && (row["FHBTZDYNSSX202"].ToString() != ""))
                {
                    model.FHBTZDYNSSX202 = int.Parse(row["FHBTZDYNSSX202"].ToString());
                }
                if ((row["FSQYCZSX1204"] != null) && (row["FSQYCZSX1204"].ToString() != ""))
                {
                    model.FSQYCZSX1204 = int.Parse(row["FSQYCZSX1204"].ToString());
                }
                if ((row["JSDYNSSX203"] != null) && (row["JSDYNSSX203"].ToString() != ""))
                {
                    model.JSDYNSSX203 = int.Parse(row["JSDYNSSX203"].ToString());
                }
                if ((row["TSXSWCLSX201"] != null) && (row["TSXSWCLSX201"].ToString() != ""))
                {
                    model.TSXSWCLSX201 = int.Parse(row["TSXSWCLSX201"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete as a pair whose key is the SQL text and whose value is the
        /// SqlParameter array, for queuing in DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A000000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// All five parameters are Int. Each index assigned below must match the position of its
        /// parameter in the array and in the values list.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A000000_2(");
            strSql.Append("BXH,FHBTZDYNSSX202,FSQYCZSX1204,JSDYNSSX203,TSXSWCLSX201)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@FHBTZDYNSSX202,@FSQYCZSX1204,@JSDYNSSX203,@TSXSWCLSX201)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@FHBTZDYNSSX202", SqlDbType.Int, 4), new SqlParameter("@FSQYCZSX1204", SqlDbType.Int, 4), new SqlParameter("@JSDYNSSX203", SqlDbType.Int, 4), new SqlParameter("@TSXSWCLSX201", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.FHBTZDYNSSX202;
            parameters[2].Value = model.FSQYCZSX1204;
            parameters[3].Value = model.JSDYNSSX203;
            parameters[4].Value = model.TSXSWCLSX201;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
