/*
 * Replaces the rows of table OD_SDS_KJQYSDSHTBAXX2 for one BXH; the class has no read methods.
 * GetDeleteSql and GetAddSql return SQL text paired with a SqlParameter array without touching the
 * database. DeleteAddTran queues the delete followed by one insert per model and passes the list
 * to DbHelperSQL.ExecuteSqlTran in a single call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDS_KJQYSDSHTBAXX2
    {
        /// <summary>
        /// The single delete must precede the inserts, or its BXH filter would remove them too. An
        /// empty list simply clears the BXH. Each insert uses the model's own BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSHTBAXX2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSHTBAXX2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Builds, without running it, a delete of every row for the BXH, whatever LC or XH those
        /// rows hold.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDS_KJQYSDSHTBAXX2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDS_KJQYSDSHTBAXX2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDS_KJQYSDSHTBAXX2(");
            strSql.Append("LC,KJYWLX,FJMZZNSSBH,NSRZQJMGDQMC,NSRZQJMGDQDM,NSRZWMC,NSRYWMC,JMGNSRZWMC,JMGNSRYWMC,NSRZQJMGZWDZ,NSRZQJMGYWDZ,HTMC,HTBH,HTDJBH,HTZXZZSJ,ZFSDXM,XH,BY2,BY3,BY4,BY5,BXH,XZ1,HTZXQSSJ,HTZJE,BY1)");
            strSql.Append(" values (");
            strSql.Append("@LC,@KJYWLX,@FJMZZNSSBH,@NSRZQJMGDQMC,@NSRZQJMGDQDM,@NSRZWMC,@NSRYWMC,@JMGNSRZWMC,@JMGNSRYWMC,@NSRZQJMGZWDZ,@NSRZQJMGYWDZ,@HTMC,@HTBH,@HTDJBH,@HTZXZZSJ,@ZFSDXM,@XH,@BY2,@BY3,@BY4,@BY5,@BXH,@XZ1,@HTZXQSSJ,@HTZJE,@BY1)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@KJYWLX", SqlDbType.VarChar, 200), new SqlParameter("@FJMZZNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@NSRZQJMGDQMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRZQJMGDQDM", SqlDbType.VarChar, 200), new SqlParameter("@NSRZWMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRYWMC", SqlDbType.VarChar, 200), new SqlParameter("@JMGNSRZWMC", SqlDbType.VarChar, 200), new SqlParameter("@JMGNSRYWMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRZQJMGZWDZ", SqlDbType.VarChar, 200), new SqlParameter("@NSRZQJMGYWDZ", SqlDbType.VarChar, 200), new SqlParameter("@HTMC", SqlDbType.VarChar, 200), new SqlParameter("@HTBH", SqlDbType.VarChar, 200), new SqlParameter("@HTDJBH", SqlDbType.VarChar, 200), new SqlParameter("@HTZXZZSJ", SqlDbType.DateTime), new SqlParameter("@ZFSDXM", SqlDbType.VarChar, 200), new SqlParameter("@XH", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@XZ1", SqlDbType.VarChar, 200), new SqlParameter("@HTZXQSSJ", SqlDbType.DateTime), new SqlParameter("@HTZJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.LC;
            parameters[1].Value = model.KJYWLX;
            parameters[2].Value = model.FJMZZNSSBH;
            parameters[3].Value = model.NSRZQJMGDQMC;
            parameters[4].Value = model.NSRZQJMGDQDM;
            parameters[5].Value = model.NSRZWMC;
            parameters[6].Value = model.NSRYWMC;
            parameters[7].Value = model.JMGNSRZWMC;
            parameters[8].Value = model.JMGNSRYWMC;
            parameters[9].Value = model.NSRZQJMGZWDZ;
            parameters[10].Value = model.NSRZQJMGYWDZ;
            parameters[11].Value = model.HTMC;
            parameters[12].Value = model.HTBH;
            parameters[13].Value = model.HTDJBH;
            parameters[14].Value = model.HTZXZZSJ;
            parameters[15].Value = model.ZFSDXM;
            parameters[16].Value = model.XH;
            parameters[17].Value = model.BY2;
            parameters[18].Value = model.BY3;
            parameters[19].Value = model.BY4;
            parameters[20].Value = model.BY5;
            // BXH sits at slot 21 here. Reordering the array without moving this line would bind
            // the BXH value to another column.
            parameters[21].Value = model.BXH;
            parameters[22].Value = model.XZ1;
            parameters[23].Value = model.HTZXQSSJ;
            parameters[24].Value = model.HTZJE;
            parameters[25].Value = model.BY1;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
