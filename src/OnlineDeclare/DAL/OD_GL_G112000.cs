/*
 * Reads and writes rows of table OD_GL_G112000, a wide record of text, integer, decimal and date
 * columns. Rows can be selected by BXH, by BXH plus LC, or by BXH plus BJXH. Reads go through
 * DbHelperSQL.Query and DataRowToModel. There are two replace paths. DeleteAddTran clears a whole
 * BXH. DeleteAddTranWithBJXH clears only the rows matching both BXH and BJXH, using
 * GetDeleteSqlDeleteAddTranWithBJXH. Both append GetAddSql pairs after the delete and run the
 * batch with DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G112000
    {
        /// <summary>
        /// Removes all rows for BXH, whatever their BJXH. Use DeleteWithBJXH to limit the delete to
        /// one BJXH. Returns true when ExecuteSql reports more than zero rows affected.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G112000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BJXH,BZGBCWBB,DLFR,DLHS,FDDBRHFZR,JYDZGJ,JYFW,JZBWB,NSRMC,NSRSBH,SJSF,SSGPDM,SSGS,SSHY,SSJYS,SYSDSXZDSZMC,SZGNSNDJZRQ,SZGNSNDQSRQ,TZZEBZ,TZZEJE,XSSDSXZDSZDSSYH,ZCDZGJ,ZCZBBZ,ZCZBJE from OD_GL_G112000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Maps only row 0 of the result, so when a BXH has rows for several BJXH values, one
            // of them is returned and the rest are ignored. An empty result gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete covers every row of inBXH, including rows under other BJXH values. With inBXH
        /// 4 and two models, three commands run: the delete, then two inserts. The delete must run
        /// first, or it would remove inserted rows that carry BXH 4.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BJXH,BZGBCWBB,DLFR,DLHS,FDDBRHFZR,JYDZGJ,JYFW,JZBWB,NSRMC,NSRSBH,SJSF,SSGPDM,SSGS,SSHY,SSJYS,SYSDSXZDSZMC,SZGNSNDJZRQ,SZGNSNDQSRQ,TZZEBZ,TZZEJE,XSSDSXZDSZDSSYH,ZCDZGJ,ZCZBBZ,ZCZBJE from OD_GL_G112000 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Narrower than Delete: both BXH and BJXH must match. If BXH 7 has rows with BJXH "A" and
        /// "B", a call with "A" leaves the "B" rows in place. Returns false when no row matched.
        /// </summary>
        public bool DeleteWithBJXH(int BXH,string BJXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G112000 ");
            strSql.Append(" where BXH=@BXH and BJXH=@BJXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BJXH", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            parameters[1].Value = BJXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up by BXH and BJXH. Only the first matching row is mapped; with no match the
        /// result is null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 GetModelWithBJXH(int BXH,string BJXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BJXH,BZGBCWBB,DLFR,DLHS,FDDBRHFZR,JYDZGJ,JYFW,JZBWB,NSRMC,NSRSBH,SJSF,SSGPDM,SSGS,SSHY,SSJYS,SYSDSXZDSZMC,SZGNSNDJZRQ,SZGNSNDQSRQ,TZZEBZ,TZZEJE,XSSDSXZDSZDSSYH,ZCDZGJ,ZCZBBZ,ZCZBJE from OD_GL_G112000 ");
            strSql.Append(" where BXH=@BXH and BJXH=@BJXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BJXH", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            parameters[1].Value = BJXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Multiple rows can match the pair, and only the first one becomes a model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces only the rows matching both inBXH and BJXH: for BXH 7 and "A", the "A" rows are
        /// removed and the list is inserted, while the "B" rows stay untouched.
        /// </summary>
        public void DeleteAddTranWithBJXH(int inBXH,string BJXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The scoped delete is queued ahead of the inserts, so newly added rows with the same
            // BXH and BJXH are not removed. The inserted rows use each model's own BXH and BJXH,
            // so models meant to replace this group should hold these values.
            cmdList.Add(this.GetDeleteSqlDeleteAddTranWithBJXH(inBXH, BJXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended unchanged after " where ", so callers supply the full SQL
        /// condition, for example "BXH=7 and BJXH='A'". A blank value returns all rows, and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BJXH,BZGBCWBB,DLFR,DLHS,FDDBRHFZR,JYDZGJ,JYFW,JZBWB,NSRMC,NSRSBH,SJSF,SSGPDM,SSGS,SSHY,SSJYS,SYSDSXZDSZMC,SZGNSNDJZRQ,SZGNSNDQSRQ,TZZEBZ,TZZEJE,XSSDSXZDSZDSSYH,ZCDZGJ,ZCZBBZ,ZCZBJE ");
            strSql.Append(" FROM OD_GL_G112000 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000();
            // For a null row the model is returned unfilled.
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // BJXH is read as text and checked only for null, so a NULL key column becomes ""
                // in the model.
                if (row["BJXH"] != null)
                {
                    model.BJXH = row["BJXH"].ToString();
                }
                // The integer columns are parsed with int.Parse only when their text is non-empty.
                // DBNull gives empty text, so those fields keep their defaults; non-numeric text
                // throws.
                if ((row["BZGBCWBB"] != null) && (row["BZGBCWBB"].ToString() != ""))
                {
                    model.BZGBCWBB = int.Parse(row["BZGBCWBB"].ToString());
                }
                if ((row["DLFR"] != null) && (row["DLFR"].ToString() != ""))
                {
                    model.DLFR = int.Parse(row["DLFR"].ToString());
                }
                if ((row["DLHS"] != null) && (row["DLHS"].ToString() != ""))
                {
                    model.DLHS = int.Parse(row["DLHS"].ToString());
                }
                if (row["FDDBRHFZR"] != null)
                {
                    model.FDDBRHFZR = row["FDDBRHFZR"].ToString();
                }
                if (row["JYDZGJ"] != null)
                {
                    model.JYDZGJ = row["JYDZGJ"].ToString();
                }
                if (row["JYFW"] != null)
                {
                    model.JYFW = row["JYFW"].ToString();
                }
                if (row["JZBWB"] != null)
                {
                    model.JZBWB = row["JZBWB"].ToString();
                }
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                // SJSF is parsed with decimal.Parse from its text, and NULL leaves the default.
                // The same rule applies to TZZEJE and ZCZBJE.
                if ((row["SJSF"] != null) && (row["SJSF"].ToString() != ""))
                {
                    model.SJSF = decimal.Parse(row["SJSF"].ToString());
                }
                if (row["SSGPDM"] != null)
                {
                    model.SSGPDM = row["SSGPDM"].ToString();
                }
                if ((row["SSGS"] != null) && (row["SSGS"].ToString() != ""))
                {
                    model.SSGS = int.Parse(row["SSGS"].ToString());
                }
                if (row["SSHY"] != null)
                {
                    model.SSHY = row["SSHY"].ToString();
                }
                if (row["SSJYS"] != null)
                {
                    model.SSJYS = row["SSJYS"].ToString();
                }
                if (row["SYSDSXZDSZMC"] != null)
                {
                    model.SYSDSXZDSZMC = row["SYSDSXZDSZMC"].ToString();
                }
                // Both date columns convert their text form with DateTime.Parse under the current
                // culture. An empty value leaves the default DateTime.
                if ((row["SZGNSNDJZRQ"] != null) && (row["SZGNSNDJZRQ"].ToString() != ""))
                {
                    model.SZGNSNDJZRQ = DateTime.Parse(row["SZGNSNDJZRQ"].ToString());
                }
                if ((row["SZGNSNDQSRQ"] != null) && (row["SZGNSNDQSRQ"].ToString() != ""))
                {
                    model.SZGNSNDQSRQ = DateTime.Parse(row["SZGNSNDQSRQ"].ToString());
                }
                if (row["TZZEBZ"] != null)
                {
                    model.TZZEBZ = row["TZZEBZ"].ToString();
                }
                if ((row["TZZEJE"] != null) && (row["TZZEJE"].ToString() != ""))
                {
                    model.TZZEJE = decimal.Parse(row["TZZEJE"].ToString());
                }
                if (row["XSSDSXZDSZDSSYH"] != null)
                {
                    model.XSSDSXZDSZDSSYH = row["XSSDSXZDSZDSSYH"].ToString();
                }
                if (row["ZCDZGJ"] != null)
                {
                    model.ZCDZGJ = row["ZCDZGJ"].ToString();
                }
                if (row["ZCZBBZ"] != null)
                {
                    model.ZCZBBZ = row["ZCZBBZ"].ToString();
                }
                if ((row["ZCZBJE"] != null) && (row["ZCZBJE"].ToString() != ""))
                {
                    model.ZCZBJE = decimal.Parse(row["ZCZBJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Whole-BXH delete returned as an unexecuted pair, used by DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G112000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Same text-and-parameters shape as GetDeleteSql, with a second VarChar(200) parameter
        /// that limits the delete to a single BJXH.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSqlDeleteAddTranWithBJXH(int inBXH, string BJXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G112000 ");
            strSql.Append(" where BXH=@BXH and BJXH=@BJXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BJXH", SqlDbType.VarChar, 200) };
            parameters[0].Value = inBXH;
            parameters[1].Value = BJXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an insert for one model without running it; the caller decides when to run it and
        /// with which other statements.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G112000(");
            strSql.Append("BXH,LC,BJXH,BZGBCWBB,DLFR,DLHS,FDDBRHFZR,JYDZGJ,JYFW,JZBWB,NSRMC,NSRSBH,SJSF,SSGPDM,SSGS,SSHY,SSJYS,SYSDSXZDSZMC,SZGNSNDJZRQ,SZGNSNDQSRQ,TZZEBZ,TZZEJE,XSSDSXZDSZDSSYH,ZCDZGJ,ZCZBBZ,ZCZBJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BJXH,@BZGBCWBB,@DLFR,@DLHS,@FDDBRHFZR,@JYDZGJ,@JYFW,@JZBWB,@NSRMC,@NSRSBH,@SJSF,@SSGPDM,@SSGS,@SSHY,@SSJYS,@SYSDSXZDSZMC,@SZGNSNDJZRQ,@SZGNSNDQSRQ,@TZZEBZ,@TZZEJE,@XSSDSXZDSZDSSYH,@ZCDZGJ,@ZCZBBZ,@ZCZBJE)");
            // The parameter names match the placeholders above, and SqlClient binds by name. Text
            // uses VarChar 200, integers Int 4, amounts Decimal 9, and the two dates DateTime with
            // no size.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BJXH", SqlDbType.VarChar, 200), new SqlParameter("@BZGBCWBB", SqlDbType.Int, 4), new SqlParameter("@DLFR", SqlDbType.Int, 4), new SqlParameter("@DLHS", SqlDbType.Int, 4), new SqlParameter("@FDDBRHFZR", SqlDbType.VarChar, 200), new SqlParameter("@JYDZGJ", SqlDbType.VarChar, 200), new SqlParameter("@JYFW", SqlDbType.VarChar, 200), new SqlParameter("@JZBWB", SqlDbType.VarChar, 200), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@SJSF", SqlDbType.Decimal, 9), new SqlParameter("@SSGPDM", SqlDbType.VarChar, 200), new SqlParameter("@SSGS", SqlDbType.Int, 4), new SqlParameter("@SSHY", SqlDbType.VarChar, 200), new SqlParameter("@SSJYS", SqlDbType.VarChar, 200), new SqlParameter("@SYSDSXZDSZMC", SqlDbType.VarChar, 200), new SqlParameter("@SZGNSNDJZRQ", SqlDbType.DateTime), new SqlParameter("@SZGNSNDQSRQ", SqlDbType.DateTime), new SqlParameter("@TZZEBZ", SqlDbType.VarChar, 200), new SqlParameter("@TZZEJE", SqlDbType.Decimal, 9), new SqlParameter("@XSSDSXZDSZDSSYH", SqlDbType.VarChar, 200), new SqlParameter("@ZCDZGJ", SqlDbType.VarChar, 200), new SqlParameter("@ZCZBBZ", SqlDbType.VarChar, 200), new SqlParameter("@ZCZBJE", SqlDbType.Decimal, 9) };
            // Each index below fills the parameter declared at the same position in the array
            // above, so adding a column means changing the column list, the placeholders, the
            // array and these assignments together.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BJXH;
            parameters[3].Value = model.BZGBCWBB;
            parameters[4].Value = model.DLFR;
            parameters[5].Value = model.DLHS;
            parameters[6].Value = model.FDDBRHFZR;
            parameters[7].Value = model.JYDZGJ;
            parameters[8].Value = model.JYFW;
            parameters[9].Value = model.JZBWB;
            parameters[10].Value = model.NSRMC;
            parameters[11].Value = model.NSRSBH;
            parameters[12].Value = model.SJSF;
            parameters[13].Value = model.SSGPDM;
            parameters[14].Value = model.SSGS;
            parameters[15].Value = model.SSHY;
            parameters[16].Value = model.SSJYS;
            parameters[17].Value = model.SYSDSXZDSZMC;
            parameters[18].Value = model.SZGNSNDJZRQ;
            parameters[19].Value = model.SZGNSNDQSRQ;
            parameters[20].Value = model.TZZEBZ;
            parameters[21].Value = model.TZZEJE;
            parameters[22].Value = model.XSSDSXZDSZDSSYH;
            parameters[23].Value = model.ZCDZGJ;
            parameters[24].Value = model.ZCZBBZ;
            parameters[25].Value = model.ZCZBJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
