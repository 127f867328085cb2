namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G109000_3
    {
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G109000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_3 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LC,KJYWLX,FJMZZNSSBH,NSRZQJMGDQMC,NSRZQJMGDQDM,NSRZWMC,NSRYWMC,JMGNSRZWMC,JMGNSRYWMC,NSRZQJMGZWDZ,NSRZQJMGYWDZ,HTMC,HTBH,HTDJBH,HTZXZZSJ,ZFSDXM,XH,BY2,BY3,BY4,BY5,LINENUMBER,GDMC,GDLX,XM,QTJMXMMC,QTJMXMJMXZDM,RESERVED2,RESERVED3,RESERVED4,GJ,GXHLJE,BXH from OD_GL_G109000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_3 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LC,KJYWLX,FJMZZNSSBH,NSRZQJMGDQMC,NSRZQJMGDQDM,NSRZWMC,NSRYWMC,JMGNSRZWMC,JMGNSRYWMC,NSRZQJMGZWDZ,NSRZQJMGYWDZ,HTMC,HTBH,HTDJBH,HTZXZZSJ,ZFSDXM,XH,BY2,BY3,BY4,BY5,LINENUMBER,GDMC,GDLX,XM,QTJMXMMC,QTJMXMJMXZDM,RESERVED2,RESERVED3,RESERVED4,GJ,GXHLJE,BXH from OD_GL_G109000_3 ");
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

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LC,KJYWLX,FJMZZNSSBH,NSRZQJMGDQMC,NSRZQJMGDQDM,NSRZWMC,NSRYWMC,JMGNSRZWMC,JMGNSRYWMC,NSRZQJMGZWDZ,NSRZQJMGYWDZ,HTMC,HTBH,HTDJBH,HTZXZZSJ,ZFSDXM,XH,BY2,BY3,BY4,BY5,LINENUMBER,GDMC,GDLX,XM,QTJMXMMC,QTJMXMJMXZDM,RESERVED2,RESERVED3,RESERVED4,GJ,GXHLJE,BXH ");
            strSql.Append(" FROM OD_GL_G109000_3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_3();
            if (row != null)
            {
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if (row["KJYWLX"] != null)
                {
                    model.KJYWLX = row["KJYWLX"].ToString();
                }
                if (row["FJMZZNSSBH"] != null)
                {
                    model.FJMZZNSSBH = row["FJMZZNSSBH"].ToString();
                }
                if (row["NSRZQJMGDQMC"] != null)
                {
                    model.NSRZQJMGDQMC = row["NSRZQJMGDQMC"].ToString();
                }
                if (row["NSRZQJMGDQDM"] != null)
                {
                    model.NSRZQJMGDQDM = row["NSRZQJMGDQDM"].ToString();
                }
                if (row["NSRZWMC"] != null)
                {
                    model.NSRZWMC = row["NSRZWMC"].ToString();
                }
                if (row["NSRYWMC"] != null)
                {
                    model.NSRYWMC = row["NSRYWMC"].ToString();
                }
                if (row["JMGNSRZWMC"] != null)
                {
                    model.JMGNSRZWMC = row["JMGNSRZWMC"].ToString();
                }
                if (row["JMGNSRYWMC"] != null)
                {
                    model.JMGNSRYWMC = row["JMGNSRYWMC"].ToString();
                }
                if (row["NSRZQJMGZWDZ"] != null)
                {
                    model.NSRZQJMGZWDZ = row["NSRZQJMGZWDZ"].ToString();
                }
                if (row["NSRZQJMGYWDZ"] != null)
                {
                    model.NSRZQJMGYWDZ = row["NSRZQJMGYWDZ"].ToString();
                }
                if (row["HTMC"] != null)
                {
                    model.HTMC = row["HTMC"].ToString();
                }
                if (row["HTBH"] != null)
                {
                    model.HTBH = row["HTBH"].ToString();
                }
                if (row["HTDJBH"] != null)
                {
                    model.HTDJBH = row["HTDJBH"].ToString();
                }
                if ((row["HTZXZZSJ"] != null) && (row["HTZXZZSJ"].ToString() != ""))
                {
                    model.HTZXZZSJ = DateTime.Parse(row["HTZXZZSJ"].ToString());
                }
                if (row["ZFSDXM"] != null)
                {
                    model.ZFSDXM = row["ZFSDXM"].ToString();
                }
                if (row["XH"] != null)
                {
                    model.XH = row["XH"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
                if ((row["LINENUMBER"] != null) && (row["LINENUMBER"].ToString() != ""))
                {
                    model.LineNumber = int.Parse(row["LINENUMBER"].ToString());
                }
                if (row["GDMC"] != null)
                {
                    model.GDMC = row["GDMC"].ToString();
                }
                if (row["GDLX"] != null)
                {
                    model.GDLX = row["GDLX"].ToString();
                }
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
                if (row["QTJMXMMC"] != null)
                {
                    model.QTJMXMMC = row["QTJMXMMC"].ToString();
                }
                if (row["QTJMXMJMXZDM"] != null)
                {
                    model.QTJMXMJMXZDM = row["QTJMXMJMXZDM"].ToString();
                }
                if (row["RESERVED2"] != null)
                {
                    model.Reserved2 = row["RESERVED2"].ToString();
                }
                if (row["RESERVED3"] != null)
                {
                    model.Reserved3 = row["RESERVED3"].ToString();
                }
                if (row["RESERVED4"] != null)
                {
                    model.Reserved4 = row["RESERVED4"].ToString();
                }
                if (row["GJ"] != null)
                {
                    model.GJ = row["GJ"].ToString();
                }
                if ((row["GXHLJE"] != null) && (row["GXHLJE"].ToString() != ""))
                {
                    model.GXHLJE = decimal.Parse(row["GXHLJE"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
            }
            return model;
        }

        private KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G109000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G109000_3(");
            strSql.Append("LC,KJYWLX,FJMZZNSSBH,NSRZQJMGDQMC,NSRZQJMGDQDM,NSRZWMC,NSRYWMC,JMGNSRZWMC,JMGNSRYWMC,NSRZQJMGZWDZ,NSRZQJMGYWDZ,HTMC,HTBH,HTDJBH,HTZXZZSJ,ZFSDXM,XH,BY2,BY3,BY4,BY5,LINENUMBER,GDMC,GDLX,XM,QTJMXMMC,QTJMXMJMXZDM,RESERVED2,RESERVED3,RESERVED4,GJ,GXHLJE,BXH)");
            strSql.Append(" values (");
            strSql.Append("@LC,@KJYWLX,@FJMZZNSSBH,@NSRZQJMGDQMC,@NSRZQJMGDQDM,@NSRZWMC,@NSRYWMC,@JMGNSRZWMC,@JMGNSRYWMC,@NSRZQJMGZWDZ,@NSRZQJMGYWDZ,@HTMC,@HTBH,@HTDJBH,@HTZXZZSJ,@ZFSDXM,@XH,@BY2,@BY3,@BY4,@BY5,@LINENUMBER,@GDMC,@GDLX,@XM,@QTJMXMMC,@QTJMXMJMXZDM,@RESERVED2,@RESERVED3,@RESERVED4,@GJ,@GXHLJE,@BXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@KJYWLX", SqlDbType.VarChar, 200), new SqlParameter("@FJMZZNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@NSRZQJMGDQMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRZQJMGDQDM", SqlDbType.VarChar, 200), new SqlParameter("@NSRZWMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRYWMC", SqlDbType.VarChar, 200), new SqlParameter("@JMGNSRZWMC", SqlDbType.VarChar, 200), new SqlParameter("@JMGNSRYWMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRZQJMGZWDZ", SqlDbType.VarChar, 200), new SqlParameter("@NSRZQJMGYWDZ", SqlDbType.VarChar, 200), new SqlParameter("@HTMC", SqlDbType.VarChar, 200), new SqlParameter("@HTBH", SqlDbType.VarChar, 200), new SqlParameter("@HTDJBH", SqlDbType.VarChar, 200), new SqlParameter("@HTZXZZSJ", SqlDbType.DateTime), new SqlParameter("@ZFSDXM", SqlDbType.VarChar, 200), new SqlParameter("@XH", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@LINENUMBER", SqlDbType.Int, 4), new SqlParameter("@GDMC", SqlDbType.VarChar, 200), new SqlParameter("@GDLX", SqlDbType.VarChar, 200), new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@QTJMXMMC", SqlDbType.VarChar, 200), new SqlParameter("@QTJMXMJMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@RESERVED2", SqlDbType.VarChar, 200), new SqlParameter("@RESERVED3", SqlDbType.VarChar, 200), new SqlParameter("@RESERVED4", SqlDbType.VarChar, 200), new SqlParameter("@GJ", SqlDbType.VarChar, 200), new SqlParameter("@GXHLJE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4) };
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
            parameters[21].Value = model.LineNumber;
            parameters[22].Value = model.GDMC;
            parameters[23].Value = model.GDLX;
            parameters[24].Value = model.XM;
            parameters[25].Value = model.QTJMXMMC;
            parameters[26].Value = model.QTJMXMJMXZDM;
            parameters[27].Value = model.Reserved2;
            parameters[28].Value = model.Reserved3;
            parameters[29].Value = model.Reserved4;
            parameters[30].Value = model.GJ;
            parameters[31].Value = model.GXHLJE;
            parameters[32].Value = model.BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
