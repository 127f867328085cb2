/*
 * Reads and writes rows of table OD_SDSAN2017_A105050, where BXH groups the rows and LC picks out
 * one row within a group. Reads go through DbHelperSQL.Query and then DataRowToModel, which turns
 * each column into a property of the matching Model class. Writes come in two forms. Delete runs
 * at once. DeleteAddTran first builds a delete command from GetDeleteSql and then one insert
 * command per model from GetAddSql, and sends the whole list to DbHelperSQL.ExecuteSqlTran in a
 * single call. No fields are kept, so each call stands alone.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A105050
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC, and returns true only if at least one
        /// row was affected, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A105050 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Needs both keys, unlike Delete, and returns the first matching row as a model, or null
        /// when nothing matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105050 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,LJJZYHNDKCE,NSTZJE,SJFSE,SSGDKCL,SSJE,YQNDLJJZKCE,ZZJE from OD_SDSAN2017_A105050 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the result set and its first row are read; any further
            // matches are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces every row under inBXH with the rows in lst. The delete is added to the list
        /// first, so it comes before the inserts in the order ExecuteSqlTran receives them. An
        /// empty lst sends only the delete, which clears the group. Each model's own BXH is
        /// inserted as it stands and is not checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105050> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105050 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns all rows when strWhere is empty or only whitespace. Otherwise the text is
        /// appended after "where" exactly as given. A null strWhere throws a NullReferenceException
        /// at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,LJJZYHNDKCE,NSTZJE,SJFSE,SSGDKCL,SSJE,YQNDLJJZKCE,ZZJE ");
            strSql.Append(" FROM OD_SDSAN2017_A105050 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Fills a new model column by column. A null row gives a model left at its defaults. A
        /// database NULL comes back as DBNull, whose ToString is "", so the empty-string check
        /// skips it and the property keeps its default. Reading a column the row does not have
        /// throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105050 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105050 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105050();
            if (row != null)
            {
                // For example, a stored BXH of 12 reads back as the text "12", which int.Parse
                // turns back into 12. A NULL BXH is skipped instead of failing the parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["LJJZYHNDKCE"] != null) && (row["LJJZYHNDKCE"].ToString() != ""))
                {
                    model.LJJZYHNDKCE = decimal.Parse(row["LJJZYHNDKCE"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
                if ((row["SJFSE"] != null) && (row["SJFSE"].ToString() != ""))
                {
                    model.SJFSE = decimal.Parse(row["SJFSE"].ToString());
                }
                if ((row["SSGDKCL"] != null) && (row["SSGDKCL"].ToString() != ""))
                {
                    model.SSGDKCL = decimal.Parse(row["SSGDKCL"].ToString());
                }
                if ((row["SSJE"] != null) && (row["SSJE"].ToString() != ""))
                {
                    model.SSJE = decimal.Parse(row["SSJE"].ToString());
                }
                if ((row["YQNDLJJZKCE"] != null) && (row["YQNDLJJZKCE"].ToString() != ""))
                {
                    model.YQNDLJJZKCE = decimal.Parse(row["YQNDLJJZKCE"].ToString());
                }
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but does not run it. It returns the SQL text as the key
        /// and the SqlParameter array, boxed as object, as the value, so DeleteAddTran can queue
        /// it.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A105050 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert for every column. The order of the parameter array matches the order
        /// of the placeholders, and values are assigned by index, so adding or moving a column
        /// means changing the column list, the placeholders, the array and the indexes together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105050 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A105050(");
            strSql.Append("BXH,LC,LJJZYHNDKCE,NSTZJE,SJFSE,SSGDKCL,SSJE,YQNDLJJZKCE,ZZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@LJJZYHNDKCE,@NSTZJE,@SJFSE,@SSGDKCL,@SSJE,@YQNDLJJZKCE,@ZZJE)");
            // Ints are declared with size 4 and decimals with size 9.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LJJZYHNDKCE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@SJFSE", SqlDbType.Decimal, 9), new SqlParameter("@SSGDKCL", SqlDbType.Decimal, 9), new SqlParameter("@SSJE", SqlDbType.Decimal, 9), new SqlParameter("@YQNDLJJZKCE", SqlDbType.Decimal, 9), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.LJJZYHNDKCE;
            parameters[3].Value = model.NSTZJE;
            parameters[4].Value = model.SJFSE;
            parameters[5].Value = model.SSGDKCL;
            parameters[6].Value = model.SSJE;
            parameters[7].Value = model.YQNDLJJZKCE;
            parameters[8].Value = model.ZZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
