/*
 * Reads and writes table TS_SD_A_N_105050 through DbHelperSQL, mapping its rows to
 * Model.TS_SD_A_N_105050, which holds the integer columns BXH and LC and six decimal columns.
 * GetModel queries by the pair BXH and LC and converts the first row with DataRowToModel, while
 * GetList returns raw rows. Writes either delete all rows of one BXH, or, in DeleteAddTran, queue
 * that delete ahead of one insert per model built by GetAddSql. No state is kept between calls.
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
    /// 数据访问类:TS_SD_A_N_105050
    /// </summary>
    public class TS_SD_A_N_105050
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns its result
        /// as is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_A_N_105050");
        }
        /// <summary>
        /// A null row gives a model with all properties at their defaults. A cell whose text is
        /// empty, as a DBNull cell's is, is skipped and keeps its default. All eight columns must
        /// exist in row, and text that is not a number makes the parse throw.
        /// </summary>
        public Model.TS_SD_A_N_105050 DataRowToModel(DataRow row)
        {
            Model.TS_SD_A_N_105050 model = new Model.TS_SD_A_N_105050();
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
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    // Example: a ZZJE cell of 1250.50 becomes the text "1250.50" and parses back
                    // to 1250.50m under the current culture.
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
                if ((row["SSGDZKL"] != null) && (row["SSGDZKL"].ToString() != ""))
                {
                    model.SSGDZKL = decimal.Parse(row["SSGDZKL"].ToString());
                }
                if ((row["YQNDKCE"] != null) && (row["YQNDKCE"].ToString() != ""))
                {
                    model.YQNDKCE = decimal.Parse(row["YQNDKCE"].ToString());
                }
                if ((row["SSJE"] != null) && (row["SSJE"].ToString() != ""))
                {
                    model.SSJE = decimal.Parse(row["SSJE"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
                if ((row["LJJZKCE"] != null) && (row["LJJZKCE"].ToString() != ""))
                {
                    model.LJJZKCE = decimal.Parse(row["LJJZKCE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after where, so it must be a whole SQL condition. It must
        /// not be null, since Trim is called on it, and blank text returns every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZZJE,SSGDZKL,YQNDKCE,SSJE,NSTZJE,LJJZKCE ");
            builder.Append(" FROM TS_SD_A_N_105050 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert without running it, with the SQL text as Key and the SqlParameter
        /// array as Value. Array positions match the index assignments below, so a new column needs
        /// the column list, placeholders, array and assignments changed together.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_A_N_105050 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_N_105050(");
            builder.Append("BXH,LC,ZZJE,SSGDZKL,YQNDKCE,SSJE,NSTZJE,LJJZKCE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@ZZJE,@SSGDZKL,@YQNDKCE,@SSJE,@NSTZJE,@LJJZKCE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9), new SqlParameter("@SSGDZKL", SqlDbType.Decimal, 9), new SqlParameter("@YQNDKCE", SqlDbType.Decimal, 9), new SqlParameter("@SSJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@LJJZKCE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZZJE;
            parameters[3].Value = model.SSGDZKL;
            parameters[4].Value = model.YQNDKCE;
            parameters[5].Value = model.SSJE;
            parameters[6].Value = model.NSTZJE;
            parameters[7].Value = model.LJJZKCE;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH whatever its LC, and returns true only when ExecuteSql
        /// reports at least one affected row.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_105050 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SD_A_N_105050 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZZJE,SSGDZKL,YQNDKCE,SSJE,NSTZJE,LJJZKCE from TS_SD_A_N_105050 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // No match returns null, and several matches return only the first row.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// The delete is queued first so that, when ExecuteSqlTran runs the list in order, the
        /// stored rows for inBXH are removed before the new ones are inserted. An empty lst leaves
        /// only the delete. Each item keeps its own BXH, which nothing here compares with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_A_N_105050> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_A_N_105050 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_A_N_105050 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
