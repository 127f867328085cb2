/*
 * Reads rows of table OD_ZZ_FLZL5 and deletes or replaces them by BXH, mapping each row to and
 * from the model type of the same name. GetList returns a DataSet whose columns are the ones
 * DataRowToModel reads. Each write is parameterised. Delete runs its statement at once, while
 * GetDeleteSql and GetAddSql only build SQL text with parameters. DeleteAddTran queues those
 * builders, delete first, and hands the list to DbHelperSQL.ExecuteSqlTran. No state is kept
 * between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_FLZL5
    {
        /// <summary>
        /// Removes every row with the given BXH. It returns true only when ExecuteSql reports a
        /// count above zero, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL5 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Replaces the set for inBXH. The delete is queued first so it cannot wipe the inserts
        /// that follow it. Each insert takes the BXH held in its own model, not inBXH. An empty
        /// list leaves only the delete, which clears the rows. A null list throws at the foreach
        /// before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DKDJPZBH,DKDJXM,KJRMC,KJRNSRSBH,SE,ZSJGMC ");
            strSql.Append(" FROM OD_ZZ_FLZL5 ");
            // strWhere is appended as raw SQL after " where ". Empty or whitespace-only text skips
            // the filter and returns every row, and a null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5();
            // A null row gives back a model with only default values.
            if (row != null)
            {
                // A database null arrives as DBNull, whose ToString is empty, so the parse is
                // skipped and the default stays. For example, a null SE keeps its default, while
                // "12.50" becomes 12.50m.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Only the null test applies to text columns, so a DBNull value becomes an empty
                // string rather than null.
                if (row["DKDJPZBH"] != null)
                {
                    model.DKDJPZBH = row["DKDJPZBH"].ToString();
                }
                if (row["DKDJXM"] != null)
                {
                    model.DKDJXM = row["DKDJXM"].ToString();
                }
                if (row["KJRMC"] != null)
                {
                    model.KJRMC = row["KJRMC"].ToString();
                }
                if (row["KJRNSRSBH"] != null)
                {
                    model.KJRNSRSBH = row["KJRNSRSBH"].ToString();
                }
                if ((row["SE"] != null) && (row["SE"].ToString() != ""))
                {
                    model.SE = decimal.Parse(row["SE"].ToString());
                }
                if (row["ZSJGMC"] != null)
                {
                    model.ZSJGMC = row["ZSJGMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but does not run it. The key holds the SQL text and the
        /// value holds the SqlParameter array, typed as object, so it can be batched by
        /// DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL5 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_FLZL5(");
            strSql.Append("BXH,LC,DKDJPZBH,DKDJXM,KJRMC,KJRNSRSBH,SE,ZSJGMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DKDJPZBH,@DKDJXM,@KJRMC,@KJRNSRSBH,@SE,@ZSJGMC)");
            // Placeholders bind by parameter name, so each index below must address the parameter
            // of the same name, or a value lands in the wrong column.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DKDJPZBH", SqlDbType.VarChar, 200), new SqlParameter("@DKDJXM", SqlDbType.VarChar, 200), new SqlParameter("@KJRMC", SqlDbType.VarChar, 200), new SqlParameter("@KJRNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@SE", SqlDbType.Decimal, 9), new SqlParameter("@ZSJGMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DKDJPZBH;
            parameters[3].Value = model.DKDJXM;
            parameters[4].Value = model.KJRMC;
            parameters[5].Value = model.KJRNSRSBH;
            parameters[6].Value = model.SE;
            parameters[7].Value = model.ZSJGMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
