/*
 * Moves rows of table TS_ZYS_20703002 between the database and Model.TS_ZYS_20703002 using
 * DbHelperSQL, with bxh and lc together identifying a row. Its seventeen-column list appears four
 * times, in the two selects, in the insert and in DataRowToModel, and all four must agree. Reads
 * return DataSets or mapped models. DeleteAddTran rewrites every row of one BXH at once from a
 * list, using GetAddSql for each insert, and Delete removes single rows.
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
    /// 数据访问类:TS_ZYS_20703002
    /// </summary>
    public class TS_ZYS_20703002
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID's result for column BXH of this table as is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_ZYS_20703002");
        }
        /// <summary>
        /// Turns one row into a model; with a null row nothing is read and the fresh model is
        /// returned. Numeric columns are parsed only when their text is non-empty, so NULL cells
        /// keep the model default instead of throwing.
        /// </summary>
        public Model.TS_ZYS_20703002 DataRowToModel(DataRow row)
        {
            Model.TS_ZYS_20703002 model = new Model.TS_ZYS_20703002();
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
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                // an empty ZSZM is read as "" (提取 copies it to the sheet and looks the rate up by it)
                model.zszm = row["ZSZM"].ToString();
                if ((row["YKXSE"] != null) && (row["YKXSE"].ToString() != ""))
                {
                    // decimal.Parse uses the current culture, the same one ToString wrote the
                    // value with, so a cell holding 1500.25 comes back as 1500.25.
                    model.ykxse = decimal.Parse(row["YKXSE"].ToString());
                }
                if ((row["JKXSE"] != null) && (row["JKXSE"].ToString() != ""))
                {
                    model.jkxse = decimal.Parse(row["JKXSE"].ToString());
                }
                if ((row["ZSL"] != null) && (row["ZSL"].ToString() != ""))
                {
                    model.zsl = decimal.Parse(row["ZSL"].ToString());
                }
                if ((row["ZSXSE"] != null) && (row["ZSXSE"].ToString() != ""))
                {
                    model.zsxse = decimal.Parse(row["ZSXSE"].ToString());
                }
                if ((row["KCYZF"] != null) && (row["KCYZF"].ToString() != ""))
                {
                    model.kcyzf = decimal.Parse(row["KCYZF"].ToString());
                }
                if ((row["KCWGJE"] != null) && (row["KCWGJE"].ToString() != ""))
                {
                    model.kcwgje = decimal.Parse(row["KCWGJE"].ToString());
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.xse = decimal.Parse(row["XSE"].ToString());
                }
                // Copied without the empty check, so a NULL JSDW becomes "" rather than keeping
                // the model default, and GetAddSql then stores that "" back.
                model.jsdw = row["JSDW"].ToString();
                if ((row["YKXSL"] != null) && (row["YKXSL"].ToString() != ""))
                {
                    model.ykxsl = decimal.Parse(row["YKXSL"].ToString());
                }
                if ((row["JKXSL"] != null) && (row["JKXSL"].ToString() != ""))
                {
                    model.jkxsl = decimal.Parse(row["JKXSL"].ToString());
                }
                if ((row["XKB"] != null) && (row["XKB"].ToString() != ""))
                {
                    model.xkb = decimal.Parse(row["XKB"].ToString());
                }
                if ((row["ZSXSL"] != null) && (row["ZSXSL"].ToString() != ""))
                {
                    model.zsxsl = decimal.Parse(row["ZSXSL"].ToString());
                }
                if ((row["XSL"] != null) && (row["XSL"].ToString() != ""))
                {
                    model.xsl = decimal.Parse(row["XSL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere, if not blank, is added after where as raw SQL text, so it must name these
        /// columns, as in "BXH=3 and LC=1". A blank value lists the whole table, and null throws on
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZSPM,ZSZM,YKXSE,JKXSE,ZSL,ZSXSE,KCYZF,KCWGJE,XSE,JSDW,YKXSL,JKXSL,XKB,ZSXSL,XSL ");
            builder.Append(" FROM TS_ZYS_20703002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert as a pair of SQL text and the seventeen SqlParameter objects, boxed as
        /// object so it fits the list DeleteAddTran passes to ExecuteSqlTran. It does not touch the
        /// database itself.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_ZYS_20703002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_ZYS_20703002(");
            builder.Append("BXH,LC,ZSPM,ZSZM,YKXSE,JKXSE,ZSL,ZSXSE,KCYZF,KCWGJE,XSE,JSDW,YKXSL,JKXSL,XKB,ZSXSL,XSL)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@ZSPM,@ZSZM,@YKXSE,@JKXSE,@ZSL,@ZSXSE,@KCYZF,@KCWGJE,@XSE,@JSDW,@YKXSL,@JKXSL,@XKB,@ZSXSL,@XSL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@YKXSE", SqlDbType.Decimal, 9), new SqlParameter("@JKXSE", SqlDbType.Decimal, 9), new SqlParameter("@ZSL", SqlDbType.Decimal, 9), new SqlParameter("@ZSXSE", SqlDbType.Decimal, 9), new SqlParameter("@KCYZF", SqlDbType.Decimal, 9), new SqlParameter("@KCWGJE", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@JSDW", SqlDbType.VarChar, 500), new SqlParameter("@YKXSL", SqlDbType.Decimal, 9), new SqlParameter("@JKXSL", SqlDbType.Decimal, 9), new SqlParameter("@XKB", SqlDbType.Decimal, 9), new SqlParameter("@ZSXSL", SqlDbType.Decimal, 9), new SqlParameter("@XSL", SqlDbType.Decimal, 9) };
            // Each index must match the parameter's position in the array above; shifting one
            // would store a value under the wrong column.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zspm;
            parameters[3].Value = model.zszm;
            parameters[4].Value = model.ykxse;
            parameters[5].Value = model.jkxse;
            parameters[6].Value = model.zsl;
            parameters[7].Value = model.zsxse;
            parameters[8].Value = model.kcyzf;
            parameters[9].Value = model.kcwgje;
            parameters[10].Value = model.xse;
            // String fields go in unchanged. ADO.NET treats a null Value as not supplied, so zspm,
            // zszm and jsdw need a string, and "" is stored as an empty string.
            parameters[11].Value = model.jsdw;
            parameters[12].Value = model.ykxsl;
            parameters[13].Value = model.jkxsl;
            parameters[14].Value = model.xkb;
            parameters[15].Value = model.zsxsl;
            parameters[16].Value = model.xsl;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes by the full bxh/lc key and returns true if ExecuteSql reports one or more rows
        /// affected, false if the pair was not there.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_ZYS_20703002 ");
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
        /// Null when the pair has no row; otherwise only the first row of the first table is
        /// mapped, even if more rows match.
        /// </summary>
        public Model.TS_ZYS_20703002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZSPM,ZSZM,YKXSE,JKXSE,ZSL,ZSXSE,KCYZF,KCWGJE,XSE,JSDW,YKXSL,JKXSL,XKB,ZSXSL,XSL from TS_ZYS_20703002 ");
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
        /// Rebuilds the rows of one BXH. The delete of every row with that BXH is queued first, the
        /// inserts follow in list order, and all commands go to ExecuteSqlTran in one call. In the
        /// reverse order, the delete would wipe the rows just inserted.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_ZYS_20703002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_ZYS_20703002 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert keeps the item's own bxh, so only items whose bxh is inBXH replace what
            // was cleared. An empty lst just clears, and a null lst throws before anything is
            // sent.
            foreach (Model.TS_ZYS_20703002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
