/*
 * Reads, deletes and rewrites rows of the OD_ZZ_YJ_0 table, keyed by the integer BXH, and converts
 * between DataRow objects and the OD_ZZ_YJ_0 model. GetDeleteSql and GetAddSql only build SQL text
 * paired with its SqlParameter array. DeleteAddTran gathers one delete and one insert per model
 * into a list and hands that list to DbHelperSQL.ExecuteSqlTran in a single call. GetList returns
 * raw rows, which DataRowToModel turns into models one at a time, and no state is kept between
 * calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_YJ_0
    {
        /// <summary>
        /// Removes every row with the given BXH and returns true when DbHelperSQL.ExecuteSql
        /// reports more than zero affected rows, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_YJ_0 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The delete goes first in the list, so the inserts replace the rows stored under inBXH
        /// rather than add to them, and an empty lst leaves only the delete. Each insert uses the
        /// BXH held by its own model, which is not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YJ_0> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YJ_0 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,SFYBJSFF,XMBH,XMMC,XMDZ ");
            strSql.Append(" FROM OD_ZZ_YJ_0 ");
            // strWhere must not be null, since Trim is called on it; a whitespace-only value such
            // as "  " trims to "" and selects the whole table.
            if (strWhere.Trim() != "")
            {
                // The condition is appended as raw text, so "LC=1" yields "... FROM OD_ZZ_YJ_0
                // where LC=1".
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YJ_0 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YJ_0 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YJ_0();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is empty, so the int field
                // keeps its default instead of int.Parse failing on "".
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns have no empty check, so a NULL column is stored on the model as an
                // empty string.
                if (row["SFYBJSFF"] != null)
                {
                    model.SFYBJSFF = row["SFYBJSFF"].ToString();
                }
                if (row["XMBH"] != null)
                {
                    model.XMBH = row["XMBH"].ToString();
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if (row["XMDZ"] != null)
                {
                    model.XMDZ = row["XMDZ"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_YJ_0 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // The value slot carries the SqlParameter array boxed as object, which is the pair
            // shape that DeleteAddTran collects for ExecuteSqlTran.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YJ_0 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_YJ_0(");
            strSql.Append("BXH,LC,SFYBJSFF,XMBH,XMMC,XMDZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@SFYBJSFF,@XMBH,@XMMC,@XMDZ)");
            // The parameter order must match the column list and placeholders above, and the four
            // text parameters are declared VarChar with size 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SFYBJSFF", SqlDbType.VarChar, 200), new SqlParameter("@XMBH", SqlDbType.VarChar, 200), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@XMDZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.SFYBJSFF;
            parameters[3].Value = model.XMBH;
            parameters[4].Value = model.XMMC;
            parameters[5].Value = model.XMDZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
