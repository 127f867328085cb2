/*
 * Reads and writes TS_HBS_10121001, a table of twenty-five columns identified by BXH and LC,
 * converting between DataRow values and Model.TS_HBS_10121001 properties, with every query run by
 * DbHelperSQL. GetModel fetches by the BXH and LC pair and maps the first row through
 * DataRowToModel; GetList returns a raw DataSet for an optional filter. Delete removes one key
 * pair, while DeleteAddTran queues a delete of every row for a BXH, then one GetAddSql insert per
 * model, and passes the list to DbHelperSQL.ExecuteSqlTran in a single call. GetModel's column
 * list must include every name DataRowToModel reads, because the DataRow indexer throws on a
 * missing column.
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
    /// 数据访问类:TS_HBS_10121001
    /// </summary>
    public class TS_HBS_10121001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121001");
        }
        public Model.TS_HBS_10121001 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121001 model = new Model.TS_HBS_10121001();
            // A null row yields an empty model, so the method always returns an object.
            if (row != null)
            {
                // DBNull.ToString() gives "", so this check skips NULL as well as empty BXH, and
                // the property keeps the model's initial value; int.Parse throws on text that is
                // not an integer.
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
                if ((row["SYBH"] != null) && (row["SYBH"].ToString() != ""))
                {
                    model.sybh = row["SYBH"].ToString();
                }
                if ((row["PFKMC"] != null) && (row["PFKMC"].ToString() != ""))
                {
                    model.pfkmc = row["PFKMC"].ToString();
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                if ((row["ZSPM_MC"] != null) && (row["ZSPM_MC"].ToString() != ""))
                {
                    model.zspm_mc = row["ZSPM_MC"].ToString();
                }
                // ZSZM is tested only against null, so a NULL ZSZM is stored as an empty string,
                // while the other string columns leave the property unset.
                if (row["ZSZM"] != null)
                {
                    model.zszm = row["ZSZM"].ToString();
                }
                if ((row["ZSZM_MC"] != null) && (row["ZSZM_MC"].ToString() != ""))
                {
                    model.zszm_mc = row["ZSZM_MC"].ToString();
                }
                if ((row["WRWPFLJSFF"] != null) && (row["WRWPFLJSFF"].ToString() != ""))
                {
                    model.wrwpfljsff = row["WRWPFLJSFF"].ToString();
                }
                // Each amount from FQPFL to WRDLS, plus JE1 and JE2, goes through decimal.Parse
                // and is skipped when NULL or empty; text that is not a number throws and stops
                // the mapping.
                if ((row["FQPFL"] != null) && (row["FQPFL"].ToString() != ""))
                {
                    model.fqpfl = decimal.Parse(row["FQPFL"].ToString());
                }
                if ((row["SCNDZ"] != null) && (row["SCNDZ"].ToString() != ""))
                {
                    model.scndz = decimal.Parse(row["SCNDZ"].ToString());
                }
                if ((row["JSJS"] != null) && (row["JSJS"].ToString() != ""))
                {
                    model.jsjs = decimal.Parse(row["JSJS"].ToString());
                }
                if ((row["CWXS"] != null) && (row["CWXS"].ToString() != ""))
                {
                    model.cwxs = decimal.Parse(row["CWXS"].ToString());
                }
                if ((row["PWXS"] != null) && (row["PWXS"].ToString() != ""))
                {
                    model.pwxs = decimal.Parse(row["PWXS"].ToString());
                }
                if ((row["WRWPFL"] != null) && (row["WRWPFL"].ToString() != ""))
                {
                    model.wrwpfl = decimal.Parse(row["WRWPFL"].ToString());
                }
                if ((row["WRDLZ"] != null) && (row["WRDLZ"].ToString() != ""))
                {
                    model.wrdlz = decimal.Parse(row["WRDLZ"].ToString());
                }
                if ((row["WRDLS"] != null) && (row["WRDLS"].ToString() != ""))
                {
                    model.wrdls = decimal.Parse(row["WRDLS"].ToString());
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
                // SYYXQQ, SYYXQZ and PWXS_DW are kept as plain strings, with no parsing or
                // validation.
                if ((row["SYYXQQ"] != null) && (row["SYYXQQ"].ToString() != ""))
                {
                    model.syyxqq = row["SYYXQQ"].ToString();
                }
                if ((row["SYYXQZ"] != null) && (row["SYYXQZ"].ToString() != ""))
                {
                    model.syyxqz = row["SYYXQZ"].ToString();
                }
                if ((row["PWXS_DW"] != null) && (row["PWXS_DW"].ToString() != ""))
                {
                    model.pwxs_dw = row["PWXS_DW"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YF,SYBH,PFKMC,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,WRWPFLJSFF,FQPFL,SCNDZ,JSJS,CWXS,PWXS,WRWPFL,WRDLZ,WRDLS,JE1,JE2,BZ1,BZ2,SYYXQQ,SYYXQZ,PWXS_DW ");
            builder.Append(" FROM TS_HBS_10121001 ");
            // Trim is called first, so strWhere must not be null. Blank text returns the whole
            // table; other text goes after " where " exactly as written.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121001(");
            builder.Append("BXH,LC,YF,SYBH,PFKMC,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,WRWPFLJSFF,FQPFL,SCNDZ,JSJS,CWXS,PWXS,WRWPFL,WRDLZ,WRDLS,JE1,JE2,BZ1,BZ2,SYYXQQ,SYYXQZ,PWXS_DW)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@YF,@SYBH,@PFKMC,@ZSPM,@ZSPM_MC,@ZSZM,@ZSZM_MC,@WRWPFLJSFF,@FQPFL,@SCNDZ,@JSJS,@CWXS,@PWXS,@WRWPFL,@WRDLZ,@WRDLS,@JE1,@JE2,@BZ1,@BZ2,@SYYXQQ,@SYYXQZ,@PWXS_DW)");
            // Twenty-five parameters, one per inserted column, bound by name. A column added to
            // the insert text needs a parameter here and a value at that parameter's index below.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YF", SqlDbType.VarChar, 500), new SqlParameter("@SYBH", SqlDbType.VarChar, 500), new SqlParameter("@PFKMC", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM_MC", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM_MC", SqlDbType.VarChar, 500), new SqlParameter("@WRWPFLJSFF", SqlDbType.VarChar, 500), new SqlParameter("@FQPFL", SqlDbType.Decimal, 9), new SqlParameter("@SCNDZ", SqlDbType.Decimal, 9), new SqlParameter("@JSJS", SqlDbType.Decimal, 9), new SqlParameter("@CWXS", SqlDbType.Decimal, 9), new SqlParameter("@PWXS", SqlDbType.Decimal, 9), new SqlParameter("@WRWPFL", SqlDbType.Decimal, 9), new SqlParameter("@WRDLZ", SqlDbType.Decimal, 9), new SqlParameter("@WRDLS", SqlDbType.Decimal, 9), new SqlParameter("@JE1", SqlDbType.Decimal, 9), new SqlParameter("@JE2", SqlDbType.Decimal, 9), new SqlParameter("@BZ1", SqlDbType.VarChar, 500), new SqlParameter("@BZ2", SqlDbType.VarChar, 500), new SqlParameter("@SYYXQQ", SqlDbType.VarChar, 500), new SqlParameter("@SYYXQZ", SqlDbType.VarChar, 500), new SqlParameter("@PWXS_DW", SqlDbType.VarChar, 500) };
            // Indexes follow the array above, not the model's property order. For example, index
            // 10 is @FQPFL and index 24 is @PWXS_DW.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.yf;
            parameters[3].Value = model.sybh;
            parameters[4].Value = model.pfkmc;
            parameters[5].Value = model.zspm;
            parameters[6].Value = model.zspm_mc;
            parameters[7].Value = model.zszm;
            parameters[8].Value = model.zszm_mc;
            parameters[9].Value = model.wrwpfljsff;
            parameters[10].Value = model.fqpfl;
            parameters[11].Value = model.scndz;
            parameters[12].Value = model.jsjs;
            parameters[13].Value = model.cwxs;
            parameters[14].Value = model.pwxs;
            parameters[15].Value = model.wrwpfl;
            parameters[16].Value = model.wrdlz;
            parameters[17].Value = model.wrdls;
            parameters[18].Value = model.JE1;
            parameters[19].Value = model.JE2;
            parameters[20].Value = model.BZ1;
            parameters[21].Value = model.BZ2;
            parameters[22].Value = model.syyxqq;
            parameters[23].Value = model.syyxqz;
            parameters[24].Value = model.pwxs_dw;
            // Returns the insert as a pair of SQL text and parameter array for DeleteAddTran to
            // queue; nothing is executed here.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121001 ");
            // The full BXH and LC key is matched, so only that LC's rows are removed. The method
            // returns true when at least one row was deleted.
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
        public Model.TS_HBS_10121001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YF,SYBH,PFKMC,ZSPM,ZSPM_MC,ZSZM,ZSZM_MC,WRWPFLJSFF,FQPFL,SCNDZ,JSJS,CWXS,PWXS,WRWPFL,WRDLZ,WRDLS,JE1,JE2,BZ1,BZ2,SYYXQQ,SYYXQZ,PWXS_DW from TS_HBS_10121001 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first returned row is mapped. No match gives null, so callers must check
            // before using the result.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Taking IList lets callers pass a List or an array of models; the loop below only
        /// enumerates it.
        /// </summary>
        public void DeleteAddTran(int inBXH, IList<Model.TS_HBS_10121001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121001 ");
                // BXH alone is matched, so every LC row of inBXH is removed. Since this command is
                // first in the list, the inserts that follow come after it in order.
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty lst sends only the delete, clearing inBXH. A null lst throws here, before
            // ExecuteSqlTran runs.
            foreach (Model.TS_HBS_10121001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
