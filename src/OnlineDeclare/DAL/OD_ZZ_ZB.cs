/*
 * Reads and writes OD_ZZ_ZB, whose rows hold four decimal figures for each BXH and LC pair.
 * GetModel is the single lookup by both keys and passes the first matching row to DataRowToModel,
 * while GetList returns unmapped rows for a free-text condition. Writes either delete all rows of
 * a BXH through Delete or replace them through DeleteAddTran, which sends GetDeleteSql's pair
 * ahead of one GetAddSql pair per model to DbHelperSQL.ExecuteSqlTran. No state is shared between
 * methods beyond the table itself.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_ZB
    {
        /// <summary>
        /// Looks up one row by both keys; GetModel(5, 1) runs "where BXH=5 and LC=1". It returns
        /// null when nothing matches, and when several rows match only the first one returned is
        /// mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JZJTBNLJ,JZJTBYS,YBBNLJ,YBBYS from OD_ZZ_ZB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the DataSet is read, and an empty result falls through to
            // the null return.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Deletes every LC row under the BXH and returns false if nothing matched, since the
        /// affected count must exceed zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_ZB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Delete first, then one insert per model. An empty lst only clears the BXH, and each
        /// model supplies its own BXH for the insert.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JZJTBNLJ,JZJTBYS,YBBNLJ,YBBYS ");
            strSql.Append(" FROM OD_ZZ_ZB ");
            // A null strWhere throws from Trim, and a blank one returns all rows of OD_ZZ_ZB.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB();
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
                // The four figures are decimals, so each one skips DBNull through the empty-string
                // check before decimal.Parse reads it.
                if ((row["JZJTBNLJ"] != null) && (row["JZJTBNLJ"].ToString() != ""))
                {
                    model.JZJTBNLJ = decimal.Parse(row["JZJTBNLJ"].ToString());
                }
                if ((row["JZJTBYS"] != null) && (row["JZJTBYS"].ToString() != ""))
                {
                    model.JZJTBYS = decimal.Parse(row["JZJTBYS"].ToString());
                }
                if ((row["YBBNLJ"] != null) && (row["YBBNLJ"].ToString() != ""))
                {
                    model.YBBNLJ = decimal.Parse(row["YBBNLJ"].ToString());
                }
                if ((row["YBBYS"] != null) && (row["YBBYS"].ToString() != ""))
                {
                    model.YBBYS = decimal.Parse(row["YBBYS"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_ZB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // Returns the delete text with its parameter array boxed as object, ready to be placed
            // first in DeleteAddTran's command list.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_ZB(");
            strSql.Append("BXH,LC,JZJTBNLJ,JZJTBYS,YBBNLJ,YBBYS)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JZJTBNLJ,@JZJTBYS,@YBBNLJ,@YBBYS)");
            // Parameter indexes 0 to 5 follow the insert's column order, and the keys are Int with
            // size 4 while the four figures are Decimal with size 9.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JZJTBNLJ", SqlDbType.Decimal, 9), new SqlParameter("@JZJTBYS", SqlDbType.Decimal, 9), new SqlParameter("@YBBNLJ", SqlDbType.Decimal, 9), new SqlParameter("@YBBYS", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JZJTBNLJ;
            parameters[3].Value = model.JZJTBYS;
            parameters[4].Value = model.YBBNLJ;
            parameters[5].Value = model.YBBYS;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
