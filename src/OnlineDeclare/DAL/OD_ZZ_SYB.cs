/*
 * Keeps the OD_ZZ_SYB rows that share a BXH. Reads go through GetList, which returns a DataSet,
 * and DataRowToModel, which maps one row of it. Writes either delete one BXH group directly with
 * Delete or replace the group through DeleteAddTran. DeleteAddTran gathers the text-and-parameters
 * pairs built by GetDeleteSql and GetAddSql and hands them to DbHelperSQL.ExecuteSqlTran in one
 * call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_SYB
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. Returns true only when ExecuteSql
        /// reports more than zero affected rows, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_SYB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The delete goes first in the list, then one insert per item in list order, so three
        /// items give four commands. An empty list leaves only the delete, which clears the group.
        /// Items keep their own BXH; this method does not set it to inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_SYB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_SYB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BYS,BNLJ,TYPE ");
            strSql.Append(" FROM OD_ZZ_SYB ");
            // strWhere is raw condition text placed after "where". An empty or whitespace value
            // returns the whole table, and a null value throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_SYB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_SYB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_SYB();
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
                if ((row["BYS"] != null) && (row["BYS"].ToString() != ""))
                {
                    model.BYS = decimal.Parse(row["BYS"].ToString());
                }
                if ((row["BNLJ"] != null) && (row["BNLJ"].ToString() != ""))
                {
                    model.BNLJ = decimal.Parse(row["BNLJ"].ToString());
                }
                if ((row["TYPE"] != null) && (row["TYPE"].ToString() != ""))
                {
                    // The column is TYPE but the model property is Type; GetAddSql reads the same
                    // property back.
                    model.Type = int.Parse(row["TYPE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Key holds the SQL text and Value holds the SqlParameter array typed as object, so
        /// whoever runs the pair has to cast Value back to SqlParameter[].
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_SYB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_SYB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_SYB(");
            strSql.Append("BXH,LC,BYS,BNLJ,TYPE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BYS,@BNLJ,@TYPE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BYS", SqlDbType.Decimal, 9), new SqlParameter("@BNLJ", SqlDbType.Decimal, 9), new SqlParameter("@TYPE", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BYS;
            parameters[3].Value = model.BNLJ;
            parameters[4].Value = model.Type;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
