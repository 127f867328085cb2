/*
 * Reads and writes rows of the OD_GL_G114020 table, keyed in its queries by BXH and LC, where
 * every column other than those two is text. Both GetModel overloads and GetList select the same
 * eighteen columns, and single-row reads are mapped by DataRowToModel. DeleteAddTran rewrites all
 * rows of one BXH by collecting a delete from GetDeleteSql and one insert per model from
 * GetAddSql. It then passes that ordered list to DbHelperSQL.ExecuteSqlTran. Delete runs its
 * statement immediately and reports whether any row went.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G114020
    {
        /// <summary>
        /// Deletes all LC rows under BXH. Returns true only when DbHelperSQL.ExecuteSql reports at
        /// least one affected row, so an unknown BXH yields false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G114020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Matches on BXH alone and maps the first returned row, or returns null for an empty
        /// result. With several LC rows under one BXH and no ORDER BY, the row chosen follows
        /// server order, not LC.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114020 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BX,CG,CYGFHQTQYGJ,CYHGLWXZC,CYSTZCCLD,FYYQY,GGJDCYSTMC,GJ,JRFW,JTNBRZ,QT,SCZZ,XFGLFTGLW,XSSCYXHFX,XZGLHZCFW,YF from OD_GL_G114020 ");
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

        /// <summary>
        /// Rebuilds a BXH group: one delete for inBXH, then an insert per model in list order.
        /// Because the delete leads the list, running the list in order keeps the new rows. An
        /// empty lst amounts to a plain delete of the group, and a null lst throws before
        /// ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114020> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114020 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Narrows the lookup to one BXH/LC pair; null when that pair is absent.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114020 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BX,CG,CYGFHQTQYGJ,CYHGLWXZC,CYSTZCCLD,FYYQY,GGJDCYSTMC,GJ,JRFW,JTNBRZ,QT,SCZZ,XFGLFTGLW,XSSCYXHFX,XZGLHZCFW,YF from OD_GL_G114020 ");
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
        /// Adds " where " plus strWhere as written when it is not blank. For example, "BXH=5"
        /// selects one group, while "" or "  " returns every row. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BX,CG,CYGFHQTQYGJ,CYHGLWXZC,CYSTZCCLD,FYYQY,GGJDCYSTMC,GJ,JRFW,JTNBRZ,QT,SCZZ,XFGLFTGLW,XSSCYXHFX,XZGLHZCFW,YF ");
            strSql.Append(" FROM OD_GL_G114020 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Fills a model from one row. BXH and LC are parsed as int only when their text is
        /// non-empty, so a NULL leaves the default. All sixteen text columns are copied with
        /// ToString, so a NULL there becomes "" rather than null. A null row returns a model
        /// holding only defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114020 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114020 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114020();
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
                if (row["BX"] != null)
                {
                    model.BX = row["BX"].ToString();
                }
                if (row["CG"] != null)
                {
                    model.CG = row["CG"].ToString();
                }
                if (row["CYGFHQTQYGJ"] != null)
                {
                    model.CYGFHQTQYGJ = row["CYGFHQTQYGJ"].ToString();
                }
                if (row["CYHGLWXZC"] != null)
                {
                    model.CYHGLWXZC = row["CYHGLWXZC"].ToString();
                }
                if (row["CYSTZCCLD"] != null)
                {
                    model.CYSTZCCLD = row["CYSTZCCLD"].ToString();
                }
                if (row["FYYQY"] != null)
                {
                    model.FYYQY = row["FYYQY"].ToString();
                }
                if (row["GGJDCYSTMC"] != null)
                {
                    model.GGJDCYSTMC = row["GGJDCYSTMC"].ToString();
                }
                if (row["GJ"] != null)
                {
                    model.GJ = row["GJ"].ToString();
                }
                if (row["JRFW"] != null)
                {
                    model.JRFW = row["JRFW"].ToString();
                }
                if (row["JTNBRZ"] != null)
                {
                    model.JTNBRZ = row["JTNBRZ"].ToString();
                }
                if (row["QT"] != null)
                {
                    model.QT = row["QT"].ToString();
                }
                if (row["SCZZ"] != null)
                {
                    model.SCZZ = row["SCZZ"].ToString();
                }
                if (row["XFGLFTGLW"] != null)
                {
                    model.XFGLFTGLW = row["XFGLFTGLW"].ToString();
                }
                if (row["XSSCYXHFX"] != null)
                {
                    model.XSSCYXHFX = row["XSSCYXHFX"].ToString();
                }
                if (row["XZGLHZCFW"] != null)
                {
                    model.XZGLHZCFW = row["XZGLHZCFW"].ToString();
                }
                if (row["YF"] != null)
                {
                    model.YF = row["YF"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Produces the delete for one BXH as a text/parameter pair without running it;
        /// DeleteAddTran places it at the head of its command list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G114020 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Creates the insert of all eighteen columns as a text/parameter pair. Parameters are
        /// filled by position, so index 9 must stay GJ to match the tenth column and placeholder.
        /// Every text parameter is declared VarChar with size 200.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G114020 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G114020(");
            strSql.Append("BXH,LC,BX,CG,CYGFHQTQYGJ,CYHGLWXZC,CYSTZCCLD,FYYQY,GGJDCYSTMC,GJ,JRFW,JTNBRZ,QT,SCZZ,XFGLFTGLW,XSSCYXHFX,XZGLHZCFW,YF)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BX,@CG,@CYGFHQTQYGJ,@CYHGLWXZC,@CYSTZCCLD,@FYYQY,@GGJDCYSTMC,@GJ,@JRFW,@JTNBRZ,@QT,@SCZZ,@XFGLFTGLW,@XSSCYXHFX,@XZGLHZCFW,@YF)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BX", SqlDbType.VarChar, 200), new SqlParameter("@CG", SqlDbType.VarChar, 200), new SqlParameter("@CYGFHQTQYGJ", SqlDbType.VarChar, 200), new SqlParameter("@CYHGLWXZC", SqlDbType.VarChar, 200), new SqlParameter("@CYSTZCCLD", SqlDbType.VarChar, 200), new SqlParameter("@FYYQY", SqlDbType.VarChar, 200), new SqlParameter("@GGJDCYSTMC", SqlDbType.VarChar, 200), new SqlParameter("@GJ", SqlDbType.VarChar, 200), new SqlParameter("@JRFW", SqlDbType.VarChar, 200), new SqlParameter("@JTNBRZ", SqlDbType.VarChar, 200), new SqlParameter("@QT", SqlDbType.VarChar, 200), new SqlParameter("@SCZZ", SqlDbType.VarChar, 200), new SqlParameter("@XFGLFTGLW", SqlDbType.VarChar, 200), new SqlParameter("@XSSCYXHFX", SqlDbType.VarChar, 200), new SqlParameter("@XZGLHZCFW", SqlDbType.VarChar, 200), new SqlParameter("@YF", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BX;
            parameters[3].Value = model.CG;
            parameters[4].Value = model.CYGFHQTQYGJ;
            parameters[5].Value = model.CYHGLWXZC;
            parameters[6].Value = model.CYSTZCCLD;
            parameters[7].Value = model.FYYQY;
            parameters[8].Value = model.GGJDCYSTMC;
            parameters[9].Value = model.GJ;
            parameters[10].Value = model.JRFW;
            parameters[11].Value = model.JTNBRZ;
            parameters[12].Value = model.QT;
            parameters[13].Value = model.SCZZ;
            parameters[14].Value = model.XFGLFTGLW;
            parameters[15].Value = model.XSSCYXHFX;
            parameters[16].Value = model.XZGLHZCFW;
            parameters[17].Value = model.YF;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
