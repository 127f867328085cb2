/*
 * Maps rows of TS_GL_G114020 to and from Model.TS_GL_G114020 using DbHelperSQL. BXH and LC are the
 * only int columns, and the other eighteen are text passed as VarChar parameters. GetModel looks
 * up one row by BXH and LC through DataRowToModel, and GetList passes a caller's filter straight
 * into the SQL. DeleteAddTran rebuilds the rows of one BXH. It queues a delete and then one
 * GetAddSql insert per model, and sends the list to DbHelperSQL.ExecuteSqlTran. The class stores
 * nothing between calls.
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
    /// 数据访问类:TS_GL_G114020
    /// </summary>
    public class TS_GL_G114020
    {
        /// <summary>
        /// Hands BXH and the TS_GL_G114020 table name to DbHelperSQL.GetMaxID and passes its result
        /// back as is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G114020");
        }
        /// <summary>
        /// Only BXH and LC are parsed, with int.Parse, so they are the only columns that can throw
        /// on bad text. The eighteen text columns are copied as they are. Every property is set
        /// only when its cell text is non-empty, and a DBNull cell reads as empty, so those
        /// properties keep the new model's initial values.
        /// </summary>
        public Model.TS_GL_G114020 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G114020 model = new Model.TS_GL_G114020();
            // A null row returns a new model with nothing copied into it, not null.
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
                // From here to the end of the method every column is text, so an empty cell and a
                // DBNull cell both leave the property as the model started with. The model
                // therefore cannot tell them apart.
                if ((row["KGJTMC"] != null) && (row["KGJTMC"].ToString() != ""))
                {
                    model.KGJTMC = row["KGJTMC"].ToString();
                }
                if ((row["KJND"] != null) && (row["KJND"].ToString() != ""))
                {
                    model.KJND = row["KJND"].ToString();
                }
                if ((row["GJ"] != null) && (row["GJ"].ToString() != ""))
                {
                    model.GJ = row["GJ"].ToString();
                }
                if ((row["GGJDCYSTMC"] != null) && (row["GGJDCYSTMC"].ToString() != ""))
                {
                    model.GGJDCYSTMC = row["GGJDCYSTMC"].ToString();
                }
                if ((row["CYSTZCCLD"] != null) && (row["CYSTZCCLD"].ToString() != ""))
                {
                    model.CYSTZCCLD = row["CYSTZCCLD"].ToString();
                }
                if ((row["YF"] != null) && (row["YF"].ToString() != ""))
                {
                    model.YF = row["YF"].ToString();
                }
                if ((row["CYHGLWXZC"] != null) && (row["CYHGLWXZC"].ToString() != ""))
                {
                    model.CYHGLWXZC = row["CYHGLWXZC"].ToString();
                }
                if ((row["CG"] != null) && (row["CG"].ToString() != ""))
                {
                    model.CG = row["CG"].ToString();
                }
                if ((row["SCZZ"] != null) && (row["SCZZ"].ToString() != ""))
                {
                    model.SCZZ = row["SCZZ"].ToString();
                }
                if ((row["XSSCYXHFX"] != null) && (row["XSSCYXHFX"].ToString() != ""))
                {
                    model.XSSCYXHFX = row["XSSCYXHFX"].ToString();
                }
                if ((row["XZGLHZCFW"] != null) && (row["XZGLHZCFW"].ToString() != ""))
                {
                    model.XZGLHZCFW = row["XZGLHZCFW"].ToString();
                }
                if ((row["XFGLFTGLW"] != null) && (row["XFGLFTGLW"].ToString() != ""))
                {
                    model.XFGLFTGLW = row["XFGLFTGLW"].ToString();
                }
                if ((row["JTNBRZ"] != null) && (row["JTNBRZ"].ToString() != ""))
                {
                    model.JTNBRZ = row["JTNBRZ"].ToString();
                }
                if ((row["JRFW"] != null) && (row["JRFW"].ToString() != ""))
                {
                    model.JRFW = row["JRFW"].ToString();
                }
                if ((row["BX"] != null) && (row["BX"].ToString() != ""))
                {
                    model.BX = row["BX"].ToString();
                }
                if ((row["CYGFHQTQYGJ"] != null) && (row["CYGFHQTQYGJ"].ToString() != ""))
                {
                    model.CYGFHQTQYGJ = row["CYGFHQTQYGJ"].ToString();
                }
                if ((row["FYYQY"] != null) && (row["FYYQY"].ToString() != ""))
                {
                    model.FYYQY = row["FYYQY"].ToString();
                }
                if ((row["QT"] != null) && (row["QT"].ToString() != ""))
                {
                    model.QT = row["QT"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// The column list matches the one DataRowToModel reads, so rows from this result can be
        /// mapped one by one. strWhere is inserted as raw SQL after " where ". Blank text returns
        /// every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,KGJTMC,KJND,GJ,GGJDCYSTMC,CYSTZCCLD,YF,CYHGLWXZC,CG,SCZZ,XSSCYXHFX,XZGLHZCFW,XFGLFTGLW,JTNBRZ,JRFW,BX,CYGFHQTQYGJ,FYYQY,QT ");
            builder.Append(" FROM TS_GL_G114020 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Creates the insert for one model as a pair of SQL text and SqlParameter array without
        /// running it. DeleteAddTran collects these pairs.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G114020 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G114020(");
            builder.Append("BXH,LC,KGJTMC,KJND,GJ,GGJDCYSTMC,CYSTZCCLD,YF,CYHGLWXZC,CG,SCZZ,XSSCYXHFX,XZGLHZCFW,XFGLFTGLW,JTNBRZ,JRFW,BX,CYGFHQTQYGJ,FYYQY,QT)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@KGJTMC,@KJND,@GJ,@GGJDCYSTMC,@CYSTZCCLD,@YF,@CYHGLWXZC,@CG,@SCZZ,@XSSCYXHFX,@XZGLHZCFW,@XFGLFTGLW,@JTNBRZ,@JRFW,@BX,@CYGFHQTQYGJ,@FYYQY,@QT)");
            // There are twenty parameters: two Int for BXH and LC, and eighteen VarChar with size
            // 500 for the text columns. They are listed in the same order as the column and
            // placeholder lists.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@KGJTMC", SqlDbType.VarChar, 500), new SqlParameter("@KJND", SqlDbType.VarChar, 500), new SqlParameter("@GJ", SqlDbType.VarChar, 500), new SqlParameter("@GGJDCYSTMC", SqlDbType.VarChar, 500), new SqlParameter("@CYSTZCCLD", SqlDbType.VarChar, 500), new SqlParameter("@YF", SqlDbType.VarChar, 500), new SqlParameter("@CYHGLWXZC", SqlDbType.VarChar, 500), new SqlParameter("@CG", SqlDbType.VarChar, 500), new SqlParameter("@SCZZ", SqlDbType.VarChar, 500), new SqlParameter("@XSSCYXHFX", SqlDbType.VarChar, 500), new SqlParameter("@XZGLHZCFW", SqlDbType.VarChar, 500), new SqlParameter("@XFGLFTGLW", SqlDbType.VarChar, 500), new SqlParameter("@JTNBRZ", SqlDbType.VarChar, 500), new SqlParameter("@JRFW", SqlDbType.VarChar, 500), new SqlParameter("@BX", SqlDbType.VarChar, 500), new SqlParameter("@CYGFHQTQYGJ", SqlDbType.VarChar, 500), new SqlParameter("@FYYQY", SqlDbType.VarChar, 500), new SqlParameter("@QT", SqlDbType.VarChar, 500) };
            // Indexes 0 to 19 must follow the array order exactly. Because all eighteen text
            // parameters share one type, a misplaced index writes a value into the wrong column
            // without any type mismatch to reveal it.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.KGJTMC;
            parameters[3].Value = model.KJND;
            parameters[4].Value = model.GJ;
            parameters[5].Value = model.GGJDCYSTMC;
            parameters[6].Value = model.CYSTZCCLD;
            parameters[7].Value = model.YF;
            parameters[8].Value = model.CYHGLWXZC;
            parameters[9].Value = model.CG;
            parameters[10].Value = model.SCZZ;
            parameters[11].Value = model.XSSCYXHFX;
            parameters[12].Value = model.XZGLHZCFW;
            parameters[13].Value = model.XFGLFTGLW;
            parameters[14].Value = model.JTNBRZ;
            parameters[15].Value = model.JRFW;
            parameters[16].Value = model.BX;
            parameters[17].Value = model.CYGFHQTQYGJ;
            parameters[18].Value = model.FYYQY;
            parameters[19].Value = model.QT;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes by BXH alone, so a BXH holding LC 1 to 3 loses all three rows. It returns true
        /// when ExecuteSql returns a count above zero and false otherwise.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G114020 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The select requires both BXH and LC. Only the first row returned is mapped, and no match
        /// gives null.
        /// </summary>
        public Model.TS_GL_G114020 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,KGJTMC,KJND,GJ,GGJDCYSTMC,CYSTZCCLD,YF,CYHGLWXZC,CG,SCZZ,XSSCYXHFX,XZGLHZCFW,XFGLFTGLW,JTNBRZ,JRFW,BX,CYGFHQTQYGJ,FYYQY,QT from TS_GL_G114020 ");
            // BXH and LC are bound as parameters here rather than joined into the SQL text, unlike
            // the filter in GetList.
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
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
        /// With inBXH 9 and two models, the list holds three commands: the delete for BXH 9, then
        /// the two inserts in list order. An empty list leaves only the delete, which clears BXH 9.
        /// A null list throws in the foreach before ExecuteSqlTran runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G114020> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G114020 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GL_G114020 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The commands are passed to DbHelperSQL.ExecuteSqlTran in the order built above.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
