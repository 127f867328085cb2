/*
 * Maps table OD_XF_Com_Fjsfb_2 to and from its model type by building SQL Server statements that
 * DbHelperSQL runs. Reads go through GetModel for one BXH and LC pair, or through GetList for a
 * condition the caller writes. DataRowToModel turns each returned DataRow into a model. Writes
 * either remove all rows of one BXH at once with Delete, or go through DeleteAddTran.
 * DeleteAddTran asks GetDeleteSql and GetAddSql for statement and parameter pairs and passes the
 * whole list to DbHelperSQL.ExecuteSqlTran, with the delete first. No instance state is kept, so
 * one object can serve any number of calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_Com_Fjsfb_2
    {
        /// <summary>
        /// Removes every row whose BXH matches, whatever its LC, and returns true only when the
        /// count DbHelperSQL.ExecuteSql returns is above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_Com_Fjsfb_2 ");
            strSql.Append(" where BXH=@BXH ");
            // The statement text and its single @BXH parameter are the same as those GetDeleteSql
            // builds, but here they run at once instead of being queued for DeleteAddTran.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up the row keyed by both BXH and LC and converts it with DataRowToModel. It
        /// returns null when nothing matches, and if several rows share the pair, only the first
        /// one in the result set is used.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQYBTSE,BQYJSE,BQYNSE,BY1,BY2,BY3,BY4,BY5,HJ,JME,JMXZDM,JMXZMC,MDSE,SFZLX,SFZMC,SLHZSL,XFSE,YBZZS,YYSE from OD_XF_Com_Fjsfb_2 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // The command holds a single select, so its rows are in the first table of the
            // DataSet, which is the only one read.
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the stored rows for inBXH with the rows in lst. It queues one delete and then
        /// one insert per list item, in list order, and hands the list to
        /// DbHelperSQL.ExecuteSqlTran. An empty list sends only the delete. A null list throws
        /// NullReferenceException at the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is queued ahead of the inserts so that, when the commands run in list
            // order, it cannot remove rows just inserted under the same BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_2 g in lst)
            {
                // Each insert takes BXH from its own model, not from inBXH, so the caller keeps
                // the two in step; only rows of inBXH are cleared by the delete.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns every row with all listed columns, filtered by strWhere when it holds any
        /// non-blank text. That text is appended verbatim after " where ", so it must be a valid
        /// SQL condition on this table's columns. A null strWhere throws NullReferenceException at
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQYBTSE,BQYJSE,BQYNSE,BY1,BY2,BY3,BY4,BY5,HJ,JME,JMXZDM,JMXZMC,MDSE,SFZLX,SFZMC,SLHZSL,XFSE,YBZZS,YYSE ");
            strSql.Append(" FROM OD_XF_Com_Fjsfb_2 ");
            if (strWhere.Trim() != "")
            {
                // For example, strWhere "BXH=12 and LC=1" yields "... FROM OD_XF_Com_Fjsfb_2
                // where BXH=12 and LC=1". A string of only spaces adds no clause, so all rows come
                // back.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies one row into a new model, reading each column by name. A null row gives a model
        /// left at its initial values. Every column named here must exist in the row's table, or
        /// the DataRow indexer throws ArgumentException. Rows from GetList or GetModel fit, because
        /// both select this same column list.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_2();
            if (row != null)
            {
                // For a SQL NULL the DataRow indexer returns DBNull.Value, not null, and its
                // ToString is empty. The empty-string test is therefore what skips NULL numeric
                // columns and keeps the model's initial value. Non-numeric text makes int.Parse
                // throw FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQYBTSE"] != null) && (row["BQYBTSE"].ToString() != ""))
                {
                    model.BQYBTSE = decimal.Parse(row["BQYBTSE"].ToString());
                }
                if ((row["BQYJSE"] != null) && (row["BQYJSE"].ToString() != ""))
                {
                    model.BQYJSE = decimal.Parse(row["BQYJSE"].ToString());
                }
                if ((row["BQYNSE"] != null) && (row["BQYNSE"].ToString() != ""))
                {
                    model.BQYNSE = decimal.Parse(row["BQYNSE"].ToString());
                }
                // Text columns have no empty-string test, so a NULL BY1 reaches the model as an
                // empty string rather than null; the same holds for the other text columns below.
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
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
                // The stored decimal is turned to text by its own ToString and read back by
                // decimal.Parse, both under the current culture, so a value such as 1234.50 comes
                // through unchanged.
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["JME"] != null) && (row["JME"].ToString() != ""))
                {
                    model.JME = decimal.Parse(row["JME"].ToString());
                }
                if (row["JMXZDM"] != null)
                {
                    model.JMXZDM = row["JMXZDM"].ToString();
                }
                if (row["JMXZMC"] != null)
                {
                    model.JMXZMC = row["JMXZMC"].ToString();
                }
                if ((row["MDSE"] != null) && (row["MDSE"].ToString() != ""))
                {
                    model.MDSE = decimal.Parse(row["MDSE"].ToString());
                }
                if (row["SFZLX"] != null)
                {
                    model.SFZLX = row["SFZLX"].ToString();
                }
                if (row["SFZMC"] != null)
                {
                    model.SFZMC = row["SFZMC"].ToString();
                }
                if ((row["SLHZSL"] != null) && (row["SLHZSL"].ToString() != ""))
                {
                    model.SLHZSL = decimal.Parse(row["SLHZSL"].ToString());
                }
                if ((row["XFSE"] != null) && (row["XFSE"].ToString() != ""))
                {
                    model.XFSE = decimal.Parse(row["XFSE"].ToString());
                }
                if ((row["YBZZS"] != null) && (row["YBZZS"].ToString() != ""))
                {
                    model.YBZZS = decimal.Parse(row["YBZZS"].ToString());
                }
                if ((row["YYSE"] != null) && (row["YYSE"].ToString() != ""))
                {
                    model.YYSE = decimal.Parse(row["YYSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the delete for all rows of inBXH without running it. The result pairs the SQL
        /// text (key) with a one-element SqlParameter array boxed as object (value), which is the
        /// shape DeleteAddTran collects for DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_Com_Fjsfb_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, without running it, an insert of all 21 columns taken from model. Values are set
        /// by array index, not by parameter name. So the i-th parameter, the i-th name in the
        /// column list, the i-th name in the values list and the i-th assignment below must all
        /// refer to the same column. Adding a column means editing all four together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Fjsfb_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_Com_Fjsfb_2(");
            strSql.Append("BXH,LC,BQYBTSE,BQYJSE,BQYNSE,BY1,BY2,BY3,BY4,BY5,HJ,JME,JMXZDM,JMXZMC,MDSE,SFZLX,SFZMC,SLHZSL,XFSE,YBZZS,YYSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQYBTSE,@BQYJSE,@BQYNSE,@BY1,@BY2,@BY3,@BY4,@BY5,@HJ,@JME,@JMXZDM,@JMXZMC,@MDSE,@SFZLX,@SFZMC,@SLHZSL,@XFSE,@YBZZS,@YYSE)");
            // A new SqlParameter array is made on every call, so the pairs queued by DeleteAddTran
            // share no parameter objects; a SqlParameter cannot belong to two command parameter
            // collections at once.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQYBTSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYJSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYNSE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@JME", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@MDSE", SqlDbType.Decimal, 9), new SqlParameter("@SFZLX", SqlDbType.VarChar, 200), new SqlParameter("@SFZMC", SqlDbType.VarChar, 200), new SqlParameter("@SLHZSL", SqlDbType.Decimal, 9), new SqlParameter("@XFSE", SqlDbType.Decimal, 9), new SqlParameter("@YBZZS", SqlDbType.Decimal, 9), new SqlParameter("@YYSE", SqlDbType.Decimal, 9) };
            // Model values are copied into the parameters as they stand; nothing here checks,
            // rounds or converts them before they are sent.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQYBTSE;
            parameters[3].Value = model.BQYJSE;
            parameters[4].Value = model.BQYNSE;
            parameters[5].Value = model.BY1;
            parameters[6].Value = model.BY2;
            parameters[7].Value = model.BY3;
            parameters[8].Value = model.BY4;
            parameters[9].Value = model.BY5;
            parameters[10].Value = model.HJ;
            parameters[11].Value = model.JME;
            parameters[12].Value = model.JMXZDM;
            parameters[13].Value = model.JMXZMC;
            parameters[14].Value = model.MDSE;
            parameters[15].Value = model.SFZLX;
            parameters[16].Value = model.SFZMC;
            parameters[17].Value = model.SLHZSL;
            parameters[18].Value = model.XFSE;
            parameters[19].Value = model.YBZZS;
            parameters[20].Value = model.YYSE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
