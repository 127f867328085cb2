/*
 * Writes rows of OD_XF_Com_dqdezxsbb. DeleteAddTran replaces all rows for one BXH by sending the
 * GetDeleteSql statement, followed by one GetAddSql insert per model, to
 * DbHelperSQL.ExecuteSqlTran as a single ordered list. Both builders only return SQL text paired
 * with a SqlParameter array and run nothing themselves.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_Com_dqdezxsbb
    {
        /// <summary>
        /// The delete for inBXH is queued before the inserts, so running the list in order cannot
        /// remove rows added in this call. An empty lst sends only the delete, and a null lst
        /// throws NullReferenceException before ExecuteSqlTran is reached. Each insert keeps its
        /// own model's BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_dqdezxsbb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_dqdezxsbb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Builds the delete of every row with this BXH, whatever its LC, as a key of SQL text and
        /// a value of a boxed one-element SqlParameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_Com_dqdezxsbb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an insert of all 19 columns from model, with a fresh SqlParameter array on each
        /// call so that queued commands share no parameter objects.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_Com_dqdezxsbb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_Com_dqdezxsbb(");
            strSql.Append("BXH,LC,BQYBTSE,BQYJSE,BQYNSE,BY1,HDJSYJ,HDYNSE,JMSE,JMXZ,JSYJ,SKSSQQ,SKSSQZ,SLZSL,XFSLB,YSX,ZSPM,ZSXM,ZSZM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQYBTSE,@BQYJSE,@BQYNSE,@BY1,@HDJSYJ,@HDYNSE,@JMSE,@JMXZ,@JSYJ,@SKSSQQ,@SKSSQZ,@SLZSL,@XFSLB,@YSX,@ZSPM,@ZSXM,@ZSZM)");
            // The order of this array must match the column list, the values list and the
            // index-based assignments below. For example, indexes 11 and 12 are the two DateTime
            // parameters, @SKSSQQ and @SKSSQZ. They take no size because datetime is a
            // fixed-length type.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQYBTSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYJSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYNSE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@HDJSYJ", SqlDbType.Decimal, 9), new SqlParameter("@HDYNSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZ", SqlDbType.VarChar, 200), new SqlParameter("@JSYJ", SqlDbType.Decimal, 9), new SqlParameter("@SKSSQQ", SqlDbType.DateTime), new SqlParameter("@SKSSQZ", SqlDbType.DateTime), new SqlParameter("@SLZSL", SqlDbType.Decimal, 9), new SqlParameter("@XFSLB", SqlDbType.VarChar, 200), new SqlParameter("@YSX", SqlDbType.Decimal, 9), new SqlParameter("@ZSPM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXM", SqlDbType.VarChar, 200), new SqlParameter("@ZSZM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQYBTSE;
            parameters[3].Value = model.BQYJSE;
            parameters[4].Value = model.BQYNSE;
            parameters[5].Value = model.BY1;
            parameters[6].Value = model.HDJSYJ;
            parameters[7].Value = model.HDYNSE;
            parameters[8].Value = model.JMSE;
            parameters[9].Value = model.JMXZ;
            parameters[10].Value = model.JSYJ;
            // SKSSQQ and SKSSQZ are passed as the model holds them, so a DateTime outside the
            // range SQL Server's datetime accepts is rejected when the command runs.
            parameters[11].Value = model.SKSSQQ;
            parameters[12].Value = model.SKSSQZ;
            parameters[13].Value = model.SLZSL;
            parameters[14].Value = model.XFSLB;
            parameters[15].Value = model.YSX;
            parameters[16].Value = model.ZSPM;
            parameters[17].Value = model.ZSXM;
            parameters[18].Value = model.ZSZM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
