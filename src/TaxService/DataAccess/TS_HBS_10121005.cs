/*
 * Reads and writes rows of table TS_HBS_10121005 through the shared DbHelperSQL helper. Each
 * DataRow becomes a Model.TS_HBS_10121005, and each model becomes a parameterized insert command.
 * GetModel and GetList select the same twenty-five columns, and GetModel passes its first row to
 * DataRowToModel. Delete and GetModel find rows by the pair bxh and lc, while DeleteAddTran clears
 * every row sharing one bxh and then queues one GetAddSql insert per model. The column lists in
 * the select, the insert and the parameter array must stay in the same order, since parameters are
 * filled by index.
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
    /// 数据访问类:TS_HBS_10121005
    /// </summary>
    public class TS_HBS_10121005
    {
        /// <summary>
        /// Asks DbHelperSQL for the largest value of column BXH in this table; how an empty table
        /// is reported depends on that helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121005");
        }
        /// <summary>
        /// Copies each column of the row into the matching model property, parsing numeric columns
        /// with decimal.Parse or int.Parse and taking text columns with ToString. A null row yields
        /// a new model with every property left at its default, not null.
        /// </summary>
        public Model.TS_HBS_10121005 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121005 model = new Model.TS_HBS_10121005();
            // Every column named below must exist in the row's table, because the DataRow indexer
            // throws ArgumentException for an unknown column name; rows from GetList and GetModel
            // carry all of them.
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is empty, so this test leaves
                // the property at its default instead of letting decimal.Parse throw; the same
                // pattern guards every column below.
                if ((row["byjmse"] != null) && (row["byjmse"].ToString() != ""))
                {
                    // Parsing the text form uses the current culture, so a stored 12.50 becomes
                    // 12.50m; text that is not a number throws FormatException and aborts the
                    // whole mapping.
                    model.byjmse = decimal.Parse(row["byjmse"].ToString());
                }
                if ((row["bzndz"] != null) && (row["bzndz"].ToString() != ""))
                {
                    model.bzndz = decimal.Parse(row["bzndz"].ToString());
                }
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["dyyxyjz"] != null) && (row["dyyxyjz"].ToString() != ""))
                {
                    model.dyyxyjz = decimal.Parse(row["dyyxyjz"].ToString());
                }
                if ((row["jmdm"] != null) && (row["jmdm"].ToString() != ""))
                {
                    model.jmdm = row["jmdm"].ToString();
                }
                if ((row["jmwrdls"] != null) && (row["jmwrdls"].ToString() != ""))
                {
                    model.jmwrdls = decimal.Parse(row["jmwrdls"].ToString());
                }
                if ((row["pfkmc"] != null) && (row["pfkmc"].ToString() != ""))
                {
                    model.pfkmc = row["pfkmc"].ToString();
                }
                if ((row["pfndxz"] != null) && (row["pfndxz"].ToString() != ""))
                {
                    model.pfndxz = decimal.Parse(row["pfndxz"].ToString());
                }
                if ((row["sybh"] != null) && (row["sybh"].ToString() != ""))
                {
                    model.sybh = row["sybh"].ToString();
                }
                if ((row["wrwpfl"] != null) && (row["wrwpfl"].ToString() != ""))
                {
                    model.wrwpfl = decimal.Parse(row["wrwpfl"].ToString());
                }
                if ((row["wrwpfljsff"] != null) && (row["wrwpfljsff"].ToString() != ""))
                {
                    model.wrwpfljsff = row["wrwpfljsff"].ToString();
                }
                if ((row["yf"] != null) && (row["yf"].ToString() != ""))
                {
                    model.yf = row["yf"].ToString();
                }
                if ((row["yyxpfl"] != null) && (row["yyxpfl"].ToString() != ""))
                {
                    model.yyxpfl = decimal.Parse(row["yyxpfl"].ToString());
                }
                if ((row["zgrjz"] != null) && (row["zgrjz"].ToString() != ""))
                {
                    model.zgrjz = decimal.Parse(row["zgrjz"].ToString());
                }
                if ((row["zgscndz"] != null) && (row["zgscndz"].ToString() != ""))
                {
                    model.zgscndz = row["zgscndz"].ToString();
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
                if ((row["zxbz"] != null) && (row["zxbz"].ToString() != ""))
                {
                    model.zxbz = row["zxbz"].ToString();
                }
                // bxh and lc are read as int, so a value outside the Int32 range would make
                // int.Parse throw OverflowException.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["bz1"] != null) && (row["bz1"].ToString() != ""))
                {
                    model.bz1 = row["bz1"].ToString();
                }
                if ((row["bz2"] != null) && (row["bz2"].ToString() != ""))
                {
                    model.bz2 = row["bz2"].ToString();
                }
                if ((row["je1"] != null) && (row["je1"].ToString() != ""))
                {
                    model.je1 = decimal.Parse(row["je1"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["zspm_mc"] != null) && (row["zspm_mc"].ToString() != ""))
                {
                    model.zspm_mc = row["zspm_mc"].ToString();
                }
                if ((row["zszm_mc"] != null) && (row["zszm_mc"].ToString() != ""))
                {
                    model.zszm_mc = row["zszm_mc"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the twenty-five columns for every row when strWhere is blank. Otherwise strWhere
        /// is appended verbatim after where, so it must be a complete SQL condition such as bxh=3
        /// and lc=1. A null strWhere throws NullReferenceException at Trim, so pass an empty string
        /// to get all rows.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select byjmse,bzndz,dwse,dyyxyjz,jmdm,jmwrdls,pfkmc,pfndxz,sybh,wrwpfl,wrwpfljsff,yf,yyxpfl,zgrjz,zgscndz,zspm,zszm,zxbz,bxh,bz1,bz2,je1,lc,zspm_mc,zszm_mc ");
            builder.Append(" FROM TS_HBS_10121005 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert command without running it: the key is the SQL text and the value is
        /// the SqlParameter array boxed as object, the pair shape that DeleteAddTran collects for
        /// DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121005 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121005(");
            builder.Append("byjmse,bzndz,dwse,dyyxyjz,jmdm,jmwrdls,pfkmc,pfndxz,sybh,wrwpfl,wrwpfljsff,yf,yyxpfl,zgrjz,zgscndz,zspm,zszm,zxbz,bxh,bz1,bz2,je1,lc,zspm_mc,zszm_mc)");
            builder.Append(" values (");
            builder.Append("@byjmse,@bzndz,@dwse,@dyyxyjz,@jmdm,@jmwrdls,@pfkmc,@pfndxz,@sybh,@wrwpfl,@wrwpfljsff,@yf,@yyxpfl,@zgrjz,@zgscndz,@zspm,@zszm,@zxbz,@bxh,@bz1,@bz2,@je1,@lc,@zspm_mc,@zszm_mc)");
            // Parameters are created in the same order as the column list, and the assignments
            // below fill them by index, so adding or moving a column means changing the SQL text,
            // this array and the index assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@byjmse", SqlDbType.Decimal, 9), new SqlParameter("@bzndz", SqlDbType.Decimal, 9), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@dyyxyjz", SqlDbType.Decimal, 9), new SqlParameter("@jmdm", SqlDbType.VarChar, 500), new SqlParameter("@jmwrdls", SqlDbType.Decimal, 9), new SqlParameter("@pfkmc", SqlDbType.VarChar, 500), new SqlParameter("@pfndxz", SqlDbType.Decimal, 9), new SqlParameter("@sybh", SqlDbType.VarChar, 500), new SqlParameter("@wrwpfl", SqlDbType.Decimal, 9), new SqlParameter("@wrwpfljsff", SqlDbType.VarChar, 500), new SqlParameter("@yf", SqlDbType.VarChar, 500), new SqlParameter("@yyxpfl", SqlDbType.Decimal, 9), new SqlParameter("@zgrjz", SqlDbType.Decimal, 9), new SqlParameter("@zgscndz", SqlDbType.VarChar, 500), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@zxbz", SqlDbType.VarChar, 500), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@bz1", SqlDbType.VarChar, 500), new SqlParameter("@bz2", SqlDbType.VarChar, 500), new SqlParameter("@je1", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@zspm_mc", SqlDbType.VarChar, 500), new SqlParameter("@zszm_mc", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.byjmse;
            parameters[1].Value = model.bzndz;
            parameters[2].Value = model.dwse;
            parameters[3].Value = model.dyyxyjz;
            parameters[4].Value = model.jmdm;
            parameters[5].Value = model.jmwrdls;
            parameters[6].Value = model.pfkmc;
            parameters[7].Value = model.pfndxz;
            parameters[8].Value = model.sybh;
            parameters[9].Value = model.wrwpfl;
            parameters[10].Value = model.wrwpfljsff;
            parameters[11].Value = model.yf;
            parameters[12].Value = model.yyxpfl;
            parameters[13].Value = model.zgrjz;
            parameters[14].Value = model.zgscndz;
            parameters[15].Value = model.zspm;
            parameters[16].Value = model.zszm;
            parameters[17].Value = model.zxbz;
            parameters[18].Value = model.bxh;
            parameters[19].Value = model.bz1;
            parameters[20].Value = model.bz2;
            parameters[21].Value = model.je1;
            parameters[22].Value = model.lc;
            parameters[23].Value = model.zspm_mc;
            parameters[24].Value = model.zszm_mc;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes rows matching both bxh and lc and returns true when DbHelperSQL.ExecuteSql
        /// returns a positive count; a count of zero, as when no row matches, gives false.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121005 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up the row for one bxh and lc pair and maps only the first returned row, so if
        /// several rows share the pair the rest are ignored; null means no row matched.
        /// </summary>
        public Model.TS_HBS_10121005 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select byjmse,bzndz,dwse,dyyxyjz,jmdm,jmwrdls,pfkmc,pfndxz,sybh,wrwpfl,wrwpfljsff,yf,yyxpfl,zgrjz,zgscndz,zspm,zszm,zxbz,bxh,bz1,bz2,je1,lc,zspm_mc,zszm_mc from TS_HBS_10121005 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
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
        /// Replaces the whole set of rows for inBXH. The delete for inBXH is queued first and the
        /// inserts follow in list order, then all commands go to DbHelperSQL.ExecuteSqlTran in a
        /// single call. Each model's own bxh is inserted as stored, not overwritten with inBXH. An
        /// empty list queues only the delete, which clears the rows for inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121005> lst)
        {
            // The delete must stay at index 0 of this list so the old rows are gone before the new
            // ones are inserted; with the order reversed, inserted rows carrying inBXH would be
            // deleted too.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121005 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121005 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
