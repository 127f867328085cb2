/*
 * Maps the OD_GL_G000000_1 table, 35 columns per row found by BXH and LC, to and from the matching
 * Model class. Single rows are read through either GetModel overload; both select the same columns
 * and pass the first result row to DataRowToModel. GetList reads in bulk. DeleteAddTran replaces
 * every row of one BXH by queuing GetDeleteSql ahead of one GetAddSql insert per model and passing
 * the list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G000000_1
    {
        /// <summary>
        /// Removes every LC row for this BXH. It returns true only when DbHelperSQL.ExecuteSql
        /// reports more than zero, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G000000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Matches on BXH alone. When a BXH has rows for several LC values, the first row returned
        /// is mapped, and the query does not fix which one that is. Use the overload that takes LC
        /// to pick a single row. Returns null when nothing matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_1 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDZBTQZL124,BZDWGBBGDBSQY123,DJZCLX110,DLFR112,DLHS114,FDDBR113,JYDZ104DJS,JYDZ104GJ,JYDZ104SF,JYFW105,JZBWB119,NSRMC101,NSRSBH102,QDHZZXCBFTXY126,QYJTZZKGQY120,QYJTZZKGQYMC121,QYJTZZKGQYSZGJ122,SBLX,SSGPDM117,SSGS116,SSHY111,SSJYS118,SYDKJZZ115,TZZE109BZ,TZZE109JE,ZCDZ103DJS,ZCDZ103GJ,ZCDZ103SF,ZCZB108BZ,ZCZB108JE,ZGDSJG107,ZGGSJG106,ZXYYDJAP125 from OD_GL_G000000_1 ");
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
        /// Replaces the whole set of rows for inBXH with lst. Each insert writes its model's own
        /// BXH and LC; none is checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete must come first. Queued after the inserts, it would wipe out the rows
            // just added.
            cmdList.Add(this.GetDeleteSql(inBXH));
            // With an empty list only the delete is queued, which clears the BXH. A null list
            // throws here, before anything is sent.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // No command reaches the database before this call.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Narrows the lookup to one BXH and LC pair. It returns null when no row has that pair.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDZBTQZL124,BZDWGBBGDBSQY123,DJZCLX110,DLFR112,DLHS114,FDDBR113,JYDZ104DJS,JYDZ104GJ,JYDZ104SF,JYFW105,JZBWB119,NSRMC101,NSRSBH102,QDHZZXCBFTXY126,QYJTZZKGQY120,QYJTZZKGQYMC121,QYJTZZKGQYSZGJ122,SBLX,SSGPDM117,SSGS116,SSHY111,SSJYS118,SYDKJZZ115,TZZE109BZ,TZZE109JE,ZCDZ103DJS,ZCDZ103GJ,ZCDZ103SF,ZCZB108BZ,ZCZB108JE,ZGDSJG107,ZGGSJG106,ZXYYDJAP125 from OD_GL_G000000_1 ");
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
        /// strWhere is appended after WHERE as raw SQL text. Blank or whitespace-only text returns
        /// the whole table, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDZBTQZL124,BZDWGBBGDBSQY123,DJZCLX110,DLFR112,DLHS114,FDDBR113,JYDZ104DJS,JYDZ104GJ,JYDZ104SF,JYFW105,JZBWB119,NSRMC101,NSRSBH102,QDHZZXCBFTXY126,QYJTZZKGQY120,QYJTZZKGQYMC121,QYJTZZKGQYSZGJ122,SBLX,SSGPDM117,SSGS116,SSHY111,SSJYS118,SYDKJZZ115,TZZE109BZ,TZZE109JE,ZCDZ103DJS,ZCDZ103GJ,ZCDZ103SF,ZCZB108BZ,ZCZB108JE,ZGDSJG107,ZGGSJG106,ZXYYDJAP125 ");
            strSql.Append(" FROM OD_GL_G000000_1 ");
            // Trim is used only for the emptiness test; the untrimmed text is what gets appended.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row must contain all 35 column names, because indexing a missing name throws
        /// ArgumentException. Values are converted through their text form into the property types.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_1();
            if (row != null)
            {
                // A database NULL is DBNull.Value, whose ToString() is empty. The second test
                // therefore skips it and leaves the numeric property at its default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // BNDZBTQZL124 and the other int columns go through int.Parse. Text that is not an
                // integer throws FormatException.
                if ((row["BNDZBTQZL124"] != null) && (row["BNDZBTQZL124"].ToString() != ""))
                {
                    model.BNDZBTQZL124 = int.Parse(row["BNDZBTQZL124"].ToString());
                }
                if ((row["BZDWGBBGDBSQY123"] != null) && (row["BZDWGBBGDBSQY123"].ToString() != ""))
                {
                    model.BZDWGBBGDBSQY123 = int.Parse(row["BZDWGBBGDBSQY123"].ToString());
                }
                // String columns use only the null test, so a NULL DJZCLX110 becomes the empty
                // string and not null.
                if (row["DJZCLX110"] != null)
                {
                    model.DJZCLX110 = row["DJZCLX110"].ToString();
                }
                if ((row["DLFR112"] != null) && (row["DLFR112"].ToString() != ""))
                {
                    model.DLFR112 = int.Parse(row["DLFR112"].ToString());
                }
                if ((row["DLHS114"] != null) && (row["DLHS114"].ToString() != ""))
                {
                    model.DLHS114 = int.Parse(row["DLHS114"].ToString());
                }
                if (row["FDDBR113"] != null)
                {
                    model.FDDBR113 = row["FDDBR113"].ToString();
                }
                // The three JYDZ104 parts are separate strings, each read independently.
                if (row["JYDZ104DJS"] != null)
                {
                    model.JYDZ104DJS = row["JYDZ104DJS"].ToString();
                }
                if (row["JYDZ104GJ"] != null)
                {
                    model.JYDZ104GJ = row["JYDZ104GJ"].ToString();
                }
                if (row["JYDZ104SF"] != null)
                {
                    model.JYDZ104SF = row["JYDZ104SF"].ToString();
                }
                if (row["JYFW105"] != null)
                {
                    model.JYFW105 = row["JYFW105"].ToString();
                }
                if (row["JZBWB119"] != null)
                {
                    model.JZBWB119 = row["JZBWB119"].ToString();
                }
                if (row["NSRMC101"] != null)
                {
                    model.NSRMC101 = row["NSRMC101"].ToString();
                }
                if (row["NSRSBH102"] != null)
                {
                    model.NSRSBH102 = row["NSRSBH102"].ToString();
                }
                if ((row["QDHZZXCBFTXY126"] != null) && (row["QDHZZXCBFTXY126"].ToString() != ""))
                {
                    model.QDHZZXCBFTXY126 = int.Parse(row["QDHZZXCBFTXY126"].ToString());
                }
                if ((row["QYJTZZKGQY120"] != null) && (row["QYJTZZKGQY120"].ToString() != ""))
                {
                    model.QYJTZZKGQY120 = int.Parse(row["QYJTZZKGQY120"].ToString());
                }
                if (row["QYJTZZKGQYMC121"] != null)
                {
                    model.QYJTZZKGQYMC121 = row["QYJTZZKGQYMC121"].ToString();
                }
                if (row["QYJTZZKGQYSZGJ122"] != null)
                {
                    model.QYJTZZKGQYSZGJ122 = row["QYJTZZKGQYSZGJ122"].ToString();
                }
                // SBLX is an int like the other flag-style columns.
                if ((row["SBLX"] != null) && (row["SBLX"].ToString() != ""))
                {
                    model.SBLX = int.Parse(row["SBLX"].ToString());
                }
                if (row["SSGPDM117"] != null)
                {
                    model.SSGPDM117 = row["SSGPDM117"].ToString();
                }
                if ((row["SSGS116"] != null) && (row["SSGS116"].ToString() != ""))
                {
                    model.SSGS116 = int.Parse(row["SSGS116"].ToString());
                }
                if (row["SSHY111"] != null)
                {
                    model.SSHY111 = row["SSHY111"].ToString();
                }
                if (row["SSJYS118"] != null)
                {
                    model.SSJYS118 = row["SSJYS118"].ToString();
                }
                if (row["SYDKJZZ115"] != null)
                {
                    model.SYDKJZZ115 = row["SYDKJZZ115"].ToString();
                }
                if (row["TZZE109BZ"] != null)
                {
                    model.TZZE109BZ = row["TZZE109BZ"].ToString();
                }
                // TZZE109JE and ZCZB108JE are the only decimal columns. Their TZZE109BZ and
                // ZCZB108BZ companions are strings.
                if ((row["TZZE109JE"] != null) && (row["TZZE109JE"].ToString() != ""))
                {
                    model.TZZE109JE = decimal.Parse(row["TZZE109JE"].ToString());
                }
                if (row["ZCDZ103DJS"] != null)
                {
                    model.ZCDZ103DJS = row["ZCDZ103DJS"].ToString();
                }
                if (row["ZCDZ103GJ"] != null)
                {
                    model.ZCDZ103GJ = row["ZCDZ103GJ"].ToString();
                }
                if (row["ZCDZ103SF"] != null)
                {
                    model.ZCDZ103SF = row["ZCDZ103SF"].ToString();
                }
                if (row["ZCZB108BZ"] != null)
                {
                    model.ZCZB108BZ = row["ZCZB108BZ"].ToString();
                }
                if ((row["ZCZB108JE"] != null) && (row["ZCZB108JE"].ToString() != ""))
                {
                    model.ZCZB108JE = decimal.Parse(row["ZCZB108JE"].ToString());
                }
                if (row["ZGDSJG107"] != null)
                {
                    model.ZGDSJG107 = row["ZGDSJG107"].ToString();
                }
                if (row["ZGGSJG106"] != null)
                {
                    model.ZGGSJG106 = row["ZGGSJG106"].ToString();
                }
                // ZXYYDJAP125 is the last column and is read as an int.
                if ((row["ZXYYDJAP125"] != null) && (row["ZXYYDJAP125"].ToString() != ""))
                {
                    model.ZXYYDJAP125 = int.Parse(row["ZXYYDJAP125"].ToString());
                }
            }
            // A null row skips every assignment, so the model holds only defaults.
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete without running it. The key is the SQL text and the
        /// value is the SqlParameter array boxed as object, which the consumer must cast back.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G000000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an unexecuted insert covering all 35 columns of one model. The column list, the
        /// placeholders, the parameter array and the index assignments share one order and must
        /// change together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G000000_1(");
            strSql.Append("BXH,LC,BNDZBTQZL124,BZDWGBBGDBSQY123,DJZCLX110,DLFR112,DLHS114,FDDBR113,JYDZ104DJS,JYDZ104GJ,JYDZ104SF,JYFW105,JZBWB119,NSRMC101,NSRSBH102,QDHZZXCBFTXY126,QYJTZZKGQY120,QYJTZZKGQYMC121,QYJTZZKGQYSZGJ122,SBLX,SSGPDM117,SSGS116,SSHY111,SSJYS118,SYDKJZZ115,TZZE109BZ,TZZE109JE,ZCDZ103DJS,ZCDZ103GJ,ZCDZ103SF,ZCZB108BZ,ZCZB108JE,ZGDSJG107,ZGGSJG106,ZXYYDJAP125)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNDZBTQZL124,@BZDWGBBGDBSQY123,@DJZCLX110,@DLFR112,@DLHS114,@FDDBR113,@JYDZ104DJS,@JYDZ104GJ,@JYDZ104SF,@JYFW105,@JZBWB119,@NSRMC101,@NSRSBH102,@QDHZZXCBFTXY126,@QYJTZZKGQY120,@QYJTZZKGQYMC121,@QYJTZZKGQYSZGJ122,@SBLX,@SSGPDM117,@SSGS116,@SSHY111,@SSJYS118,@SYDKJZZ115,@TZZE109BZ,@TZZE109JE,@ZCDZ103DJS,@ZCDZ103GJ,@ZCDZ103SF,@ZCZB108BZ,@ZCZB108JE,@ZGDSJG107,@ZGGSJG106,@ZXYYDJAP125)");
            // Each VarChar parameter has size 200, which caps what is sent at 200 characters. The
            // two decimal amounts use Decimal, and the rest are Int.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNDZBTQZL124", SqlDbType.Int, 4), new SqlParameter("@BZDWGBBGDBSQY123", SqlDbType.Int, 4), new SqlParameter("@DJZCLX110", SqlDbType.VarChar, 200), new SqlParameter("@DLFR112", SqlDbType.Int, 4), new SqlParameter("@DLHS114", SqlDbType.Int, 4), new SqlParameter("@FDDBR113", SqlDbType.VarChar, 200), new SqlParameter("@JYDZ104DJS", SqlDbType.VarChar, 200), new SqlParameter("@JYDZ104GJ", SqlDbType.VarChar, 200), new SqlParameter("@JYDZ104SF", SqlDbType.VarChar, 200), new SqlParameter("@JYFW105", SqlDbType.VarChar, 200), new SqlParameter("@JZBWB119", SqlDbType.VarChar, 200), new SqlParameter("@NSRMC101", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH102", SqlDbType.VarChar, 200), new SqlParameter("@QDHZZXCBFTXY126", SqlDbType.Int, 4), new SqlParameter("@QYJTZZKGQY120", SqlDbType.Int, 4), new SqlParameter("@QYJTZZKGQYMC121", SqlDbType.VarChar, 200), new SqlParameter("@QYJTZZKGQYSZGJ122", SqlDbType.VarChar, 200), new SqlParameter("@SBLX", SqlDbType.Int, 4), new SqlParameter("@SSGPDM117", SqlDbType.VarChar, 200), new SqlParameter("@SSGS116", SqlDbType.Int, 4), new SqlParameter("@SSHY111", SqlDbType.VarChar, 200), new SqlParameter("@SSJYS118", SqlDbType.VarChar, 200), new SqlParameter("@SYDKJZZ115", SqlDbType.VarChar, 200), new SqlParameter("@TZZE109BZ", SqlDbType.VarChar, 200), new SqlParameter("@TZZE109JE", SqlDbType.Decimal, 9), new SqlParameter("@ZCDZ103DJS", SqlDbType.VarChar, 200), new SqlParameter("@ZCDZ103GJ", SqlDbType.VarChar, 200), new SqlParameter("@ZCDZ103SF", SqlDbType.VarChar, 200), new SqlParameter("@ZCZB108BZ", SqlDbType.VarChar, 200), new SqlParameter("@ZCZB108JE", SqlDbType.Decimal, 9), new SqlParameter("@ZGDSJG107", SqlDbType.VarChar, 200), new SqlParameter("@ZGGSJG106", SqlDbType.VarChar, 200), new SqlParameter("@ZXYYDJAP125", SqlDbType.Int, 4) };
            // Index n must be the nth column of the insert list. For example, index 19 is SBLX,
            // the twentieth column. A shifted index would store a value under the wrong column or
            // fail its type conversion.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNDZBTQZL124;
            parameters[3].Value = model.BZDWGBBGDBSQY123;
            parameters[4].Value = model.DJZCLX110;
            parameters[5].Value = model.DLFR112;
            parameters[6].Value = model.DLHS114;
            parameters[7].Value = model.FDDBR113;
            parameters[8].Value = model.JYDZ104DJS;
            parameters[9].Value = model.JYDZ104GJ;
            parameters[10].Value = model.JYDZ104SF;
            parameters[11].Value = model.JYFW105;
            parameters[12].Value = model.JZBWB119;
            parameters[13].Value = model.NSRMC101;
            parameters[14].Value = model.NSRSBH102;
            parameters[15].Value = model.QDHZZXCBFTXY126;
            parameters[16].Value = model.QYJTZZKGQY120;
            parameters[17].Value = model.QYJTZZKGQYMC121;
            parameters[18].Value = model.QYJTZZKGQYSZGJ122;
            parameters[19].Value = model.SBLX;
            parameters[20].Value = model.SSGPDM117;
            parameters[21].Value = model.SSGS116;
            parameters[22].Value = model.SSHY111;
            parameters[23].Value = model.SSJYS118;
            parameters[24].Value = model.SYDKJZZ115;
            parameters[25].Value = model.TZZE109BZ;
            parameters[26].Value = model.TZZE109JE;
            parameters[27].Value = model.ZCDZ103DJS;
            parameters[28].Value = model.ZCDZ103GJ;
            parameters[29].Value = model.ZCDZ103SF;
            parameters[30].Value = model.ZCZB108BZ;
            parameters[31].Value = model.ZCZB108JE;
            parameters[32].Value = model.ZGDSJG107;
            parameters[33].Value = model.ZGGSJG106;
            parameters[34].Value = model.ZXYYDJAP125;
            // The SQL text and its parameter array travel together as one pair and must be
            // executed together.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
