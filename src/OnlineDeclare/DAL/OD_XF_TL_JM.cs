/*
 * Handles the rows of table OD_XF_TL_JM, keyed by BXH, with LC and four decimal columns. Reading
 * runs a filtered select through DbHelperSQL.Query and maps each DataRow to a model. Writing
 * builds a delete pair for a BXH and one insert pair per model. DeleteAddTran puts the delete
 * first and the inserts after it in one list for DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_TL_JM
    {
        /// <summary>
        /// The result is that the stored rows for inBXH become exactly lst. For inBXH 3 and a list
        /// of one, the command list is delete where BXH=3, then one insert. Each insert uses its
        /// model's own BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns BXH, LC, BQJMSE, BQJMSL, BQJMXSE and SYSL. A filter that is blank after trimming
        /// adds no where clause.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJMSE,BQJMSL,BQJMXSE,SYSL ");
            strSql.Append(" FROM OD_XF_TL_JM ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A row that is null gives a model with every property at its default. Otherwise each
        /// column is parsed only when its text is non-empty. For example, a JMSE value of DBNull
        /// prints as "" and stays unset, while "12.50" becomes 12.50m.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM();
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
                if ((row["BQJMSE"] != null) && (row["BQJMSE"].ToString() != ""))
                {
                    model.BQJMSE = decimal.Parse(row["BQJMSE"].ToString());
                }
                if ((row["BQJMSL"] != null) && (row["BQJMSL"].ToString() != ""))
                {
                    model.BQJMSL = decimal.Parse(row["BQJMSL"].ToString());
                }
                if ((row["BQJMXSE"] != null) && (row["BQJMXSE"].ToString() != ""))
                {
                    model.BQJMXSE = decimal.Parse(row["BQJMXSE"].ToString());
                }
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The delete is built but not run. Its pair holds the SQL text and the SqlParameter array
        /// together, so ExecuteSqlTran can run it with the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_TL_JM ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The insert has six columns, and parameters[0] through parameters[5] line up with the
        /// column and placeholder lists by position.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_TL_JM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_TL_JM(");
            strSql.Append("BXH,LC,BQJMSE,BQJMSL,BQJMXSE,SYSL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJMSE,@BQJMSL,@BQJMXSE,@SYSL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQJMSE", SqlDbType.Decimal, 9), new SqlParameter("@BQJMSL", SqlDbType.Decimal, 9), new SqlParameter("@BQJMXSE", SqlDbType.Decimal, 9), new SqlParameter("@SYSL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJMSE;
            parameters[3].Value = model.BQJMSL;
            parameters[4].Value = model.BQJMXSE;
            parameters[5].Value = model.SYSL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
