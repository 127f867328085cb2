/*
 * Reads and writes rows of table OD_ZZ_ZCFZB, where several rows share one BXH and each row
 * carries LC, NCS, QMS and TYPE. Delete removes a BXH's rows at once. DeleteAddTran builds a list
 * of (SQL text, SqlParameter[]) pairs, one delete from GetDeleteSql followed by one insert per
 * model from GetAddSql, and passes it to DbHelperSQL.ExecuteSqlTran. GetList returns chosen rows
 * as a DataSet, and DataRowToModel turns one of those rows into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_ZCFZB
    {
        /// <summary>
        /// Returns true when the count from ExecuteSql is above zero, so a BXH with no rows gives
        /// false rather than an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_ZCFZB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The delete must stay first in the list: if it came after the inserts, it would also
        /// remove any new row whose BXH equals inBXH. An empty lst leaves only the delete. The
        /// models' own BXH values are written unchanged and are not set to inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZCFZB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZCFZB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NCS,QMS,TYPE ");
            strSql.Append(" FROM OD_ZZ_ZCFZB ");
            // strWhere is placed after WHERE verbatim, so it must be a complete condition. A blank
            // string returns the whole table, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row, or a column that is empty or DBNull (whose ToString is an empty string),
        /// leaves that property at its default. Parsing uses the current culture; for example, a
        /// TYPE of "2" sets Type to 2.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZCFZB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZCFZB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZCFZB();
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
                if ((row["NCS"] != null) && (row["NCS"].ToString() != ""))
                {
                    model.NCS = decimal.Parse(row["NCS"].ToString());
                }
                if ((row["QMS"] != null) && (row["QMS"].ToString() != ""))
                {
                    model.QMS = decimal.Parse(row["QMS"].ToString());
                }
                if ((row["TYPE"] != null) && (row["TYPE"].ToString() != ""))
                {
                    model.Type = int.Parse(row["TYPE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same statement as Delete but does not run it. The pair's value is the
        /// SqlParameter array, typed as object so it fits the list that ExecuteSqlTran takes.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_ZCFZB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZCFZB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_ZCFZB(");
            strSql.Append("BXH,LC,NCS,QMS,TYPE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@NCS,@QMS,@TYPE)");
            // The parameters follow the column order BXH, LC, NCS, QMS, TYPE, and model.Type feeds
            // TYPE. The decimal parameters get size 9 only; precision and scale are not set here.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NCS", SqlDbType.Decimal, 9), new SqlParameter("@QMS", SqlDbType.Decimal, 9), new SqlParameter("@TYPE", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NCS;
            parameters[3].Value = model.QMS;
            parameters[4].Value = model.Type;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
