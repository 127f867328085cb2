/*
 * Moves rows of TS_GL_G000000_3 between the database and Model.TS_GL_G000000_3 objects, with
 * DbHelperSQL running every statement. Each row holds six text columns, two date columns, and the
 * BXH and LC keys, listed last in every column list here. Reads come back either as a DataSet from
 * GetList or as one model from GetModel, which reuses DataRowToModel. DeleteAddTran rewrites all
 * rows under one BXH: a delete comes first, then the inserts built by the private GetAddSql, all
 * sent together to ExecuteSqlTran. No fields are kept, so calls do not depend on one another.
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
    /// 数据访问类:TS_GL_G000000_3
    /// </summary>
    public class TS_GL_G000000_3
    {
        /// <summary>
        /// Hands the helper BXH as the column name plus this table's name, and returns what
        /// GetMaxID gives back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G000000_3");
        }
        /// <summary>
        /// Each property is copied only from a cell that is non-null with non-empty text. DBNull
        /// turns into an empty string under ToString and is therefore skipped, leaving the model's
        /// default. A null row returns a model with nothing set. The indexer throws when a listed
        /// column is absent from the row.
        /// </summary>
        public Model.TS_GL_G000000_3 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G000000_3 model = new Model.TS_GL_G000000_3();
            if (row != null)
            {
                if ((row["GJ303"] != null) && (row["GJ303"].ToString() != ""))
                {
                    model.GJ303 = row["GJ303"].ToString();
                }
                // DateTime.Parse reads the cell's text with the current culture. Text it cannot
                // read throws FormatException, and the same holds for int.Parse on BXH and LC
                // further down.
                if ((row["RZJZRQ307"] != null) && (row["RZJZRQ307"].ToString() != ""))
                {
                    model.RZJZRQ307 = DateTime.Parse(row["RZJZRQ307"].ToString());
                }
                if ((row["RZQSRQ306"] != null) && (row["RZQSRQ306"].ToString() != ""))
                {
                    model.RZQSRQ306 = DateTime.Parse(row["RZQSRQ306"].ToString());
                }
                if ((row["SFZJHM305"] != null) && (row["SFZJHM305"].ToString() != ""))
                {
                    model.SFZJHM305 = row["SFZJHM305"].ToString();
                }
                if ((row["SFZJMC304"] != null) && (row["SFZJMC304"].ToString() != ""))
                {
                    model.SFZJMC304 = row["SFZJMC304"].ToString();
                }
                if ((row["WRFMC308"] != null) && (row["WRFMC308"].ToString() != ""))
                {
                    model.WRFMC308 = row["WRFMC308"].ToString();
                }
                if ((row["XM302"] != null) && (row["XM302"].ToString() != ""))
                {
                    model.XM302 = row["XM302"].ToString();
                }
                if ((row["ZWMC301"] != null) && (row["ZWMC301"].ToString() != ""))
                {
                    model.ZWMC301 = row["ZWMC301"].ToString();
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The filter text follows where exactly as given. For example, "LC=2" yields a query
        /// ending in where LC=2. Blank or whitespace-only text drops the where clause and returns
        /// all rows, while null fails at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GJ303,RZJZRQ307,RZQSRQ306,SFZJHM305,SFZJMC304,WRFMC308,XM302,ZWMC301,BXH,LC ");
            builder.Append(" FROM TS_GL_G000000_3 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert for one model and returns its text together with the SqlParameter
        /// array, boxed as object for the ExecuteSqlTran queue. The ten parameters are set by
        /// index, so index 0 to 9 must line up with the column order of the insert, and the date
        /// parameters are typed DateTime.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G000000_3 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G000000_3(");
            builder.Append("GJ303,RZJZRQ307,RZQSRQ306,SFZJHM305,SFZJMC304,WRFMC308,XM302,ZWMC301,BXH,LC)");
            builder.Append(" values (");
            builder.Append("@GJ303,@RZJZRQ307,@RZQSRQ306,@SFZJHM305,@SFZJMC304,@WRFMC308,@XM302,@ZWMC301,@BXH,@LC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@GJ303", SqlDbType.VarChar, 500), new SqlParameter("@RZJZRQ307", SqlDbType.DateTime, 8), new SqlParameter("@RZQSRQ306", SqlDbType.DateTime, 8), new SqlParameter("@SFZJHM305", SqlDbType.VarChar, 500), new SqlParameter("@SFZJMC304", SqlDbType.VarChar, 500), new SqlParameter("@WRFMC308", SqlDbType.VarChar, 500), new SqlParameter("@XM302", SqlDbType.VarChar, 500), new SqlParameter("@ZWMC301", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.GJ303;
            parameters[1].Value = model.RZJZRQ307;
            parameters[2].Value = model.RZQSRQ306;
            parameters[3].Value = model.SFZJHM305;
            parameters[4].Value = model.SFZJMC304;
            parameters[5].Value = model.WRFMC308;
            parameters[6].Value = model.XM302;
            parameters[7].Value = model.ZWMC301;
            parameters[8].Value = model.BXH;
            parameters[9].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes all rows sharing this BXH across every LC. Gives true when the helper reports a
        /// count greater than zero, and false when nothing was removed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G000000_3 ");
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
        /// Requires both BXH and LC to match. When no row comes back the result is null; when
        /// several do, only the first is turned into a model.
        /// </summary>
        public Model.TS_GL_G000000_3 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select GJ303,RZJZRQ307,RZQSRQ306,SFZJHM305,SFZJMC304,WRFMC308,XM302,ZWMC301,BXH,LC from TS_GL_G000000_3 ");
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
        /// The delete is queued before any insert, so the new rows survive it even when they carry
        /// the same BXH. With an empty list only the delete runs. Items keep their own BXH values,
        /// which are never checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G000000_3> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G000000_3 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GL_G000000_3 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
