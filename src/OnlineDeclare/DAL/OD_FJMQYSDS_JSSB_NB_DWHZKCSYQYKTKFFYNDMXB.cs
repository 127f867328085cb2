/*
 * Reads, deletes and rewrites rows of the OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB table, which
 * the code handles as BXH plus twelve decimal columns. GetModel and GetList read through
 * DbHelperSQL.Query, and GetModel maps the first row with DataRowToModel. DeleteAddTran replaces
 * the rows of one BXH by sending a delete from GetDeleteSql and one insert per model from
 * GetAddSql to DbHelperSQL.ExecuteSqlTran in one call. Each of these commands is an SQL text
 * paired with its parameter array. No fields are kept, so each method builds its own command.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB
    {
        /// <summary>
        /// Removes every row with this BXH and returns true when at least one row was affected; a
        /// BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// LC is used only in the filter and is not among the selected columns. With no TOP, only
        /// the first of several matching rows is mapped, and no match returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BQHJS_CLHZBFTFY,BQHJ_BNLRLHZBDFY,CGBL1,CGBL2,CGBL3,DDFSD_BNLRLHZBDFY,GSJTFTD_BNLRLHZBDFY,HTQH1,HTQH2,HTQH3,LJZS_BNLRLHZBDFY,LJZS_CLHZBFTFY from OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB ");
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
        /// The delete goes first so that, run in list order, the old rows of the BXH are cleared
        /// before the inserts; an empty lst only clears them. Each insert uses the BXH held by its
        /// own model, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BQHJS_CLHZBFTFY,BQHJ_BNLRLHZBDFY,CGBL1,CGBL2,CGBL3,DDFSD_BNLRLHZBDFY,GSJTFTD_BNLRLHZBDFY,HTQH1,HTQH2,HTQH3,LJZS_BNLRLHZBDFY,LJZS_CLHZBFTFY ");
            strSql.Append(" FROM OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB ");
            // strWhere is raw SQL condition text placed after WHERE. It must not be null, since
            // Trim is called, and empty or blank text returns the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model with nothing assigned here. Every column after BXH is parsed
        /// as decimal. A database NULL arrives as DBNull, whose ToString is empty, so it is skipped
        /// and that property keeps the model's initial value.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BQHJS_CLHZBFTFY"] != null) && (row["BQHJS_CLHZBFTFY"].ToString() != ""))
                {
                    // decimal.Parse reads the text under the current culture, the same culture
                    // that ToString on the decimal used, so a value such as 0.25 comes back as
                    // 0.25.
                    model.BQHJS_CLHZBFTFY = decimal.Parse(row["BQHJS_CLHZBFTFY"].ToString());
                }
                if ((row["BQHJ_BNLRLHZBDFY"] != null) && (row["BQHJ_BNLRLHZBDFY"].ToString() != ""))
                {
                    model.BQHJ_BNLRLHZBDFY = decimal.Parse(row["BQHJ_BNLRLHZBDFY"].ToString());
                }
                if ((row["CGBL1"] != null) && (row["CGBL1"].ToString() != ""))
                {
                    model.CGBL1 = decimal.Parse(row["CGBL1"].ToString());
                }
                if ((row["CGBL2"] != null) && (row["CGBL2"].ToString() != ""))
                {
                    model.CGBL2 = decimal.Parse(row["CGBL2"].ToString());
                }
                if ((row["CGBL3"] != null) && (row["CGBL3"].ToString() != ""))
                {
                    model.CGBL3 = decimal.Parse(row["CGBL3"].ToString());
                }
                if ((row["DDFSD_BNLRLHZBDFY"] != null) && (row["DDFSD_BNLRLHZBDFY"].ToString() != ""))
                {
                    model.DDFSD_BNLRLHZBDFY = decimal.Parse(row["DDFSD_BNLRLHZBDFY"].ToString());
                }
                if ((row["GSJTFTD_BNLRLHZBDFY"] != null) && (row["GSJTFTD_BNLRLHZBDFY"].ToString() != ""))
                {
                    model.GSJTFTD_BNLRLHZBDFY = decimal.Parse(row["GSJTFTD_BNLRLHZBDFY"].ToString());
                }
                if ((row["HTQH1"] != null) && (row["HTQH1"].ToString() != ""))
                {
                    model.HTQH1 = decimal.Parse(row["HTQH1"].ToString());
                }
                if ((row["HTQH2"] != null) && (row["HTQH2"].ToString() != ""))
                {
                    model.HTQH2 = decimal.Parse(row["HTQH2"].ToString());
                }
                if ((row["HTQH3"] != null) && (row["HTQH3"].ToString() != ""))
                {
                    model.HTQH3 = decimal.Parse(row["HTQH3"].ToString());
                }
                if ((row["LJZS_BNLRLHZBDFY"] != null) && (row["LJZS_BNLRLHZBDFY"].ToString() != ""))
                {
                    model.LJZS_BNLRLHZBDFY = decimal.Parse(row["LJZS_BNLRLHZBDFY"].ToString());
                }
                if ((row["LJZS_CLHZBFTFY"] != null) && (row["LJZS_CLHZBFTFY"].ToString() != ""))
                {
                    model.LJZS_CLHZBFTFY = decimal.Parse(row["LJZS_CLHZBFTFY"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete without running it. The key is the SQL text and the
        /// value is the SqlParameter array, boxed as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB(");
            // The insert column list, the placeholders and the parameter array share one order of
            // thirteen names. Adding a column means changing all three, plus DataRowToModel and
            // the select lists.
            strSql.Append("BXH,BQHJS_CLHZBFTFY,BQHJ_BNLRLHZBDFY,CGBL1,CGBL2,CGBL3,DDFSD_BNLRLHZBDFY,GSJTFTD_BNLRLHZBDFY,HTQH1,HTQH2,HTQH3,LJZS_BNLRLHZBDFY,LJZS_CLHZBFTFY)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BQHJS_CLHZBFTFY,@BQHJ_BNLRLHZBDFY,@CGBL1,@CGBL2,@CGBL3,@DDFSD_BNLRLHZBDFY,@GSJTFTD_BNLRLHZBDFY,@HTQH1,@HTQH2,@HTQH3,@LJZS_BNLRLHZBDFY,@LJZS_CLHZBFTFY)");
            // A new parameter array is needed on each call because one SqlParameter can sit in
            // only one command's collection at a time. The Value indexes below follow this order;
            // for example, index 3 is @CGBL1 and index 10 is @HTQH3.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BQHJS_CLHZBFTFY", SqlDbType.Decimal, 9), new SqlParameter("@BQHJ_BNLRLHZBDFY", SqlDbType.Decimal, 9), new SqlParameter("@CGBL1", SqlDbType.Decimal, 9), new SqlParameter("@CGBL2", SqlDbType.Decimal, 9), new SqlParameter("@CGBL3", SqlDbType.Decimal, 9), new SqlParameter("@DDFSD_BNLRLHZBDFY", SqlDbType.Decimal, 9), new SqlParameter("@GSJTFTD_BNLRLHZBDFY", SqlDbType.Decimal, 9), new SqlParameter("@HTQH1", SqlDbType.Decimal, 9), new SqlParameter("@HTQH2", SqlDbType.Decimal, 9), new SqlParameter("@HTQH3", SqlDbType.Decimal, 9), new SqlParameter("@LJZS_BNLRLHZBDFY", SqlDbType.Decimal, 9), new SqlParameter("@LJZS_CLHZBFTFY", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BQHJS_CLHZBFTFY;
            parameters[2].Value = model.BQHJ_BNLRLHZBDFY;
            parameters[3].Value = model.CGBL1;
            parameters[4].Value = model.CGBL2;
            parameters[5].Value = model.CGBL3;
            parameters[6].Value = model.DDFSD_BNLRLHZBDFY;
            parameters[7].Value = model.GSJTFTD_BNLRLHZBDFY;
            parameters[8].Value = model.HTQH1;
            parameters[9].Value = model.HTQH2;
            parameters[10].Value = model.HTQH3;
            parameters[11].Value = model.LJZS_BNLRLHZBDFY;
            parameters[12].Value = model.LJZS_CLHZBFTFY;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
