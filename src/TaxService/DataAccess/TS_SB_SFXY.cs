/*
 * Reads and replaces rows of the TS_SB_SFXY table, where all ten columns are handled as strings.
 * GetList builds a select over a fixed column list, appends any where text the caller supplies,
 * and returns the DataSet from DbHelperSQL.Query. DataRowToModel turns one row of such a result
 * into a model. DeleteAddTran queues a delete by djxh, then one insert per model built by
 * GetAddSql, and hands the whole list to DbHelperSQL.ExecuteSqlTran in that order.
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
    /// 数据访问类:TS_SB_SFXY
    /// </summary>
    public class TS_SB_SFXY
    {
        /// <summary>
        /// Each column is copied into the model field of the same name. A DBNull cell converts to
        /// an empty string, so the check skips it and the field keeps the model's default. The row
        /// must carry all ten columns, because indexing a missing column throws. A null row returns
        /// a fresh model with nothing assigned.
        /// </summary>
        public Model.TS_SB_SFXY DataRowToModel(DataRow row)
        {
            Model.TS_SB_SFXY model = new Model.TS_SB_SFXY();
            if (row != null)
            {
                if ((row["djxh"] != null) && (row["djxh"].ToString() != ""))
                {
                    model.djxh = row["djxh"].ToString();
                }
                if ((row["dsqt"] != null) && (row["dsqt"].ToString() != ""))
                {
                    model.dsqt = row["dsqt"].ToString();
                }
                if ((row["dssbf"] != null) && (row["dssbf"].ToString() != ""))
                {
                    model.dssbf = row["dssbf"].ToString();
                }
                if ((row["dssz"] != null) && (row["dssz"].ToString() != ""))
                {
                    model.dssz = row["dssz"].ToString();
                }
                if ((row["gsqt"] != null) && (row["gsqt"].ToString() != ""))
                {
                    model.gsqt = row["gsqt"].ToString();
                }
                if ((row["gssz"] != null) && (row["gssz"].ToString() != ""))
                {
                    model.gssz = row["gssz"].ToString();
                }
                if ((row["jkzh"] != null) && (row["jkzh"].ToString() != ""))
                {
                    model.jkzh = row["jkzh"].ToString();
                }
                if ((row["jkzhmc"] != null) && (row["jkzhmc"].ToString() != ""))
                {
                    model.jkzhmc = row["jkzhmc"].ToString();
                }
                if ((row["nsrsbh"] != null) && (row["nsrsbh"].ToString() != ""))
                {
                    model.nsrsbh = row["nsrsbh"].ToString();
                }
                if ((row["sfxyh"] != null) && (row["sfxyh"].ToString() != ""))
                {
                    model.sfxyh = row["sfxyh"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select djxh,dsqt,dssbf,dssz,gsqt,gssz,jkzh,jkzhmc,nsrsbh,sfxyh ");
            builder.Append(" FROM TS_SB_SFXY ");
            // strWhere is raw condition text added after " where ". It must not be null, because
            // Trim is called on it. An empty or blank value selects every row.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SB_SFXY model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SB_SFXY(");
            builder.Append("djxh,dsqt,dssbf,dssz,gsqt,gssz,jkzh,jkzhmc,nsrsbh,sfxyh)");
            builder.Append(" values (");
            builder.Append("@djxh,@dsqt,@dssbf,@dssz,@gsqt,@gssz,@jkzh,@jkzhmc,@nsrsbh,@sfxyh)");
            // Each parameter's array index matches its column's position in the insert list, and
            // the assignments below rely on that order. For example, index 6 is @jkzh, the seventh
            // column.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@djxh", SqlDbType.VarChar, 500), new SqlParameter("@dsqt", SqlDbType.VarChar, 500), new SqlParameter("@dssbf", SqlDbType.VarChar, 500), new SqlParameter("@dssz", SqlDbType.VarChar, 500), new SqlParameter("@gsqt", SqlDbType.VarChar, 500), new SqlParameter("@gssz", SqlDbType.VarChar, 500), new SqlParameter("@jkzh", SqlDbType.VarChar, 500), new SqlParameter("@jkzhmc", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@sfxyh", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.djxh;
            parameters[1].Value = model.dsqt;
            parameters[2].Value = model.dssbf;
            parameters[3].Value = model.dssz;
            parameters[4].Value = model.gsqt;
            parameters[5].Value = model.gssz;
            parameters[6].Value = model.jkzh;
            parameters[7].Value = model.jkzhmc;
            parameters[8].Value = model.nsrsbh;
            parameters[9].Value = model.sfxyh;
            // The key is the command text and the value is the parameter array, which is the pair
            // shape DeleteAddTran collects for ExecuteSqlTran.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public void DeleteAddTran(string djxh, List<Model.TS_SB_SFXY> lst)
        {
            // The delete goes first in the list so that it cannot remove the rows inserted after
            // it. If lst is empty, the list holds only the delete, so the call simply clears that
            // djxh.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SB_SFXY ");
                builder.Append(" where djxh=@djxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@djxh", SqlDbType.VarChar, 500) };
                parameters[0].Value = djxh;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each item's own field values, including its djxh, are written as given and are not
            // checked against the djxh argument.
            foreach (Model.TS_SB_SFXY item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
