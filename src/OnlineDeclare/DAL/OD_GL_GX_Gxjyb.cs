/*
 * Reads and writes rows of the OD_GL_GX_Gxjyb table, where every operation is keyed by BXH and
 * each row carries eighteen decimal amounts. GetModel and GetList return data from DbHelperSQL
 * queries, and DataRowToModel copies one row into the model field by field. Writes are built as
 * (SQL text, SqlParameter[]) pairs by GetDeleteSql and GetAddSql. DeleteAddTran chains these pairs
 * so that one delete for a BXH comes before one insert per model, which replaces that BXH's rows.
 * Delete runs a standalone delete outside that chain.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Has no fields, so each method depends only on its arguments and the database, and a new
    /// instance per call behaves the same as a shared one.
    /// </summary>
    public class OD_GL_GX_Gxjyb
    {
        /// <summary>
        /// Removes every row whose BXH matches, not just one. It returns true only when
        /// DbHelperSQL.ExecuteSql reports more than zero, so a BXH with no rows gives false rather
        /// than an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_GX_Gxjyb ");
            strSql.Append(" where BXH=@BXH ");
            // BXH is sent as an Int parameter of size 4 instead of being spliced into the SQL
            // text.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up by BXH alone. If several rows share that BXH, only the first row the query
        /// returns is mapped. No match returns null rather than an empty model, so callers must
        /// check for null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,GR_ZE,GR_JK,GR_FGLJK,GR_GLJK,GR_GNGR,GR_FGLGR,GR_GLGR,XS_ZE,XS_CK,XS_FGLCK,XS_GLCK,XS_GNXS,XS_FGLXS,XS_GLXS,LLJG_GLJE,LLJG_FGLJE,QT_GLJE,QT_FGLJE from OD_GL_GX_Gxjyb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the stored rows for inBXH with lst. The command list starts with the delete
        /// pair and gets one insert pair per model, and then the whole list is passed to
        /// DbHelperSQL.ExecuteSqlTran in that order.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete must come first, because placed after the inserts it would remove the
            // rows just added under the same BXH. With an empty lst only the delete remains, which
            // leaves the BXH with no rows.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb g in lst)
            {
                // Each insert uses the model's own BXH, not inBXH. A model with a different BXH is
                // therefore inserted under that key, and older rows for that key stay in place.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as written after WHERE, so it must be valid SQL for this table.
        /// Whitespace-only text lists the whole table, and a null strWhere throws at Trim before
        /// any query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,GR_ZE,GR_JK,GR_FGLJK,GR_GLJK,GR_GNGR,GR_FGLGR,GR_GLGR,XS_ZE,XS_CK,XS_FGLCK,XS_GLCK,XS_GNXS,XS_FGLXS,XS_GLXS,LLJG_GLJE,LLJG_FGLJE,QT_GLJE,QT_FGLJE ");
            strSql.Append(" FROM OD_GL_GX_Gxjyb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies a column into the model only when the cell is non-null and its text is non-empty.
        /// A DBNull cell prints as an empty string, so NULL columns keep the model's default
        /// values. A null row returns a model with all defaults rather than null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb();
            if (row != null)
            {
                // Every column name read here must exist in the row's table, because the DataRow
                // indexer throws ArgumentException for a missing column. Rows from a query that
                // selects fewer columns cannot be passed in.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["GR_ZE"] != null) && (row["GR_ZE"].ToString() != ""))
                {
                    // Decimals go through ToString and decimal.Parse, both under the current
                    // culture. For example, a stored 12.5 prints as "12.5" or "12,5" depending on
                    // the culture and parses back to 12.5 in that same culture.
                    model.GR_ZE = decimal.Parse(row["GR_ZE"].ToString());
                }
                if ((row["GR_JK"] != null) && (row["GR_JK"].ToString() != ""))
                {
                    model.GR_JK = decimal.Parse(row["GR_JK"].ToString());
                }
                if ((row["GR_FGLJK"] != null) && (row["GR_FGLJK"].ToString() != ""))
                {
                    model.GR_FGLJK = decimal.Parse(row["GR_FGLJK"].ToString());
                }
                if ((row["GR_GLJK"] != null) && (row["GR_GLJK"].ToString() != ""))
                {
                    model.GR_GLJK = decimal.Parse(row["GR_GLJK"].ToString());
                }
                if ((row["GR_GNGR"] != null) && (row["GR_GNGR"].ToString() != ""))
                {
                    model.GR_GNGR = decimal.Parse(row["GR_GNGR"].ToString());
                }
                if ((row["GR_FGLGR"] != null) && (row["GR_FGLGR"].ToString() != ""))
                {
                    model.GR_FGLGR = decimal.Parse(row["GR_FGLGR"].ToString());
                }
                if ((row["GR_GLGR"] != null) && (row["GR_GLGR"].ToString() != ""))
                {
                    model.GR_GLGR = decimal.Parse(row["GR_GLGR"].ToString());
                }
                if ((row["XS_ZE"] != null) && (row["XS_ZE"].ToString() != ""))
                {
                    model.XS_ZE = decimal.Parse(row["XS_ZE"].ToString());
                }
                if ((row["XS_CK"] != null) && (row["XS_CK"].ToString() != ""))
                {
                    model.XS_CK = decimal.Parse(row["XS_CK"].ToString());
                }
                if ((row["XS_FGLCK"] != null) && (row["XS_FGLCK"].ToString() != ""))
                {
                    model.XS_FGLCK = decimal.Parse(row["XS_FGLCK"].ToString());
                }
                if ((row["XS_GLCK"] != null) && (row["XS_GLCK"].ToString() != ""))
                {
                    model.XS_GLCK = decimal.Parse(row["XS_GLCK"].ToString());
                }
                if ((row["XS_GNXS"] != null) && (row["XS_GNXS"].ToString() != ""))
                {
                    model.XS_GNXS = decimal.Parse(row["XS_GNXS"].ToString());
                }
                if ((row["XS_FGLXS"] != null) && (row["XS_FGLXS"].ToString() != ""))
                {
                    model.XS_FGLXS = decimal.Parse(row["XS_FGLXS"].ToString());
                }
                if ((row["XS_GLXS"] != null) && (row["XS_GLXS"].ToString() != ""))
                {
                    model.XS_GLXS = decimal.Parse(row["XS_GLXS"].ToString());
                }
                if ((row["LLJG_GLJE"] != null) && (row["LLJG_GLJE"].ToString() != ""))
                {
                    model.LLJG_GLJE = decimal.Parse(row["LLJG_GLJE"].ToString());
                }
                if ((row["LLJG_FGLJE"] != null) && (row["LLJG_FGLJE"].ToString() != ""))
                {
                    model.LLJG_FGLJE = decimal.Parse(row["LLJG_FGLJE"].ToString());
                }
                if ((row["QT_GLJE"] != null) && (row["QT_GLJE"].ToString() != ""))
                {
                    model.QT_GLJE = decimal.Parse(row["QT_GLJE"].ToString());
                }
                if ((row["QT_FGLJE"] != null) && (row["QT_FGLJE"].ToString() != ""))
                {
                    model.QT_FGLJE = decimal.Parse(row["QT_FGLJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the delete but does not run it. The SQL text goes in Key and the SqlParameter[]
        /// in Value, which is the pair shape DeleteAddTran collects for ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_GX_Gxjyb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert pair for model. The column list, the placeholder list and the
        /// parameters array share one order, and each parameters[i] below is filled from the
        /// property that matches its name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_GX_Gxjyb(");
            strSql.Append("BXH,GR_ZE,GR_JK,GR_FGLJK,GR_GLJK,GR_GNGR,GR_FGLGR,GR_GLGR,XS_ZE,XS_CK,XS_FGLCK,XS_GLCK,XS_GNXS,XS_FGLXS,XS_GLXS,LLJG_GLJE,LLJG_FGLJE,QT_GLJE,QT_FGLJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@GR_ZE,@GR_JK,@GR_FGLJK,@GR_GLJK,@GR_GNGR,@GR_FGLGR,@GR_GLGR,@XS_ZE,@XS_CK,@XS_FGLCK,@XS_GLCK,@XS_GNXS,@XS_FGLXS,@XS_GLXS,@LLJG_GLJE,@LLJG_FGLJE,@QT_GLJE,@QT_FGLJE)");
            // Assignments below address this array by index: 0 is BXH and 1 to 18 follow the
            // column order of the text. Adding a column in the middle shifts every later index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GR_ZE", SqlDbType.Decimal, 9), new SqlParameter("@GR_JK", SqlDbType.Decimal, 9), new SqlParameter("@GR_FGLJK", SqlDbType.Decimal, 9), new SqlParameter("@GR_GLJK", SqlDbType.Decimal, 9), new SqlParameter("@GR_GNGR", SqlDbType.Decimal, 9), new SqlParameter("@GR_FGLGR", SqlDbType.Decimal, 9), new SqlParameter("@GR_GLGR", SqlDbType.Decimal, 9), new SqlParameter("@XS_ZE", SqlDbType.Decimal, 9), new SqlParameter("@XS_CK", SqlDbType.Decimal, 9), new SqlParameter("@XS_FGLCK", SqlDbType.Decimal, 9), new SqlParameter("@XS_GLCK", SqlDbType.Decimal, 9), new SqlParameter("@XS_GNXS", SqlDbType.Decimal, 9), new SqlParameter("@XS_FGLXS", SqlDbType.Decimal, 9), new SqlParameter("@XS_GLXS", SqlDbType.Decimal, 9), new SqlParameter("@LLJG_GLJE", SqlDbType.Decimal, 9), new SqlParameter("@LLJG_FGLJE", SqlDbType.Decimal, 9), new SqlParameter("@QT_GLJE", SqlDbType.Decimal, 9), new SqlParameter("@QT_FGLJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.GR_ZE;
            parameters[2].Value = model.GR_JK;
            parameters[3].Value = model.GR_FGLJK;
            parameters[4].Value = model.GR_GLJK;
            parameters[5].Value = model.GR_GNGR;
            parameters[6].Value = model.GR_FGLGR;
            parameters[7].Value = model.GR_GLGR;
            parameters[8].Value = model.XS_ZE;
            parameters[9].Value = model.XS_CK;
            parameters[10].Value = model.XS_FGLCK;
            parameters[11].Value = model.XS_GLCK;
            parameters[12].Value = model.XS_GNXS;
            parameters[13].Value = model.XS_FGLXS;
            parameters[14].Value = model.XS_GLXS;
            parameters[15].Value = model.LLJG_GLJE;
            parameters[16].Value = model.LLJG_FGLJE;
            parameters[17].Value = model.QT_GLJE;
            parameters[18].Value = model.QT_FGLJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
