/*
 * Reads and inserts rows of table TS_TZGG, using its columns ID and SFYD, through the shared
 * DbHelperSQL helper. Add runs the statement that GetAddSql builds. GetModel and GetList read
 * rows, and GetModel converts its row through DataRowToModel.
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
    /// 数据访问类:TS_TZGG
    /// </summary>
    public class TS_TZGG
    {
        /// <summary>
        /// Copies ID and SFYD from the row and skips either one when it is DBNull or empty, so
        /// those fields keep the model's defaults; an empty SFYD therefore does not become an empty
        /// string. A null row gives a model with both defaults.
        /// </summary>
        public Model.TS_TZGG DataRowToModel(DataRow row)
        {
            Model.TS_TZGG model = new Model.TS_TZGG();
            if (row != null)
            {
                if ((row["ID"] != null) && (row["ID"].ToString() != ""))
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if ((row["SFYD"] != null) && (row["SFYD"].ToString() != ""))
                {
                    model.SFYD = row["SFYD"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns all rows when strWhere is empty or whitespace. Otherwise the text is appended as
        /// the condition exactly as given, and a null argument throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,SFYD ");
            builder.Append(" FROM TS_TZGG ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_TZGG model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TZGG(");
            builder.Append("ID,SFYD)");
            builder.Append(" values (");
            builder.Append("@ID,@SFYD)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4), new SqlParameter("@SFYD", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.ID;
            parameters[1].Value = model.SFYD;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The cast back to SqlParameter[] works because GetAddSql stores exactly that array in the
        /// pair's object-typed Value. Returns true when the helper reports at least one affected
        /// row.
        /// </summary>
        public bool Add(Model.TS_TZGG model)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The ID string is sent as a VarChar parameter of size 500. The query has no top clause,
        /// so when several rows match only the first is converted, and when none match the method
        /// returns null.
        /// </summary>
        public Model.TS_TZGG GetModel(string ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,SFYD from TS_TZGG ");
            builder.Append(" where ID=@ID ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.VarChar, 500) };
            parameters[0].Value = ID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
    }
}
