/*
 * Reads and writes rows of the six-column TS_GL_G110000_3 table through DbHelperSQL. GetList and
 * GetModel read rows, and DataRowToModel turns a row into a Model.TS_GL_G110000_3. DeleteAddTran
 * swaps out every row of one BXH for a list of models in a single ordered batch. No state is kept
 * between calls.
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
    /// 数据访问类:TS_GL_G110000_3
    /// </summary>
    public class TS_GL_G110000_3
    {
        /// <summary>
        /// Asks DbHelperSQL.GetMaxID about column BXH of this table and returns its answer
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G110000_3");
        }
        /// <summary>
        /// Builds a model from a row that has all six columns. Empty or DBNull columns are skipped,
        /// so the model keeps its defaults for them, and a null row gives a default model.
        /// </summary>
        public Model.TS_GL_G110000_3 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G110000_3 model = new Model.TS_GL_G110000_3();
            if (row != null)
            {
                // BNDCZFXYCYFSYXYCG300 and CBFTXYBGZZQK400 are integer columns, read like BXH and
                // LC by parsing their text. A value of 0 is kept, because only empty text is
                // skipped.
                if ((row["BNDCZFXYCYFSYXYCG300"] != null) && (row["BNDCZFXYCYFSYXYCG300"].ToString() != ""))
                {
                    model.BNDCZFXYCYFSYXYCG300 = int.Parse(row["BNDCZFXYCYFSYXYCG300"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CBFTXYBGZZQK400"] != null) && (row["CBFTXYBGZZQK400"].ToString() != ""))
                {
                    model.CBFTXYBGZZQK400 = int.Parse(row["CBFTXYBGZZQK400"].ToString());
                }
                // FJSM300 and FJSM400 are the only text columns and are copied as they stand.
                if ((row["FJSM300"] != null) && (row["FJSM300"].ToString() != ""))
                {
                    model.FJSM300 = row["FJSM300"].ToString();
                }
                if ((row["FJSM400"] != null) && (row["FJSM400"].ToString() != ""))
                {
                    model.FJSM400 = row["FJSM400"].ToString();
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all six columns for rows matching strWhere, which is appended after WHERE
        /// unchanged. Blank text returns every row, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNDCZFXYCYFSYXYCG300,BXH,CBFTXYBGZZQK400,FJSM300,FJSM400,LC ");
            builder.Append(" FROM TS_GL_G110000_3 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Makes the INSERT text and its six parameters for one model and returns them as a pair
        /// without running them.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G110000_3 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G110000_3(");
            builder.Append("BNDCZFXYCYFSYXYCG300,BXH,CBFTXYBGZZQK400,FJSM300,FJSM400,LC)");
            builder.Append(" values (");
            builder.Append("@BNDCZFXYCYFSYXYCG300,@BXH,@CBFTXYBGZZQK400,@FJSM300,@FJSM400,@LC)");
            // The column list, the placeholders, this array and the index assignments below all
            // follow one order. A new column must be added to each of them at the same position.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNDCZFXYCYFSYXYCG300", SqlDbType.Int, 4), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CBFTXYBGZZQK400", SqlDbType.Int, 4), new SqlParameter("@FJSM300", SqlDbType.VarChar, 500), new SqlParameter("@FJSM400", SqlDbType.VarChar, 500), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.BNDCZFXYCYFSYXYCG300;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.CBFTXYBGZZQK400;
            parameters[3].Value = model.FJSM300;
            parameters[4].Value = model.FJSM400;
            parameters[5].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes all rows carrying this BXH regardless of LC; true means at least one row was
        /// deleted.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G110000_3 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Loads the row matching both BXH and LC and maps it with DataRowToModel, or returns null
        /// when none matches. With more than one match, the first row is used.
        /// </summary>
        public Model.TS_GL_G110000_3 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNDCZFXYCYFSYXYCG300,BXH,CBFTXYBGZZQK400,FJSM300,FJSM400,LC from TS_GL_G110000_3 ");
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
        /// Deletes every row for inBXH and then inserts each model in lst. The delete is queued
        /// first so the new rows are not removed by it, and the models' own BXH values are used as
        /// given. An empty list leaves only the delete; a null list throws before anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G110000_3> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G110000_3 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GL_G110000_3 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // ExecuteSqlTran runs the ordered command list and decides how the batch is committed.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
