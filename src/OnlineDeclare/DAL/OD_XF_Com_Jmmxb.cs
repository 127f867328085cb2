/*
 * Moves rows of OD_XF_Com_Jmmxb between the database and its model type. GetList selects with an
 * optional condition that the caller writes, and DataRowToModel converts each returned row.
 * DeleteAddTran replaces all rows of one BXH. It queues the delete from GetDeleteSql ahead of one
 * insert per model from GetAddSql and passes the list to DbHelperSQL.ExecuteSqlTran. No fields are
 * kept between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_Com_Jmmxb
    {
        /// <summary>
        /// Sends one list to DbHelperSQL.ExecuteSqlTran: the delete for inBXH first, then an insert
        /// per item of lst in list order. With the delete first, rows inserted in the same call are
        /// not removed when the list runs in order. Each insert uses the BXH held by its own model.
        /// An empty lst sends just the delete, and a null lst throws NullReferenceException before
        /// anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Jmmxb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Jmmxb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Selects the 15 listed columns, adding " where " plus strWhere verbatim only when
        /// strWhere has non-blank text. For example, "LC=2" filters to LC 2, while "" or "  "
        /// returns all rows. A null strWhere throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JMJE,JMLXDM,JMLXMC,JMSE,JMSL,JMXMDM,JMXMMC,JMXZDM,JMXZMC,SYSL_CJ,SYSL_CL,YSXFPDM,YSXFPMC ");
            strSql.Append(" FROM OD_XF_Com_Jmmxb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Fills a new model from one row by column name. A null row returns the model untouched.
        /// The row's table must contain every column read here, as GetList's result does, or the
        /// indexer throws ArgumentException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Jmmxb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Jmmxb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Jmmxb();
            if (row != null)
            {
                // A SQL NULL arrives as DBNull.Value, whose ToString is empty. The empty-string
                // test skips it and keeps the model's initial value, while any other non-numeric
                // text makes Parse throw FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["JMJE"] != null) && (row["JMJE"].ToString() != ""))
                {
                    model.JMJE = decimal.Parse(row["JMJE"].ToString());
                }
                // Text columns are copied without an empty test, so NULL becomes an empty string.
                // Column JMLXDM feeds property JmlxDM: the four code and name pairs use mixed-case
                // property names, unlike the other columns, so a search for the column name alone
                // misses them.
                if (row["JMLXDM"] != null)
                {
                    model.JmlxDM = row["JMLXDM"].ToString();
                }
                if (row["JMLXMC"] != null)
                {
                    model.JmlxMC = row["JMLXMC"].ToString();
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.JMSE = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["JMSL"] != null) && (row["JMSL"].ToString() != ""))
                {
                    model.JMSL = decimal.Parse(row["JMSL"].ToString());
                }
                if (row["JMXMDM"] != null)
                {
                    model.JmxmDM = row["JMXMDM"].ToString();
                }
                if (row["JMXMMC"] != null)
                {
                    model.JmxmMC = row["JMXMMC"].ToString();
                }
                if (row["JMXZDM"] != null)
                {
                    model.JmxzDM = row["JMXZDM"].ToString();
                }
                if (row["JMXZMC"] != null)
                {
                    model.JmxzMC = row["JMXZMC"].ToString();
                }
                // SYSL_CJ and SYSL_CL are parsed as decimals through their current-culture text
                // form, the same culture their ToString uses, so for example 0.05 comes back as
                // 0.05.
                if ((row["SYSL_CJ"] != null) && (row["SYSL_CJ"].ToString() != ""))
                {
                    model.SYSL_CJ = decimal.Parse(row["SYSL_CJ"].ToString());
                }
                if ((row["SYSL_CL"] != null) && (row["SYSL_CL"].ToString() != ""))
                {
                    model.SYSL_CL = decimal.Parse(row["SYSL_CL"].ToString());
                }
                if (row["YSXFPDM"] != null)
                {
                    model.YSXFPDM = row["YSXFPDM"].ToString();
                }
                if (row["YSXFPMC"] != null)
                {
                    model.YSXFPMC = row["YSXFPMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns, without running it, the delete for all rows of inBXH. The key is the SQL text
        /// and the value is the SqlParameter array boxed as object, ready to be queued by
        /// DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_Com_Jmmxb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns, without running it, an insert of all 15 columns of model, as SQL text paired
        /// with a new SqlParameter array. Each call builds fresh parameter objects, so queued
        /// inserts never share one.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_Jmmxb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_Com_Jmmxb(");
            strSql.Append("BXH,LC,JMJE,JMLXDM,JMLXMC,JMSE,JMSL,JMXMDM,JMXMMC,JMXZDM,JMXZMC,SYSL_CJ,SYSL_CL,YSXFPDM,YSXFPMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JMJE,@JMLXDM,@JMLXMC,@JMSE,@JMSL,@JMXMDM,@JMXMMC,@JMXZDM,@JMXZMC,@SYSL_CJ,@SYSL_CL,@YSXFPDM,@YSXFPMC)");
            // Values are assigned by index, so position i in this array, in the column list, in
            // the values list and in the assignments below must name the same column. For example,
            // index 2 is @JMJE and receives model.JMJE.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JMJE", SqlDbType.Decimal, 9), new SqlParameter("@JMLXDM", SqlDbType.VarChar, 200), new SqlParameter("@JMLXMC", SqlDbType.VarChar, 200), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSL", SqlDbType.Decimal, 9), new SqlParameter("@JMXMDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXMMC", SqlDbType.VarChar, 200), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@SYSL_CJ", SqlDbType.Decimal, 9), new SqlParameter("@SYSL_CL", SqlDbType.Decimal, 9), new SqlParameter("@YSXFPDM", SqlDbType.VarChar, 200), new SqlParameter("@YSXFPMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JMJE;
            // The parameters for JMLXDM, JMLXMC, JMXMDM, JMXMMC, JMXZDM and JMXZMC read the
            // mixed-case properties that DataRowToModel fills, keeping reads and writes on the
            // same members.
            parameters[3].Value = model.JmlxDM;
            parameters[4].Value = model.JmlxMC;
            parameters[5].Value = model.JMSE;
            parameters[6].Value = model.JMSL;
            parameters[7].Value = model.JmxmDM;
            parameters[8].Value = model.JmxmMC;
            parameters[9].Value = model.JmxzDM;
            parameters[10].Value = model.JmxzMC;
            parameters[11].Value = model.SYSL_CJ;
            parameters[12].Value = model.SYSL_CL;
            parameters[13].Value = model.YSXFPDM;
            parameters[14].Value = model.YSXFPMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
