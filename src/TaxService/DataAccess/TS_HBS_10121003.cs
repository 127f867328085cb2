/*
 * Reads and writes rows of the TS_HBS_10121003 table through DbHelperSQL, mapping each row to and
 * from Model.TS_HBS_10121003 across fifteen columns. Queries return DataSets, and DataRowToModel
 * turns one row into a model; GetModel does this for the first match of a BXH and LC pair. Writes
 * are either a single delete by that pair or DeleteAddTran, which removes every row of one BXH and
 * then inserts the given models, each insert built by GetAddSql. The column list is repeated in
 * the select, insert and parameter code, so a column change must be made in every one of them.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_HBS_10121003
    /// </summary>
    public class TS_HBS_10121003
    {
        /// <summary>
        /// Passes the BXH column and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121003");
        }
        /// <summary>
        /// Copies each column into the matching model field, leaving the field at its default when
        /// the value is null or its text is empty. A database NULL arrives as DBNull, whose text is
        /// empty, so it is skipped as well. The row must carry every column named here, because
        /// indexing a DataRow by an absent column throws. A non-empty value that int.Parse or
        /// decimal.Parse cannot read throws a FormatException, so one bad cell fails the whole row.
        /// A null row yields a model with every field at its default.
        /// </summary>
        public Model.TS_HBS_10121003 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121003 model = new Model.TS_HBS_10121003();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["YF"] != null) && (row["YF"].ToString() != ""))
                {
                    model.yf = row["YF"].ToString();
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                if ((row["ZSPM_MC"] != null) && (row["ZSPM_MC"].ToString() != ""))
                {
                    model.zspm_mc = row["ZSPM_MC"].ToString();
                }
                // ZSZM is only checked against null, unlike the other columns. An empty value or a
                // database NULL is therefore stored as an empty string instead of leaving the
                // field untouched.
                if (row["ZSZM"] != null)
                {
                    model.zszm = row["ZSZM"].ToString();
                }
                if ((row["ZSZM_MC"] != null) && (row["ZSZM_MC"].ToString() != ""))
                {
                    model.zszm_mc = row["ZSZM_MC"].ToString();
                }
                if ((row["BYGTFWCL"] != null) && (row["BYGTFWCL"].ToString() != ""))
                {
                    model.bygtfwcl = decimal.Parse(row["BYGTFWCL"].ToString());
                }
                if ((row["BYGTFWCCL"] != null) && (row["BYGTFWCCL"].ToString() != ""))
                {
                    model.bygtfwccl = decimal.Parse(row["BYGTFWCCL"].ToString());
                }
                if ((row["BYGTFWCZL"] != null) && (row["BYGTFWCZL"].ToString() != ""))
                {
                    model.bygtfwczl = decimal.Parse(row["BYGTFWCZL"].ToString());
                }
                if ((row["BYYSGTFWPPL"] != null) && (row["BYYSGTFWPPL"].ToString() != ""))
                {
                    model.byysgtfwppl = decimal.Parse(row["BYYSGTFWPPL"].ToString());
                }
                if ((row["JE1"] != null) && (row["JE1"].ToString() != ""))
                {
                    model.JE1 = decimal.Parse(row["JE1"].ToString());
                }
                if ((row["JE2"] != null) && (row["JE2"].ToString() != ""))
                {
                    model.JE2 = decimal.Parse(row["JE2"].ToString());
                }
                if ((row["BZ1"] != null) && (row["BZ1"].ToString() != ""))
                {
                    model.BZ1 = row["BZ1"].ToString();
                }
                if ((row["BZ2"] != null) && (row["BZ2"].ToString() != ""))
                {
                    model.BZ2 = row["BZ2"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns every column of the table. strWhere is appended as raw SQL after " where " only
        /// when it is not blank, so an empty or whitespace-only string returns all rows. A null
        /// strWhere throws on Trim before any query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YF,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,BYGTFWCL,BYGTFWCCL,BYGTFWCZL,BYYSGTFWPPL,JE1,JE2,BZ1,BZ2 ");
            builder.Append(" FROM TS_HBS_10121003 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert command without running it. The key holds the SQL text, and the value
        /// holds the SqlParameter array typed as object; this is the shape DeleteAddTran collects
        /// for DbHelperSQL.ExecuteSqlTran. Each parameter is filled by index, so the array order
        /// must match the column and placeholder lists above.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121003 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121003(");
            builder.Append("BXH,LC,YF,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,BYGTFWCL,BYGTFWCCL,BYGTFWCZL,BYYSGTFWPPL,JE1,JE2,BZ1,BZ2)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@YF,@ZSPM,@ZSPM_MC,@ZSZM,@ZSZM_MC,@BYGTFWCL,@BYGTFWCCL,@BYGTFWCZL,@BYYSGTFWPPL,@JE1,@JE2,@BZ1,@BZ2)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YF", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM_MC", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM_MC", SqlDbType.VarChar, 500), new SqlParameter("@BYGTFWCL", SqlDbType.Decimal, 9), new SqlParameter("@BYGTFWCCL", SqlDbType.Decimal, 9), new SqlParameter("@BYGTFWCZL", SqlDbType.Decimal, 9), new SqlParameter("@BYYSGTFWPPL", SqlDbType.Decimal, 9), new SqlParameter("@JE1", SqlDbType.Decimal, 9), new SqlParameter("@JE2", SqlDbType.Decimal, 9), new SqlParameter("@BZ1", SqlDbType.VarChar, 500), new SqlParameter("@BZ2", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.yf;
            parameters[3].Value = model.zspm;
            parameters[4].Value = model.zspm_mc;
            parameters[5].Value = model.zszm;
            parameters[6].Value = model.zszm_mc;
            parameters[7].Value = model.bygtfwcl;
            parameters[8].Value = model.bygtfwccl;
            parameters[9].Value = model.bygtfwczl;
            parameters[10].Value = model.byysgtfwppl;
            parameters[11].Value = model.JE1;
            parameters[12].Value = model.JE2;
            parameters[13].Value = model.BZ1;
            parameters[14].Value = model.BZ2;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes the row keyed by BXH and LC. It returns true when DbHelperSQL.ExecuteSql gives a
        /// value above zero, and false when nothing matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121003 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Queries by the BXH and LC pair and maps only the first row of the first result table. It
        /// returns null when no row matches, so callers must check before use.
        /// </summary>
        public Model.TS_HBS_10121003 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YF,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,BYGTFWCL,BYGTFWCCL,BYGTFWCZL,BYYSGTFWPPL,JE1,JE2,BZ1,BZ2 from TS_HBS_10121003 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces all rows of one BXH in three steps: the first command deletes every row whose
        /// BXH equals inBXH, one insert per item in lst follows, and the whole list goes to
        /// DbHelperSQL.ExecuteSqlTran in that order. Putting the delete first keeps new rows from
        /// meeting old rows with the same key. Each insert uses the item's own bxh, which is not
        /// set from inBXH here. An empty list leaves only the delete. A null list throws in the
        /// foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, IList<Model.TS_HBS_10121003> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121003 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121003 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
