/*
 * Looks up TS_BB_ComLst entries, each made of the string columns Code, Name and Type, through
 * DbHelperSQL. Every single-entry lookup binds its filter values as VarChar(500) parameters, runs
 * one query and passes the first row of the first table to DataRowToModel, returning null when
 * there are no rows. GetList takes a caller-written predicate instead, and GetAddSql only prepares
 * an insert statement and its parameters without running them.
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
    /// 数据访问类:TS_BB_ComLst
    /// </summary>
    public class TS_BB_ComLst
    {
        /// <summary>
        /// Unlike the mappers of the other tables, each column here is checked only for null, not
        /// for empty text. A DBNull value is therefore still copied as "" rather than leaving the
        /// property unset. A null row gives an empty model, and a column missing from the row
        /// throws.
        /// </summary>
        public Model.TS_BB_ComLst DataRowToModel(DataRow row)
        {
            Model.TS_BB_ComLst model = new Model.TS_BB_ComLst();
            if (row != null)
            {
                if (row["Code"] != null)
                {
                    model.Code = row["Code"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["Type"] != null)
                {
                    model.Type = row["Type"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere goes after " where " unchanged and must be a valid SQL predicate. Blank text
        /// returns every row, and null throws from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Code,Name,Type ");
            builder.Append(" FROM TS_BB_ComLst ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Packs the insert text and its three VarChar(500) parameters into one pair, with the
        /// array stored as object. Whoever runs the statement must cast that value back to
        /// SqlParameter[], keeping the Code, Name, Type order.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_ComLst model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_ComLst(");
            builder.Append("Code,Name,Type)");
            builder.Append(" values (");
            builder.Append("@Code,@Name,@Type)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Code", SqlDbType.VarChar, 500), new SqlParameter("@Name", SqlDbType.VarChar, 500), new SqlParameter("@Type", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.Code;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.Type;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Filtering on Type as well as Code means an entry with the same Code but another Type is
        /// never returned. It returns null when no entry matches both.
        /// </summary>
        public Model.TS_BB_ComLst GetModel(string Type, string Code)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Code,Name,Type from TS_BB_ComLst ");
            builder.Append(" where Type=@Type and Code=@Code ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Type", SqlDbType.VarChar, 500), new SqlParameter("@Code", SqlDbType.VarChar, 500) };
            parameters[0].Value = Type;
            parameters[1].Value = Code;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Matches on Code alone, so if several Types share a Code, the result is whichever row the
        /// query returns first. It returns null when no row matches.
        /// </summary>
        public Model.TS_BB_ComLst GetModel(string Code)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Code,Name,Type from TS_BB_ComLst ");
            builder.Append(" where Code=@Code ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Code", SqlDbType.VarChar, 500) };
            parameters[0].Value = Code;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Sends the same Code-only query as GetModel(string) and gives the same result: the first
        /// row, or null.
        /// </summary>
        public Model.TS_BB_ComLst GetModel_Jmxz(string Code)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Code,Name,Type from TS_BB_ComLst ");
            builder.Append(" where Code=@Code ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Code", SqlDbType.VarChar, 500) };
            parameters[0].Value = Code;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Sends the same Type-and-Code query as GetModel(string, string), returning the first
        /// match or null.
        /// </summary>
        public Model.TS_BB_ComLst GetModel_SB(string Type, string Code)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select Code,Name,Type from TS_BB_ComLst ");
            builder.Append(" where Type=@Type and Code=@Code ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Type", SqlDbType.VarChar, 500), new SqlParameter("@Code", SqlDbType.VarChar, 500) };
            parameters[0].Value = Type;
            parameters[1].Value = Code;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
    }
}
