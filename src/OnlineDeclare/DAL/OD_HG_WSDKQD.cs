/*
 * Reads and writes rows of table OD_HG_WSDKQD through the static DbHelperSQL helper, using BXH as
 * the group key and the pair BXH plus LC to pick a single row. Queries come back as DataSets, and
 * DataRowToModel turns one row into an OD_HG_WSDKQD model object. Writes that replace or clear a
 * group are built as ordered (SQL text, SqlParameter[]) pairs by GetDeleteSql,
 * GetDeleteSqlDeleteAddTranzt and GetAddSql, then handed to DbHelperSQL.ExecuteSqlTran in a single
 * call. The class has no fields, so instances share no state between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_HG_WSDKQD
    {
        /// <summary>
        /// Removes every row with the given BXH, whatever its LC, and returns true when the
        /// affected-row count is above zero; for example three rows under BXH 7 give a count of 3
        /// and true, while a BXH with no rows gives 0 and false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_HG_WSDKQD ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Matches on both BXH and LC; if the query returns several rows only the first is mapped,
        /// and an empty result gives null rather than an empty model, so callers must check for
        /// null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BZ,DJXH,JKSHM,KADM,KAMC,NSRSBH,SKJE,TFRQ,ZT from OD_HG_WSDKQD ");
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
        /// Replaces the whole BXH group: the delete for inBXH is put first in the list so it cannot
        /// remove the rows the later inserts add. An empty lst leaves only the delete, which clears
        /// the group. Inserted rows keep the BXH each model carries; this method does not compare
        /// it with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Wraps the ZT delete as a one-command list so it goes through the same ExecuteSqlTran
        /// path as DeleteAddTran; nothing is inserted afterwards.
        /// </summary>
        public void DeleteAddTranzt(int zt)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSqlDeleteAddTranzt(zt));
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended after " where " exactly as given, so the caller writes the full
        /// predicate text, such as "BXH=7 and LC&gt;1"; an empty or whitespace-only string returns
        /// the whole table. strWhere must not be null, because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BZ,DJXH,JKSHM,KADM,KAMC,NSRSBH,SKJE,TFRQ,ZT ");
            strSql.Append(" FROM OD_HG_WSDKQD ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Works for any row that has these eleven columns, such as rows from GetModel or GetList;
        /// a row lacking one of them makes the indexer throw. A null row yields a model left at its
        /// default field values.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD model = new Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is "", so the empty-string
                // test skips int.Parse and leaves the field at its default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns have no empty-string test, so a NULL in BZ becomes "" on the model
                // rather than null.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if (row["DJXH"] != null)
                {
                    model.DJXH = row["DJXH"].ToString();
                }
                if (row["JKSHM"] != null)
                {
                    model.JKSHM = row["JKSHM"].ToString();
                }
                if (row["KADM"] != null)
                {
                    model.KADM = row["KADM"].ToString();
                }
                if (row["KAMC"] != null)
                {
                    model.KAMC = row["KAMC"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                // The amount goes through its string form and back under the current culture; a
                // stored 12.50 becomes "12.50" and then 12.50m.
                if ((row["SKJE"] != null) && (row["SKJE"].ToString() != ""))
                {
                    model.SKJE = decimal.Parse(row["SKJE"].ToString());
                }
                if ((row["TFRQ"] != null) && (row["TFRQ"].ToString() != ""))
                {
                    // DateTime.Parse reads the text that ToString just produced, so the round trip
                    // depends on both using the same culture settings.
                    model.TFRQ = DateTime.Parse(row["TFRQ"].ToString());
                }
                if (row["ZT"] != null)
                {
                    model.ZT = row["ZT"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the BXH delete as a pair of SQL text (Key) and its SqlParameter array boxed as
        /// object (Value), the shape ExecuteSqlTran takes, without running anything.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_HG_WSDKQD ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Same pair shape as GetDeleteSql but matching rows on ZT, so it can clear rows across
        /// several BXH groups at once.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSqlDeleteAddTranzt(int zt)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_HG_WSDKQD ");
            strSql.Append(" where ZT=@ZT ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ZT", SqlDbType.Int, 4) };
            parameters[0].Value = zt;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the insert for one model without running it. The column list, the placeholder
        /// list and the parameter array share one order, and the Value assignments below index into
        /// that array by position, so adding or moving a column means changing all four places
        /// together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_HG_WSDKQD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_HG_WSDKQD(");
            strSql.Append("BXH,LC,BZ,DJXH,JKSHM,KADM,KAMC,NSRSBH,SKJE,TFRQ,ZT)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BZ,@DJXH,@JKSHM,@KADM,@KAMC,@NSRSBH,@SKJE,@TFRQ,@ZT)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@DJXH", SqlDbType.VarChar, 200), new SqlParameter("@JKSHM", SqlDbType.VarChar, 200), new SqlParameter("@KADM", SqlDbType.VarChar, 200), new SqlParameter("@KAMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@SKJE", SqlDbType.Decimal, 9), new SqlParameter("@TFRQ", SqlDbType.DateTime), new SqlParameter("@ZT", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BZ;
            parameters[3].Value = model.DJXH;
            parameters[4].Value = model.JKSHM;
            parameters[5].Value = model.KADM;
            parameters[6].Value = model.KAMC;
            parameters[7].Value = model.NSRSBH;
            parameters[8].Value = model.SKJE;
            parameters[9].Value = model.TFRQ;
            parameters[10].Value = model.ZT;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
