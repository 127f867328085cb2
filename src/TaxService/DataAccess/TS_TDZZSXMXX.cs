/*
 * Reads and replaces rows of TS_TDZZSXMXX through DbHelperSQL, converting between DataRow and
 * Model.TS_TDZZSXMXX. GetList returns a DataSet for a caller-written filter. GetModel finds a
 * single entry by TDZZSXMBH and maps it with DataRowToModel. DeleteAddTran clears every row for
 * one DJXH and queues an insert for each model built by GetAddSql, then runs the whole list
 * through DbHelperSQL.ExecuteSqlTran. The class has no fields, so calls do not depend on each
 * other.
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
    /// 数据访问类:TS_TDZZSXMXX
    /// </summary>
    public class TS_TDZZSXMXX
    {
        /// <summary>
        /// Copies each non-empty column into the model and returns a default model for a null row.
        /// Every listed column must be present in the row's table, or the indexer throws. A
        /// database NULL turns into "" through DBNull.ToString, so those fields keep their
        /// defaults.
        /// </summary>
        public Model.TS_TDZZSXMXX DataRowToModel(DataRow row)
        {
            Model.TS_TDZZSXMXX model = new Model.TS_TDZZSXMXX();
            if (row != null)
            {
                if ((row["TDZZSXMUUID"] != null) && (row["TDZZSXMUUID"].ToString() != ""))
                {
                    model.TDZZSXMUUID = row["TDZZSXMUUID"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.DJXH = row["DJXH"].ToString();
                }
                if ((row["TDZZSXMBH"] != null) && (row["TDZZSXMBH"].ToString() != ""))
                {
                    model.TDZZSXMBH = row["TDZZSXMBH"].ToString();
                }
                if ((row["TDZZSXMMC"] != null) && (row["TDZZSXMMC"].ToString() != ""))
                {
                    model.TDZZSXMMC = row["TDZZSXMMC"].ToString();
                }
                if ((row["XZQHSZ_DM"] != null) && (row["XZQHSZ_DM"].ToString() != ""))
                {
                    model.XZQHSZ_DM = row["XZQHSZ_DM"].ToString();
                }
                if ((row["JDXZ_DM"] != null) && (row["JDXZ_DM"].ToString() != ""))
                {
                    model.JDXZ_DM = row["JDXZ_DM"].ToString();
                }
                if ((row["XXDZ"] != null) && (row["XXDZ"].ToString() != ""))
                {
                    model.XXDZ = row["XXDZ"].ToString();
                }
                if ((row["KHYH"] != null) && (row["KHYH"].ToString() != ""))
                {
                    model.KHYH = row["KHYH"].ToString();
                }
                if ((row["YHZH"] != null) && (row["YHZH"].ToString() != ""))
                {
                    model.YHZH = row["YHZH"].ToString();
                }
                if ((row["XMJSQSSJ"] != null) && (row["XMJSQSSJ"].ToString() != ""))
                {
                    // XMJSQSSJ and XMJSZZSJ are copied as strings with no date parsing, so the
                    // model holds whatever text the column yields.
                    model.XMJSQSSJ = row["XMJSQSSJ"].ToString();
                }
                if ((row["XMJSZZSJ"] != null) && (row["XMJSZZSJ"].ToString() != ""))
                {
                    model.XMJSZZSJ = row["XMJSZZSJ"].ToString();
                }
                if ((row["ZYSCB"] != null) && (row["ZYSCB"].ToString() != ""))
                {
                    // The four amount and area columns are parsed from their text form under the
                    // current culture. A cost stored as 3500.25, for example, is read as "3500.25"
                    // and parsed to 3500.25.
                    model.ZYSCB = decimal.Parse(row["ZYSCB"].ToString());
                }
                if ((row["DWYSCB"] != null) && (row["DWYSCB"].ToString() != ""))
                {
                    model.DWYSCB = decimal.Parse(row["DWYSCB"].ToString());
                }
                if ((row["KFTDZMJ"] != null) && (row["KFTDZMJ"].ToString() != ""))
                {
                    model.KFTDZMJ = decimal.Parse(row["KFTDZMJ"].ToString());
                }
                if ((row["KFJZZMJ"] != null) && (row["KFJZZMJ"].ToString() != ""))
                {
                    model.KFJZZMJ = decimal.Parse(row["KFJZZMJ"].ToString());
                }
                if ((row["FDCZRHTMC"] != null) && (row["FDCZRHTMC"].ToString() != ""))
                {
                    model.FDCZRHTMC = row["FDCZRHTMC"].ToString();
                }
                if ((row["XMSZDDFSWJG_DM"] != null) && (row["XMSZDDFSWJG_DM"].ToString() != ""))
                {
                    model.XMSZDDFSWJG_DM = row["XMSZDDFSWJG_DM"].ToString();
                }
                if ((row["ZGSWSKFJ_DM"] != null) && (row["ZGSWSKFJ_DM"].ToString() != ""))
                {
                    model.ZGSWSKFJ_DM = row["ZGSWSKFJ_DM"].ToString();
                }
                if ((row["TDZZSXMZT_DM"] != null) && (row["TDZZSXMZT_DM"].ToString() != ""))
                {
                    model.TDZZSXMZT_DM = row["TDZZSXMZT_DM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// The caller's filter is appended verbatim after "where". A blank string selects all rows,
        /// while a null string throws on Trim before the query runs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select TDZZSXMUUID,DJXH,TDZZSXMBH,TDZZSXMMC,XZQHSZ_DM,JDXZ_DM,XXDZ,KHYH,YHZH,XMJSQSSJ,XMJSZZSJ,ZYSCB,DWYSCB,KFTDZMJ,KFJZZMJ,FDCZRHTMC,XMSZDDFSWJG_DM,ZGSWSKFJ_DM,TDZZSXMZT_DM ");
            builder.Append(" FROM TS_TDZZSXMXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert SQL as the key and the SqlParameter array as the value, for
        /// DeleteAddTran to batch. Each assignment below relies on the index at which its parameter
        /// is declared in the array.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZSXMXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZSXMXX(");
            builder.Append("TDZZSXMUUID,DJXH,TDZZSXMBH,TDZZSXMMC,XZQHSZ_DM,JDXZ_DM,XXDZ,KHYH,YHZH,XMJSQSSJ,XMJSZZSJ,ZYSCB,DWYSCB,KFTDZMJ,KFJZZMJ,FDCZRHTMC,XMSZDDFSWJG_DM,ZGSWSKFJ_DM,TDZZSXMZT_DM)");
            builder.Append(" values (");
            builder.Append("@TDZZSXMUUID,@DJXH,@TDZZSXMBH,@TDZZSXMMC,@XZQHSZ_DM,@JDXZ_DM,@XXDZ,@KHYH,@YHZH,@XMJSQSSJ,@XMJSZZSJ,@ZYSCB,@DWYSCB,@KFTDZMJ,@KFJZZMJ,@FDCZRHTMC,@XMSZDDFSWJG_DM,@ZGSWSKFJ_DM,@TDZZSXMZT_DM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@TDZZSXMUUID", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@TDZZSXMBH", SqlDbType.VarChar, 500), new SqlParameter("@TDZZSXMMC", SqlDbType.VarChar, 500), new SqlParameter("@XZQHSZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@JDXZ_DM", SqlDbType.VarChar, 500), new SqlParameter("@XXDZ", SqlDbType.VarChar, 500), new SqlParameter("@KHYH", SqlDbType.VarChar, 500), new SqlParameter("@YHZH", SqlDbType.VarChar, 500), new SqlParameter("@XMJSQSSJ", SqlDbType.VarChar, 500), new SqlParameter("@XMJSZZSJ", SqlDbType.VarChar, 500), new SqlParameter("@ZYSCB", SqlDbType.Decimal, 9), new SqlParameter("@DWYSCB", SqlDbType.Decimal, 9), new SqlParameter("@KFTDZMJ", SqlDbType.Decimal, 9), new SqlParameter("@KFJZZMJ", SqlDbType.Decimal, 9), new SqlParameter("@FDCZRHTMC", SqlDbType.VarChar, 500), new SqlParameter("@XMSZDDFSWJG_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWSKFJ_DM", SqlDbType.VarChar, 500), new SqlParameter("@TDZZSXMZT_DM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.TDZZSXMUUID;
            parameters[1].Value = model.DJXH;
            parameters[2].Value = model.TDZZSXMBH;
            parameters[3].Value = model.TDZZSXMMC;
            parameters[4].Value = model.XZQHSZ_DM;
            parameters[5].Value = model.JDXZ_DM;
            parameters[6].Value = model.XXDZ;
            parameters[7].Value = model.KHYH;
            parameters[8].Value = model.YHZH;
            parameters[9].Value = model.XMJSQSSJ;
            parameters[10].Value = model.XMJSZZSJ;
            // Indexes 11 to 14 are the decimal parameters, and every other index here is a VarChar
            // parameter.
            parameters[11].Value = model.ZYSCB;
            parameters[12].Value = model.DWYSCB;
            parameters[13].Value = model.KFTDZMJ;
            parameters[14].Value = model.KFJZZMJ;
            parameters[15].Value = model.FDCZRHTMC;
            parameters[16].Value = model.XMSZDDFSWJG_DM;
            parameters[17].Value = model.ZGSWSKFJ_DM;
            parameters[18].Value = model.TDZZSXMZT_DM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Matches on TDZZSXMBH alone and returns null when there is no row. When several rows
        /// share the number, only the first row of the first table is mapped, and with no order by
        /// that row is not fixed.
        /// </summary>
        public Model.TS_TDZZSXMXX GetModel(string TDZZSXMBH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select TDZZSXMUUID,DJXH,TDZZSXMBH,TDZZSXMMC,XZQHSZ_DM,JDXZ_DM,XXDZ,KHYH,YHZH,XMJSQSSJ,XMJSZZSJ,ZYSCB,DWYSCB,KFTDZMJ,KFJZZMJ,FDCZRHTMC,XMSZDDFSWJG_DM,ZGSWSKFJ_DM,TDZZSXMZT_DM from TS_TDZZSXMXX ");
            builder.Append(" where TDZZSXMBH=@TDZZSXMBH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@TDZZSXMBH", SqlDbType.VarChar, 500) };
            parameters[0].Value = TDZZSXMBH;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces every row of one DJXH with the given models in one call to ExecuteSqlTran.
        /// </summary>
        public void DeleteAddTran(string DJXH, List<Model.TS_TDZZSXMXX> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                // The delete must come before the inserts in the list, or it would also wipe the
                // freshly inserted rows that share the DJXH.
                builder.Append("delete from TS_TDZZSXMXX ");
                builder.Append(" where DJXH=@DJXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500) };
                parameters[0].Value = DJXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each model is inserted with its own DJXH field, and nothing compares it to the
            // argument. An empty list only clears the DJXH. A null list throws in this loop,
            // before anything is executed.
            foreach (Model.TS_TDZZSXMXX item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
