/*
 * Loads and stores rows of TS_GL_G000000_1, whose 35 columns are eleven int, two decimal and
 * twenty-two text columns, with rows identified by the BXH and LC pair. GetModel reads one row for
 * a BXH and LC and maps it through DataRowToModel, while GetList returns a raw DataSet for a
 * caller-written condition. Delete removes every row for a BXH on its own. DeleteAddTran queues
 * the same delete followed by one insert per model from GetAddSql and submits them together
 * through ExecuteSqlTran. The class has no fields, so calls share no state.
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
    /// 数据访问类:TS_GL_G000000_1
    /// </summary>
    public class TS_GL_G000000_1
    {
        /// <summary>
        /// Passes BXH and the table name to the helper and returns its answer unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G000000_1");
        }
        /// <summary>
        /// Maps a row produced by the select in GetList or GetModel. Any column read here that the
        /// row lacks makes the DataRow indexer throw ArgumentException, so a narrower select cannot
        /// be mapped. A null row gives back a fresh model with no field set.
        /// </summary>
        public Model.TS_GL_G000000_1 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G000000_1 model = new Model.TS_GL_G000000_1();
            if (row != null)
            {
                // Each block copies a column only when its text is non-empty. A database NULL
                // arrives as DBNull, whose ToString is the empty string, so NULL leaves the field
                // at its initial value. Int columns are parsed from text, so 12 becomes "12" and
                // then 12 again, and text int.Parse cannot read throws FormatException.
                if ((row["BNDZBTQZL124"] != null) && (row["BNDZBTQZL124"].ToString() != ""))
                {
                    model.BNDZBTQZL124 = int.Parse(row["BNDZBTQZL124"].ToString());
                }
                if ((row["BZDWGBBGDBSQY123"] != null) && (row["BZDWGBBGDBSQY123"].ToString() != ""))
                {
                    model.BZDWGBBGDBSQY123 = int.Parse(row["BZDWGBBGDBSQY123"].ToString());
                }
                // Text columns are copied as their ToString result, so an empty string stored in
                // the database reads back as an unset field, the same as NULL.
                if ((row["DJZCLX110"] != null) && (row["DJZCLX110"].ToString() != ""))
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
                if ((row["FDDBR113"] != null) && (row["FDDBR113"].ToString() != ""))
                {
                    model.FDDBR113 = row["FDDBR113"].ToString();
                }
                if ((row["JYDZ104DJS"] != null) && (row["JYDZ104DJS"].ToString() != ""))
                {
                    model.JYDZ104DJS = row["JYDZ104DJS"].ToString();
                }
                if ((row["JYDZ104GJ"] != null) && (row["JYDZ104GJ"].ToString() != ""))
                {
                    model.JYDZ104GJ = row["JYDZ104GJ"].ToString();
                }
                if ((row["JYDZ104SF"] != null) && (row["JYDZ104SF"].ToString() != ""))
                {
                    model.JYDZ104SF = row["JYDZ104SF"].ToString();
                }
                if ((row["JYFW105"] != null) && (row["JYFW105"].ToString() != ""))
                {
                    model.JYFW105 = row["JYFW105"].ToString();
                }
                if ((row["JZBWB119"] != null) && (row["JZBWB119"].ToString() != ""))
                {
                    model.JZBWB119 = row["JZBWB119"].ToString();
                }
                if ((row["NSRMC101"] != null) && (row["NSRMC101"].ToString() != ""))
                {
                    model.NSRMC101 = row["NSRMC101"].ToString();
                }
                if ((row["NSRSBH102"] != null) && (row["NSRSBH102"].ToString() != ""))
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
                if ((row["QYJTZZKGQYMC121"] != null) && (row["QYJTZZKGQYMC121"].ToString() != ""))
                {
                    model.QYJTZZKGQYMC121 = row["QYJTZZKGQYMC121"].ToString();
                }
                if ((row["QYJTZZKGQYSZGJ122"] != null) && (row["QYJTZZKGQYSZGJ122"].ToString() != ""))
                {
                    model.QYJTZZKGQYSZGJ122 = row["QYJTZZKGQYSZGJ122"].ToString();
                }
                if ((row["SBLX"] != null) && (row["SBLX"].ToString() != ""))
                {
                    model.SBLX = int.Parse(row["SBLX"].ToString());
                }
                if ((row["SSGPDM117"] != null) && (row["SSGPDM117"].ToString() != ""))
                {
                    model.SSGPDM117 = row["SSGPDM117"].ToString();
                }
                if ((row["SSGS116"] != null) && (row["SSGS116"].ToString() != ""))
                {
                    model.SSGS116 = int.Parse(row["SSGS116"].ToString());
                }
                if ((row["SSHY111"] != null) && (row["SSHY111"].ToString() != ""))
                {
                    model.SSHY111 = row["SSHY111"].ToString();
                }
                if ((row["SSJYS118"] != null) && (row["SSJYS118"].ToString() != ""))
                {
                    model.SSJYS118 = row["SSJYS118"].ToString();
                }
                if ((row["SYDKJZZ115"] != null) && (row["SYDKJZZ115"].ToString() != ""))
                {
                    model.SYDKJZZ115 = row["SYDKJZZ115"].ToString();
                }
                if ((row["TZZE109BZ"] != null) && (row["TZZE109BZ"].ToString() != ""))
                {
                    model.TZZE109BZ = row["TZZE109BZ"].ToString();
                }
                // Columns sharing a prefix, such as TZZE109 and ZCZB108, are split into a text
                // column ending BZ and a decimal column ending JE. The decimal is read with
                // decimal.Parse under the current culture, so a stored 1500.00 formats as
                // "1500.00" and parses back to 1500.00m when both steps share one culture.
                if ((row["TZZE109JE"] != null) && (row["TZZE109JE"].ToString() != ""))
                {
                    model.TZZE109JE = decimal.Parse(row["TZZE109JE"].ToString());
                }
                if ((row["ZCDZ103DJS"] != null) && (row["ZCDZ103DJS"].ToString() != ""))
                {
                    model.ZCDZ103DJS = row["ZCDZ103DJS"].ToString();
                }
                if ((row["ZCDZ103GJ"] != null) && (row["ZCDZ103GJ"].ToString() != ""))
                {
                    model.ZCDZ103GJ = row["ZCDZ103GJ"].ToString();
                }
                if ((row["ZCDZ103SF"] != null) && (row["ZCDZ103SF"].ToString() != ""))
                {
                    model.ZCDZ103SF = row["ZCDZ103SF"].ToString();
                }
                if ((row["ZCZB108BZ"] != null) && (row["ZCZB108BZ"].ToString() != ""))
                {
                    model.ZCZB108BZ = row["ZCZB108BZ"].ToString();
                }
                if ((row["ZCZB108JE"] != null) && (row["ZCZB108JE"].ToString() != ""))
                {
                    model.ZCZB108JE = decimal.Parse(row["ZCZB108JE"].ToString());
                }
                if ((row["ZGDSJG107"] != null) && (row["ZGDSJG107"].ToString() != ""))
                {
                    model.ZGDSJG107 = row["ZGDSJG107"].ToString();
                }
                if ((row["ZGGSJG106"] != null) && (row["ZGGSJG106"].ToString() != ""))
                {
                    model.ZGGSJG106 = row["ZGGSJG106"].ToString();
                }
                if ((row["ZXYYDJAP125"] != null) && (row["ZXYYDJAP125"].ToString() != ""))
                {
                    model.ZXYYDJAP125 = int.Parse(row["ZXYYDJAP125"].ToString());
                }
                // BXH and LC, read last, are the pair GetModel looks rows up by; Delete and
                // DeleteAddTran use BXH alone.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            // Returns a model whether or not anything was copied. GetModel checks for an empty
            // result before calling, so a missing row becomes null there.
            return model;
        }

        /// <summary>
        /// An empty or whitespace strWhere returns every row of the table. Otherwise the text is
        /// placed after " where " unchanged and must be a full condition over the listed columns,
        /// such as "BXH=3 and LC=1". A null strWhere throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNDZBTQZL124,BZDWGBBGDBSQY123,DJZCLX110,DLFR112,DLHS114,FDDBR113,JYDZ104DJS,JYDZ104GJ,JYDZ104SF,JYFW105,JZBWB119,NSRMC101,NSRSBH102,QDHZZXCBFTXY126,QYJTZZKGQY120,QYJTZZKGQYMC121,QYJTZZKGQYSZGJ122,SBLX,SSGPDM117,SSGS116,SSHY111,SSJYS118,SYDKJZZ115,TZZE109BZ,TZZE109JE,ZCDZ103DJS,ZCDZ103GJ,ZCDZ103SF,ZCZB108BZ,ZCZB108JE,ZGDSJG107,ZGGSJG106,ZXYYDJAP125,BXH,LC ");
            builder.Append(" FROM TS_GL_G000000_1 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G000000_1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G000000_1(");
            builder.Append("BNDZBTQZL124,BZDWGBBGDBSQY123,DJZCLX110,DLFR112,DLHS114,FDDBR113,JYDZ104DJS,JYDZ104GJ,JYDZ104SF,JYFW105,JZBWB119,NSRMC101,NSRSBH102,QDHZZXCBFTXY126,QYJTZZKGQY120,QYJTZZKGQYMC121,QYJTZZKGQYSZGJ122,SBLX,SSGPDM117,SSGS116,SSHY111,SSJYS118,SYDKJZZ115,TZZE109BZ,TZZE109JE,ZCDZ103DJS,ZCDZ103GJ,ZCDZ103SF,ZCZB108BZ,ZCZB108JE,ZGDSJG107,ZGGSJG106,ZXYYDJAP125,BXH,LC)");
            builder.Append(" values (");
            builder.Append("@BNDZBTQZL124,@BZDWGBBGDBSQY123,@DJZCLX110,@DLFR112,@DLHS114,@FDDBR113,@JYDZ104DJS,@JYDZ104GJ,@JYDZ104SF,@JYFW105,@JZBWB119,@NSRMC101,@NSRSBH102,@QDHZZXCBFTXY126,@QYJTZZKGQY120,@QYJTZZKGQYMC121,@QYJTZZKGQYSZGJ122,@SBLX,@SSGPDM117,@SSGS116,@SSHY111,@SSJYS118,@SYDKJZZ115,@TZZE109BZ,@TZZE109JE,@ZCDZ103DJS,@ZCDZ103GJ,@ZCDZ103SF,@ZCZB108BZ,@ZCZB108JE,@ZGDSJG107,@ZGGSJG106,@ZXYYDJAP125,@BXH,@LC)");
            // Eleven Int parameters of size 4, two Decimal of size 9 (TZZE109JE and ZCZB108JE) and
            // twenty-two VarChar of size 500, in the same order as the column list above.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNDZBTQZL124", SqlDbType.Int, 4), new SqlParameter("@BZDWGBBGDBSQY123", SqlDbType.Int, 4), new SqlParameter("@DJZCLX110", SqlDbType.VarChar, 500), new SqlParameter("@DLFR112", SqlDbType.Int, 4), new SqlParameter("@DLHS114", SqlDbType.Int, 4), new SqlParameter("@FDDBR113", SqlDbType.VarChar, 500), new SqlParameter("@JYDZ104DJS", SqlDbType.VarChar, 500), new SqlParameter("@JYDZ104GJ", SqlDbType.VarChar, 500), new SqlParameter("@JYDZ104SF", SqlDbType.VarChar, 500), new SqlParameter("@JYFW105", SqlDbType.VarChar, 500), new SqlParameter("@JZBWB119", SqlDbType.VarChar, 500), new SqlParameter("@NSRMC101", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH102", SqlDbType.VarChar, 500), new SqlParameter("@QDHZZXCBFTXY126", SqlDbType.Int, 4), new SqlParameter("@QYJTZZKGQY120", SqlDbType.Int, 4), new SqlParameter("@QYJTZZKGQYMC121", SqlDbType.VarChar, 500), new SqlParameter("@QYJTZZKGQYSZGJ122", SqlDbType.VarChar, 500), new SqlParameter("@SBLX", SqlDbType.Int, 4), new SqlParameter("@SSGPDM117", SqlDbType.VarChar, 500), new SqlParameter("@SSGS116", SqlDbType.Int, 4), new SqlParameter("@SSHY111", SqlDbType.VarChar, 500), new SqlParameter("@SSJYS118", SqlDbType.VarChar, 500), new SqlParameter("@SYDKJZZ115", SqlDbType.VarChar, 500), new SqlParameter("@TZZE109BZ", SqlDbType.VarChar, 500), new SqlParameter("@TZZE109JE", SqlDbType.Decimal, 9), new SqlParameter("@ZCDZ103DJS", SqlDbType.VarChar, 500), new SqlParameter("@ZCDZ103GJ", SqlDbType.VarChar, 500), new SqlParameter("@ZCDZ103SF", SqlDbType.VarChar, 500), new SqlParameter("@ZCZB108BZ", SqlDbType.VarChar, 500), new SqlParameter("@ZCZB108JE", SqlDbType.Decimal, 9), new SqlParameter("@ZGDSJG107", SqlDbType.VarChar, 500), new SqlParameter("@ZGGSJG106", SqlDbType.VarChar, 500), new SqlParameter("@ZXYYDJAP125", SqlDbType.Int, 4), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.BNDZBTQZL124;
            parameters[1].Value = model.BZDWGBBGDBSQY123;
            parameters[2].Value = model.DJZCLX110;
            parameters[3].Value = model.DLFR112;
            parameters[4].Value = model.DLHS114;
            parameters[5].Value = model.FDDBR113;
            parameters[6].Value = model.JYDZ104DJS;
            parameters[7].Value = model.JYDZ104GJ;
            parameters[8].Value = model.JYDZ104SF;
            parameters[9].Value = model.JYFW105;
            parameters[10].Value = model.JZBWB119;
            parameters[11].Value = model.NSRMC101;
            parameters[12].Value = model.NSRSBH102;
            parameters[13].Value = model.QDHZZXCBFTXY126;
            parameters[14].Value = model.QYJTZZKGQY120;
            parameters[15].Value = model.QYJTZZKGQYMC121;
            parameters[16].Value = model.QYJTZZKGQYSZGJ122;
            parameters[17].Value = model.SBLX;
            parameters[18].Value = model.SSGPDM117;
            parameters[19].Value = model.SSGS116;
            parameters[20].Value = model.SSHY111;
            parameters[21].Value = model.SSJYS118;
            parameters[22].Value = model.SYDKJZZ115;
            parameters[23].Value = model.TZZE109BZ;
            parameters[24].Value = model.TZZE109JE;
            parameters[25].Value = model.ZCDZ103DJS;
            parameters[26].Value = model.ZCDZ103GJ;
            parameters[27].Value = model.ZCDZ103SF;
            parameters[28].Value = model.ZCZB108BZ;
            parameters[29].Value = model.ZCZB108JE;
            parameters[30].Value = model.ZGDSJG107;
            parameters[31].Value = model.ZGGSJG106;
            parameters[32].Value = model.ZXYYDJAP125;
            // The key columns come from the model itself, so the inserted row is stored under
            // whatever BXH and LC the caller set on it.
            parameters[33].Value = model.BXH;
            parameters[34].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH whatever its LC, so all LC entries for one BXH go at
        /// once. Returns true when ExecuteSql reports more than zero affected rows. Zero, for
        /// example when no row has that BXH, gives false; one row deleted and many give the same
        /// true.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G000000_1 ");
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
        /// Filters on both BXH and LC and maps only the first returned row. With no ORDER BY, the
        /// database decides which of several matches that is. No match returns null.
        /// </summary>
        public Model.TS_GL_G000000_1 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNDZBTQZL124,BZDWGBBGDBSQY123,DJZCLX110,DLFR112,DLHS114,FDDBR113,JYDZ104DJS,JYDZ104GJ,JYDZ104SF,JYFW105,JZBWB119,NSRMC101,NSRSBH102,QDHZZXCBFTXY126,QYJTZZKGQY120,QYJTZZKGQYMC121,QYJTZZKGQYSZGJ122,SBLX,SSGPDM117,SSGS116,SSHY111,SSJYS118,SYDKJZZ115,TZZE109BZ,TZZE109JE,ZCDZ103DJS,ZCDZ103GJ,ZCDZ103SF,ZCZB108BZ,ZCZB108JE,ZGDSJG107,ZGGSJG106,ZXYYDJAP125,BXH,LC from TS_GL_G000000_1 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // This is the parameterised Query overload, unlike GetList, so BXH and LC travel as
            // Int parameters rather than inside the SQL text.
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the rows stored under inBXH with the models in lst, using the same delete text
        /// as Delete but queuing it in the command list instead of running it at once. Items keep
        /// their own BXH and LC; the method does not set them to inBXH. An empty list results in
        /// just the delete, and a null list throws at the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G000000_1> lst)
        {
            // The delete is added first so that, run in list order, it clears the old rows before
            // any insert. In the other order it would also remove rows just inserted under inBXH.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G000000_1 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GL_G000000_1 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Nothing has touched the database before this call; the whole ordered list goes to
            // ExecuteSqlTran at once. Whether a failed insert also undoes the delete depends on
            // that helper.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
