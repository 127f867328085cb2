/*
 * Reads and writes rows of table OD_JMQYQSSDS_FZQCSYMXB through the static DbHelperSQL helper,
 * grouping rows by BXH and telling rows within a group apart by LC. GetModel and GetList run
 * SELECTs over the same fourteen columns, and DataRowToModel maps a row of that shape onto the
 * matching model class. DeleteAddTran replaces a BXH group by collecting the delete pair from
 * GetDeleteSql and one insert pair per model from GetAddSql, then passing the ordered list to
 * DbHelperSQL.ExecuteSqlTran. No fields are kept, so calls are independent of one another.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_JMQYQSSDS_FZQCSYMXB
    {
        /// <summary>
        /// Deletes the whole BXH group regardless of LC; the result is true only when at least one
        /// row was affected, so a BXH with no rows returns false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_JMQYQSSDS_FZQCSYMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Uses BXH and LC together as the lookup key; only the first returned row is mapped and no
        /// match gives null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,SKSSSQ,TBSJ1,TBSJ2,HC,XM,ZMJZ,JSJC,QCJE,FZQCSY,BY1,BY2,BY3 from OD_JMQYQSSDS_FZQCSYMXB ");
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
        /// The delete pair is added before any insert pair, so rows already stored under inBXH are
        /// gone before the new ones are written; reversing that order would let the delete remove
        /// the fresh inserts. With an empty lst the call just clears the group. The models' own BXH
        /// values go into the inserts unchanged.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The caller's strWhere text becomes the where clause verbatim, for example "BXH=12" gives
        /// "... FROM OD_JMQYQSSDS_FZQCSYMXB  where BXH=12"; a blank string drops the clause and
        /// returns the whole table. A null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,SKSSSQ,TBSJ1,TBSJ2,HC,XM,ZMJZ,JSJC,QCJE,FZQCSY,BY1,BY2,BY3 ");
            strSql.Append(" FROM OD_JMQYQSSDS_FZQCSYMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Needs a row holding all fourteen selected columns; null gives a model with default
        /// values instead of an exception.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB();
            if (row != null)
            {
                // DBNull turns into "" through ToString, so a NULL key column skips int.Parse and
                // keeps the model default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // SKSSSQ is a plain string copy; a NULL becomes "" on the model.
                if (row["SKSSSQ"] != null)
                {
                    model.SKSSSQ = row["SKSSSQ"].ToString();
                }
                // TBSJ1 is parsed as a date, whereas TBSJ2 below is kept as text.
                if ((row["TBSJ1"] != null) && (row["TBSJ1"].ToString() != ""))
                {
                    model.TBSJ1 = DateTime.Parse(row["TBSJ1"].ToString());
                }
                if (row["TBSJ2"] != null)
                {
                    model.TBSJ2 = row["TBSJ2"].ToString();
                }
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
                // The four amount columns, ZMJZ, JSJC, QCJE and FZQCSY, use the same
                // empty-check-then-decimal.Parse pattern, so a NULL amount stays at the model
                // default instead of failing to parse.
                if ((row["ZMJZ"] != null) && (row["ZMJZ"].ToString() != ""))
                {
                    model.ZMJZ = decimal.Parse(row["ZMJZ"].ToString());
                }
                if ((row["JSJC"] != null) && (row["JSJC"].ToString() != ""))
                {
                    model.JSJC = decimal.Parse(row["JSJC"].ToString());
                }
                if ((row["QCJE"] != null) && (row["QCJE"].ToString() != ""))
                {
                    model.QCJE = decimal.Parse(row["QCJE"].ToString());
                }
                if ((row["FZQCSY"] != null) && (row["FZQCSY"].ToString() != ""))
                {
                    model.FZQCSY = decimal.Parse(row["FZQCSY"].ToString());
                }
                // The BY columns are copied as text with no empty check.
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns, without executing, the SQL text as Key and the SqlParameter array boxed as
        /// object as Value, which is the pair form DeleteAddTran collects.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_JMQYQSSDS_FZQCSYMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, without executing, the insert for one model. Parameters are matched to the array
        /// by position, so the column list, the placeholder list, the array and the index
        /// assignments must stay in the same order; strings are declared VarChar of size 200, TBSJ1
        /// DateTime, and the amounts Decimal.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_JMQYQSSDS_FZQCSYMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_JMQYQSSDS_FZQCSYMXB(");
            strSql.Append("BXH,LC,SKSSSQ,TBSJ1,TBSJ2,HC,XM,ZMJZ,JSJC,QCJE,FZQCSY,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@SKSSSQ,@TBSJ1,@TBSJ2,@HC,@XM,@ZMJZ,@JSJC,@QCJE,@FZQCSY,@BY1,@BY2,@BY3)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SKSSSQ", SqlDbType.VarChar, 200), new SqlParameter("@TBSJ1", SqlDbType.DateTime), new SqlParameter("@TBSJ2", SqlDbType.VarChar, 200), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@ZMJZ", SqlDbType.Decimal, 9), new SqlParameter("@JSJC", SqlDbType.Decimal, 9), new SqlParameter("@QCJE", SqlDbType.Decimal, 9), new SqlParameter("@FZQCSY", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.SKSSSQ;
            parameters[3].Value = model.TBSJ1;
            parameters[4].Value = model.TBSJ2;
            parameters[5].Value = model.HC;
            parameters[6].Value = model.XM;
            parameters[7].Value = model.ZMJZ;
            parameters[8].Value = model.JSJC;
            parameters[9].Value = model.QCJE;
            parameters[10].Value = model.FZQCSY;
            parameters[11].Value = model.BY1;
            parameters[12].Value = model.BY2;
            parameters[13].Value = model.BY3;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
