/*
 * Reads and rewrites rows of table OD_ZZ_CDD_HZ1. Apart from the integers BXH and LC, all of its
 * columns are handled as text. GetList returns the rows, and DataRowToModel copies each column
 * into a model, parsing only the two integers. DeleteAddTran queues the group delete from
 * GetDeleteSql and one GetAddSql insert per model, then runs the list through
 * DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_HZ1
    {
        /// <summary>
        /// The delete precedes the inserts so they are kept. An empty list removes the group
        /// outright. Each insert keeps its model's own BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // DataRowToModel indexes each of these nine names, so a name dropped here makes it
            // throw.
            strSql.Append("select BXH,LC,BSRY,DUHM,FDDBRXM,KHYH,LXDH,YHZH,YYDZ ");
            strSql.Append(" FROM OD_ZZ_CDD_HZ1 ");
            // A null strWhere fails on Trim. A blank one returns the full table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ1();
            if (row != null)
            {
                // Only BXH and LC are parsed, and only when their text is non-empty. A NULL value
                // leaves the property as the new model had it.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // The seven text columns are tested only for null. Since a NULL cell holds DBNull,
                // it is stored in the model as "".
                if (row["BSRY"] != null)
                {
                    model.BSRY = row["BSRY"].ToString();
                }
                if (row["DUHM"] != null)
                {
                    model.DUHM = row["DUHM"].ToString();
                }
                if (row["FDDBRXM"] != null)
                {
                    model.FDDBRXM = row["FDDBRXM"].ToString();
                }
                if (row["KHYH"] != null)
                {
                    model.KHYH = row["KHYH"].ToString();
                }
                if (row["LXDH"] != null)
                {
                    model.LXDH = row["LXDH"].ToString();
                }
                if (row["YHZH"] != null)
                {
                    model.YHZH = row["YHZH"].ToString();
                }
                if (row["YYDZ"] != null)
                {
                    model.YYDZ = row["YYDZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the group delete keyed on BXH. It runs only when a caller executes the returned
        /// pair.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_HZ1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_HZ1(");
            strSql.Append("BXH,LC,BSRY,DUHM,FDDBRXM,KHYH,LXDH,YHZH,YYDZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BSRY,@DUHM,@FDDBRXM,@KHYH,@LXDH,@YHZH,@YYDZ)");
            // Two Int parameters followed by seven VarChar(200) ones, in insert-column order. The
            // index assignments below depend on that order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BSRY", SqlDbType.VarChar, 200), new SqlParameter("@DUHM", SqlDbType.VarChar, 200), new SqlParameter("@FDDBRXM", SqlDbType.VarChar, 200), new SqlParameter("@KHYH", SqlDbType.VarChar, 200), new SqlParameter("@LXDH", SqlDbType.VarChar, 200), new SqlParameter("@YHZH", SqlDbType.VarChar, 200), new SqlParameter("@YYDZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BSRY;
            parameters[3].Value = model.DUHM;
            parameters[4].Value = model.FDDBRXM;
            parameters[5].Value = model.KHYH;
            parameters[6].Value = model.LXDH;
            parameters[7].Value = model.YHZH;
            parameters[8].Value = model.YYDZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
