/*
 * Reads and writes the OD_GL_Dwzfkxqkb table, keyed by BXH and LC, whose rows hold the text XM,
 * three decimals (BNZFJE, BNGLZFJE, SDSJE) and the integer SFYH. Single-row add, update, delete
 * and lookup run parameterized SQL through DbHelperSQL. GetList, GetRecordCount and GetListByPage
 * paste caller-given filter and ordering text straight into the query. DeleteAddTran swaps the
 * whole set of rows for one BXH by handing a delete command, followed by one insert per model, to
 * DbHelperSQL.ExecuteSqlTran. Deleting by BXH alone has no public method and is reached only
 * through DeleteAddTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_Dwzfkxqkb
    {
        /// <summary>
        /// Sends the delete for inBXH first, then one insert per element in list order; two models
        /// give three commands. Inserts take the BXH stored in each model, which may differ from
        /// inBXH. An empty list only deletes.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb> inLst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb g in inLst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // Each command is the SQL text paired with its SqlParameter array stored as object.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns DbHelperSQL.Exists applied to a count(1) of rows with this exact BXH and LC
        /// pair.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OD_GL_Dwzfkxqkb");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Writes all seven columns, key included, with XM sent as VarChar of size 50. Returns true
        /// only when ExecuteSql reports more than zero.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_Dwzfkxqkb(");
            strSql.Append("BXH,LC,XM,BNZFJE,BNGLZFJE,SDSJE,SFYH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XM,@BNZFJE,@BNGLZFJE,@SDSJE,@SFYH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 50), new SqlParameter("@BNZFJE", SqlDbType.Decimal, 9), new SqlParameter("@BNGLZFJE", SqlDbType.Decimal, 9), new SqlParameter("@SDSJE", SqlDbType.Decimal, 9), new SqlParameter("@SFYH", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XM;
            parameters[3].Value = model.BNZFJE;
            parameters[4].Value = model.BNGLZFJE;
            parameters[5].Value = model.SDSJE;
            parameters[6].Value = model.SFYH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Changes every non-key column of the row that matches the model's BXH and LC; BXH and LC
        /// stay as they are. If no row matches, the call returns false and adds nothing.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_GL_Dwzfkxqkb set ");
            strSql.Append("XM=@XM,");
            strSql.Append("BNZFJE=@BNZFJE,");
            strSql.Append("BNGLZFJE=@BNGLZFJE,");
            strSql.Append("SDSJE=@SDSJE,");
            strSql.Append("SFYH=@SFYH");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            // The key parameters come last in the array because they belong to the where clause;
            // binding is by name, so reordering them changes nothing.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@XM", SqlDbType.VarChar, 50), new SqlParameter("@BNZFJE", SqlDbType.Decimal, 9), new SqlParameter("@BNGLZFJE", SqlDbType.Decimal, 9), new SqlParameter("@SDSJE", SqlDbType.Decimal, 9), new SqlParameter("@SFYH", SqlDbType.Int, 4), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.XM;
            parameters[1].Value = model.BNZFJE;
            parameters[2].Value = model.BNGLZFJE;
            parameters[3].Value = model.SDSJE;
            parameters[4].Value = model.SFYH;
            parameters[5].Value = model.BXH;
            parameters[6].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Removes at most the rows with this exact key pair; returns false when none matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Dwzfkxqkb ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Turns a row from any of these queries into a model; a null row gives a model with every
        /// property at its default.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb();
            if (row != null)
            {
                // An empty ToString, as from DBNull, skips the assignment and leaves 0; other
                // non-numeric text makes int.Parse throw.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // XM is checked only for null, not for empty, so a DBNull XM becomes an empty
                // string rather than staying at its default.
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["BNZFJE"] != null) && (row["BNZFJE"].ToString() != ""))
                {
                    model.BNZFJE = decimal.Parse(row["BNZFJE"].ToString());
                }
                if ((row["BNGLZFJE"] != null) && (row["BNGLZFJE"].ToString() != ""))
                {
                    model.BNGLZFJE = decimal.Parse(row["BNGLZFJE"].ToString());
                }
                if ((row["SDSJE"] != null) && (row["SDSJE"].ToString() != ""))
                {
                    model.SDSJE = decimal.Parse(row["SDSJE"].ToString());
                }
                if ((row["SFYH"] != null) && (row["SFYH"].ToString() != ""))
                {
                    model.SFYH = int.Parse(row["SFYH"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere must be a full condition without the "where" keyword; blank text returns the
        /// whole table, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XM,BNZFJE,BNGLZFJE,SDSJE,SFYH ");
            strSql.Append(" FROM OD_GL_Dwzfkxqkb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Top values of 0 or less add no top clause. filedOrder is appended unconditionally, so an
        /// empty value leaves a bare "order by" that the database rejects.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BXH,LC,XM,BNZFJE,BNGLZFJE,SDSJE,SFYH ");
            strSql.Append(" FROM OD_GL_Dwzfkxqkb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Counts rows under the same raw filter as GetList. When GetSingle gives null, 0 is
        /// returned instead.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OD_GL_Dwzfkxqkb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Keeps the rows whose ROW_NUMBER, starting at 1, falls between startIndex and endIndex
        /// inclusive; 1 and 20 return the first twenty. Any non-blank orderby is written after
        /// "T.", and a blank one orders by LC descending. Both strings must be non-null.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from OD_GL_Dwzfkxqkb T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Mirrors Add but returns the SQL and its parameters instead of executing them, so
        /// DeleteAddTran can queue the insert.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_Dwzfkxqkb(");
            strSql.Append("BXH,LC,XM,BNZFJE,BNGLZFJE,SDSJE,SFYH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XM,@BNZFJE,@BNGLZFJE,@SDSJE,@SFYH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 50), new SqlParameter("@BNZFJE", SqlDbType.Decimal, 9), new SqlParameter("@BNGLZFJE", SqlDbType.Decimal, 9), new SqlParameter("@SDSJE", SqlDbType.Decimal, 9), new SqlParameter("@SFYH", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XM;
            parameters[3].Value = model.BNZFJE;
            parameters[4].Value = model.BNGLZFJE;
            parameters[5].Value = model.SDSJE;
            parameters[6].Value = model.SFYH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Deletes every LC under one BXH. It is only built here; DeleteAddTran runs it ahead of
        /// the inserts.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Dwzfkxqkb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Queries GetMaxID on BXH alone, ignoring LC.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_GL_Dwzfkxqkb");
        }

        /// <summary>
        /// Returns the first matching row mapped by DataRowToModel, or null when the key pair is
        /// absent.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Dwzfkxqkb GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select        BXH,LC,XM,BNZFJE,BNGLZFJE,SDSJE,SFYH from OD_GL_Dwzfkxqkb ");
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
    }
}
