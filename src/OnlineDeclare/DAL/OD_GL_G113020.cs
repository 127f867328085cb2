/*
 * Handles table OD_GL_G113020 and its same-named Model class: rows carry int keys BXH and LC, text
 * HFBZSM and RQ, and five decimal amounts. Single-shot operations (Delete, both GetModel
 * overloads, GetList) send their SQL straight to DbHelperSQL. GetDeleteSql and GetAddSql return
 * unexecuted SQL-and-parameter pairs instead; DeleteAddTran strings these together, delete first
 * and then one insert per model, and passes the list in one call. Rows coming back from queries
 * are converted to models by DataRowToModel alone.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G113020
    {
        /// <summary>
        /// Matches on BXH only, so every LC row under it is removed. The method returns true when
        /// at least one row went, and false when the BXH had none.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G113020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Without an ORDER BY, a BXH holding several LC rows yields a model from whichever row the
        /// server lists first. When nothing matches, the result is null, not an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G113020 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HFBZSM,HJ,JNFGNJY,JNGNJY,JWFGNJY,JWGNJY,RQ from OD_GL_G113020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Because the delete precedes the inserts in cmdList, the inserts are not wiped and the
        /// result is a full replacement of inBXH's rows. A lst with no items only deletes. Each
        /// inserted row keeps the BXH set on its model, whether or not it equals inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G113020> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G113020 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G113020 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HFBZSM,HJ,JNFGNJY,JNGNJY,JWFGNJY,JWGNJY,RQ from OD_GL_G113020 ");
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
        /// Any non-blank strWhere is appended unchanged after WHERE. Whitespace alone counts as
        /// blank and returns all rows, while a null argument throws a NullReferenceException from
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HFBZSM,HJ,JNFGNJY,JNGNJY,JWFGNJY,JWGNJY,RQ ");
            strSql.Append(" FROM OD_GL_G113020 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// With a null row, the returned model holds only constructor defaults. Cells pass through
        /// ToString, where DBNull yields "", so numeric fields stay at their defaults for such
        /// cells while HFBZSM and RQ are set to "". Every one of the nine columns must exist in the
        /// row's table, or the indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G113020 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G113020 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G113020();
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
                if (row["HFBZSM"] != null)
                {
                    model.HFBZSM = row["HFBZSM"].ToString();
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    // Parsing uses the current culture, the same one ToString used, so a value
                    // such as 0.75 comes back as 0.75.
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["JNFGNJY"] != null) && (row["JNFGNJY"].ToString() != ""))
                {
                    model.JNFGNJY = decimal.Parse(row["JNFGNJY"].ToString());
                }
                if ((row["JNGNJY"] != null) && (row["JNGNJY"].ToString() != ""))
                {
                    model.JNGNJY = decimal.Parse(row["JNGNJY"].ToString());
                }
                if ((row["JWFGNJY"] != null) && (row["JWFGNJY"].ToString() != ""))
                {
                    model.JWFGNJY = decimal.Parse(row["JWFGNJY"].ToString());
                }
                if ((row["JWGNJY"] != null) && (row["JWGNJY"].ToString() != ""))
                {
                    model.JWGNJY = decimal.Parse(row["JWGNJY"].ToString());
                }
                if (row["RQ"] != null)
                {
                    model.RQ = row["RQ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Produces the delete statement for inBXH without executing it. The parameter array is
        /// carried as the object half of the pair that DeleteAddTran feeds to ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G113020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The nine parameter slots follow the column order in the INSERT text. The amounts go as
        /// Decimal and HFBZSM and RQ as VarChar, matching how DataRowToModel reads them back.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G113020 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G113020(");
            strSql.Append("BXH,LC,HFBZSM,HJ,JNFGNJY,JNGNJY,JWFGNJY,JWGNJY,RQ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HFBZSM,@HJ,@JNFGNJY,@JNGNJY,@JWFGNJY,@JWGNJY,@RQ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HFBZSM", SqlDbType.VarChar, 200), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@JNFGNJY", SqlDbType.Decimal, 9), new SqlParameter("@JNGNJY", SqlDbType.Decimal, 9), new SqlParameter("@JWFGNJY", SqlDbType.Decimal, 9), new SqlParameter("@JWGNJY", SqlDbType.Decimal, 9), new SqlParameter("@RQ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HFBZSM;
            parameters[3].Value = model.HJ;
            parameters[4].Value = model.JNFGNJY;
            parameters[5].Value = model.JNGNJY;
            parameters[6].Value = model.JWFGNJY;
            parameters[7].Value = model.JWGNJY;
            parameters[8].Value = model.RQ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
