/*
 * Converts rows of TS_HBS_10121000, nineteen columns identified by BXH and LC, into
 * Model.TS_HBS_10121000 objects and back, with every query run by DbHelperSQL. GetModel and
 * GetList read the table: GetModel passes the first matching row to DataRowToModel, which turns
 * the text of each column into an int, decimal or string property. Rows are removed one key pair
 * at a time with Delete, or replaced in bulk with DeleteAddTran. DeleteAddTran lists a delete for
 * a whole BXH, then one GetAddSql insert per model, and sends the list to
 * DbHelperSQL.ExecuteSqlTran in one call. GetModel's select list must include every column
 * DataRowToModel reads, because the DataRow indexer throws for an unknown column name.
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
    /// 数据访问类:TS_HBS_10121000
    /// </summary>
    public class TS_HBS_10121000
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121000");
        }
        public Model.TS_HBS_10121000 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121000 model = new Model.TS_HBS_10121000();
            // A null row gives an empty model, not null.
            if (row != null)
            {
                // The DataRow holds DBNull for a NULL column, and DBNull.ToString() is "", so this
                // test skips NULL or empty values and the property keeps the model's initial
                // value. int.Parse throws on any text that is not an integer.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["SYBH"] != null) && (row["SYBH"].ToString() != ""))
                {
                    model.sybh = row["SYBH"].ToString();
                }
                if ((row["PFKMC"] != null) && (row["PFKMC"].ToString() != ""))
                {
                    model.pfkmc = row["PFKMC"].ToString();
                }
                if ((row["JSYJ"] != null) && (row["JSYJ"].ToString() != ""))
                {
                    // decimal.Parse throws on text it cannot read as a number, which fails the
                    // whole mapping rather than just this column.
                    model.jsyj = decimal.Parse(row["JSYJ"].ToString());
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                if ((row["ZSPM_MC"] != null) && (row["ZSPM_MC"].ToString() != ""))
                {
                    model.zspm_mc = row["ZSPM_MC"].ToString();
                }
                // Unlike the other columns, ZSZM has no empty-string test, so a NULL ZSZM becomes
                // an empty string in the model instead of being left unset.
                if (row["ZSZM"] != null)
                {
                    model.zszm = row["ZSZM"].ToString();
                }
                if ((row["ZSZM_MC"] != null) && (row["ZSZM_MC"].ToString() != ""))
                {
                    model.zszm_mc = row["ZSZM_MC"].ToString();
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["DWSE"].ToString());
                }
                if ((row["BQYN"] != null) && (row["BQYN"].ToString() != ""))
                {
                    model.bqyn = decimal.Parse(row["BQYN"].ToString());
                }
                if ((row["BQJM"] != null) && (row["BQJM"].ToString() != ""))
                {
                    model.bqjm = decimal.Parse(row["BQJM"].ToString());
                }
                if ((row["BQYJSE"] != null) && (row["BQYJSE"].ToString() != ""))
                {
                    model.bqyjse = decimal.Parse(row["BQYJSE"].ToString());
                }
                if ((row["BQYBSE"] != null) && (row["BQYBSE"].ToString() != ""))
                {
                    model.bqybse = decimal.Parse(row["BQYBSE"].ToString());
                }
                // BZ1 and BZ2 are strings, while JE1 and JE2 go through decimal.Parse and follow
                // the same skip-on-empty rule as the other amounts.
                if ((row["BZ1"] != null) && (row["BZ1"].ToString() != ""))
                {
                    model.BZ1 = row["BZ1"].ToString();
                }
                if ((row["JE1"] != null) && (row["JE1"].ToString() != ""))
                {
                    model.JE1 = decimal.Parse(row["JE1"].ToString());
                }
                if ((row["BZ2"] != null) && (row["BZ2"].ToString() != ""))
                {
                    model.BZ2 = row["BZ2"].ToString();
                }
                if ((row["JE2"] != null) && (row["JE2"].ToString() != ""))
                {
                    model.JE2 = decimal.Parse(row["JE2"].ToString());
                }
                if ((row["HBSJCXXUUID"] != null) && (row["HBSJCXXUUID"].ToString() != ""))
                {
                    model.hbsjcxxuuid = row["HBSJCXXUUID"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,SYBH,PFKMC,JSYJ,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,DWSE,BQYN,BQJM,BQYJSE,BQYBSE,BZ1,JE1,BZ2,JE2,HBSJCXXUUID ");
            builder.Append(" FROM TS_HBS_10121000 ");
            // strWhere must not be null, because Trim is called on it. Blank text returns every
            // row; any other text is appended after " where " as it stands.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121000(");
            builder.Append("BXH,LC,SYBH,PFKMC,JSYJ,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,DWSE,BQYN,BQJM,BQYJSE,BQYBSE,BZ1,JE1,BZ2,JE2,HBSJCXXUUID)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@SYBH,@PFKMC,@JSYJ,@ZSPM,@ZSPM_MC,@ZSZM,@ZSZM_MC,@DWSE,@BQYN,@BQJM,@BQYJSE,@BQYBSE,@BZ1,@JE1,@BZ2,@JE2,@HBSJCXXUUID)");
            // There are nineteen parameters, one per column, and values are bound by name. Adding
            // a column means changing the column list, the values list, this array and the index
            // assignments below together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SYBH", SqlDbType.VarChar, 500), new SqlParameter("@PFKMC", SqlDbType.VarChar, 500), new SqlParameter("@JSYJ", SqlDbType.Decimal, 9), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM_MC", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM_MC", SqlDbType.VarChar, 500), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYN", SqlDbType.Decimal, 9), new SqlParameter("@BQJM", SqlDbType.Decimal, 9), new SqlParameter("@BQYJSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYBSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ1", SqlDbType.VarChar, 500), new SqlParameter("@JE1", SqlDbType.Decimal, 9), new SqlParameter("@BZ2", SqlDbType.VarChar, 500), new SqlParameter("@JE2", SqlDbType.Decimal, 9), new SqlParameter("@HBSJCXXUUID", SqlDbType.VarChar, 500) };
            // Each index must match the position of the parameter with that column's name in the
            // array above; for example, index 4 is @JSYJ and takes model.jsyj.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.sybh;
            parameters[3].Value = model.pfkmc;
            parameters[4].Value = model.jsyj;
            parameters[5].Value = model.zspm;
            parameters[6].Value = model.zspm_mc;
            parameters[7].Value = model.zszm;
            parameters[8].Value = model.zszm_mc;
            parameters[9].Value = model.dwse;
            parameters[10].Value = model.bqyn;
            parameters[11].Value = model.bqjm;
            parameters[12].Value = model.bqyjse;
            parameters[13].Value = model.bqybse;
            parameters[14].Value = model.BZ1;
            parameters[15].Value = model.JE1;
            parameters[16].Value = model.BZ2;
            parameters[17].Value = model.JE2;
            parameters[18].Value = model.hbsjcxxuuid;
            // The command is returned instead of executed, so DeleteAddTran can queue it after the
            // delete.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121000 ");
            // Both key columns are matched here, so only rows of this one LC under BXH are
            // removed, whereas DeleteAddTran clears every LC of a BXH. The method returns true
            // when at least one row went.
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
        public Model.TS_HBS_10121000 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,SYBH,PFKMC,JSYJ,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,DWSE,BQYN,BQJM,BQYJSE,BQYBSE,BZ1,JE1,BZ2,JE2,HBSJCXXUUID from TS_HBS_10121000 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row returned is mapped; when no row matches, the result is null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121000> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                // Matching on BXH alone wipes all LC rows of inBXH. Because this command is first
                // in the list, it comes before the inserts that rebuild them.
                builder.Append("delete from TS_HBS_10121000 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty lst leaves just the delete, so the call only clears inBXH; a null lst
            // throws in this loop before anything reaches the database.
            foreach (Model.TS_HBS_10121000 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
