/*
 * Reads and rewrites table OD_SDS_KJQYSDSBGB1, whose rows mix integer keys, three dates (SKSSQQ,
 * SKSSQZ, SBRQ) and fifteen text columns. GetList returns a DataSet for a caller's condition, and
 * DataRowToModel copies one row into a model. DeleteAddTran replaces every row of one BXH:
 * GetDeleteSql supplies the delete and GetAddSql one insert per model, and the whole ordered list
 * goes to DbHelperSQL.ExecuteSqlTran. The class holds no state.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDS_KJQYSDSBGB1
    {
        /// <summary>
        /// The delete is placed first so that it runs before the inserts and cannot remove them. An
        /// empty lst leaves the BXH with no rows. A null lst throws at the loop, before anything is
        /// executed. Inserted rows use each model's BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // All commands are handed over together in this single call.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// With blank or whitespace-only strWhere there is no filter. Otherwise the string is
        /// placed after "where" as written, so callers must supply a complete condition.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // DataRowToModel indexes every one of these eighteen columns by name.
            strSql.Append("select BXH,LC,DKDJYWRSBH,KJYWRMC,SKSSQQ,SKSSQZ,SBRQ,SBLX,KJYWRLXMC,KJYWRLXDM,SBFS,DJZCLXMC,DJZCLXDM,HYMC,HYDM,BY1,BY2,BY3 ");
            strSql.Append(" FROM OD_SDS_KJQYSDSBGB1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns an empty model. For the two integers and the three dates, an empty
        /// cell text (which is how NULL shows up) skips the parse, so those fields keep their
        /// defaults. Dates are turned into text in the current culture and then back with
        /// DateTime.Parse.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB1();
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
                // Every text field from here on is checked only for null, so a NULL cell sets it
                // to an empty string.
                if (row["DKDJYWRSBH"] != null)
                {
                    model.DKDJYWRSBH = row["DKDJYWRSBH"].ToString();
                }
                if (row["KJYWRMC"] != null)
                {
                    model.KJYWRMC = row["KJYWRMC"].ToString();
                }
                if ((row["SKSSQQ"] != null) && (row["SKSSQQ"].ToString() != ""))
                {
                    model.SKSSQQ = DateTime.Parse(row["SKSSQQ"].ToString());
                }
                if ((row["SKSSQZ"] != null) && (row["SKSSQZ"].ToString() != ""))
                {
                    model.SKSSQZ = DateTime.Parse(row["SKSSQZ"].ToString());
                }
                if ((row["SBRQ"] != null) && (row["SBRQ"].ToString() != ""))
                {
                    model.SBRQ = DateTime.Parse(row["SBRQ"].ToString());
                }
                if (row["SBLX"] != null)
                {
                    model.SBLX = row["SBLX"].ToString();
                }
                if (row["KJYWRLXMC"] != null)
                {
                    model.KJYWRLXMC = row["KJYWRLXMC"].ToString();
                }
                if (row["KJYWRLXDM"] != null)
                {
                    model.KJYWRLXDM = row["KJYWRLXDM"].ToString();
                }
                if (row["SBFS"] != null)
                {
                    model.SBFS = row["SBFS"].ToString();
                }
                if (row["DJZCLXMC"] != null)
                {
                    model.DJZCLXMC = row["DJZCLXMC"].ToString();
                }
                if (row["DJZCLXDM"] != null)
                {
                    model.DJZCLXDM = row["DJZCLXDM"].ToString();
                }
                if (row["HYMC"] != null)
                {
                    model.HYMC = row["HYMC"].ToString();
                }
                if (row["HYDM"] != null)
                {
                    model.HYDM = row["HYDM"].ToString();
                }
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDS_KJQYSDSBGB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The eighteen columns, placeholders and SqlParameter entries share one order, and each
        /// parameters[i] line below depends on it. The three date fields are bound as DateTime, and
        /// all text fields as VarChar with size 200.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSBGB1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDS_KJQYSDSBGB1(");
            strSql.Append("BXH,LC,DKDJYWRSBH,KJYWRMC,SKSSQQ,SKSSQZ,SBRQ,SBLX,KJYWRLXMC,KJYWRLXDM,SBFS,DJZCLXMC,DJZCLXDM,HYMC,HYDM,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DKDJYWRSBH,@KJYWRMC,@SKSSQQ,@SKSSQZ,@SBRQ,@SBLX,@KJYWRLXMC,@KJYWRLXDM,@SBFS,@DJZCLXMC,@DJZCLXDM,@HYMC,@HYDM,@BY1,@BY2,@BY3)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DKDJYWRSBH", SqlDbType.VarChar, 200), new SqlParameter("@KJYWRMC", SqlDbType.VarChar, 200), new SqlParameter("@SKSSQQ", SqlDbType.DateTime), new SqlParameter("@SKSSQZ", SqlDbType.DateTime), new SqlParameter("@SBRQ", SqlDbType.DateTime), new SqlParameter("@SBLX", SqlDbType.VarChar, 200), new SqlParameter("@KJYWRLXMC", SqlDbType.VarChar, 200), new SqlParameter("@KJYWRLXDM", SqlDbType.VarChar, 200), new SqlParameter("@SBFS", SqlDbType.VarChar, 200), new SqlParameter("@DJZCLXMC", SqlDbType.VarChar, 200), new SqlParameter("@DJZCLXDM", SqlDbType.VarChar, 200), new SqlParameter("@HYMC", SqlDbType.VarChar, 200), new SqlParameter("@HYDM", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DKDJYWRSBH;
            parameters[3].Value = model.KJYWRMC;
            // The three date parameters take the model values as they are at build time.
            parameters[4].Value = model.SKSSQQ;
            parameters[5].Value = model.SKSSQZ;
            parameters[6].Value = model.SBRQ;
            parameters[7].Value = model.SBLX;
            parameters[8].Value = model.KJYWRLXMC;
            parameters[9].Value = model.KJYWRLXDM;
            parameters[10].Value = model.SBFS;
            parameters[11].Value = model.DJZCLXMC;
            parameters[12].Value = model.DJZCLXDM;
            parameters[13].Value = model.HYMC;
            parameters[14].Value = model.HYDM;
            parameters[15].Value = model.BY1;
            parameters[16].Value = model.BY2;
            parameters[17].Value = model.BY3;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
