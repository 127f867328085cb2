/*
 * Maps OD_WTDZSK_BGB rows, which carry four date columns, several decimal amounts and text fields
 * under the BXH and LC keys, to Model.OD_WTDZSK_BGB through DbHelperSQL. GetModel and GetList read
 * the same twenty columns and convert rows with DataRowToModel. Writes start as SQL text with
 * parameters from GetDeleteSql and GetAddSql. Delete runs a delete at once, while DeleteAddTran
 * queues the delete of a BXH before one insert per model so the new list replaces the old rows.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_WTDZSK_BGB
    {
        /// <summary>
        /// Deletes every row of this BXH regardless of LC, so a BXH with three rows loses all
        /// three. It returns true when DbHelperSQL.ExecuteSql reports more than zero affected rows,
        /// and false if none matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_WTDZSK_BGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The select list has to name every column DataRowToModel reads, or indexing the row
        /// throws. Only the first row is mapped, and no match returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BDZRSKSSQQ,BDZRSKSSQZ,BZ,DWSE,DZHS,DZRSKSSQQ,DZRSKSSQZ,FLAG1,JMSE,JSYJ,SL,SSHY,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM from OD_WTDZSK_BGB ");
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
        /// The delete is queued first so it does not wipe the rows about to be inserted. Each
        /// model's own BXH is used, not inBXH. An empty list leaves only the delete, and a null
        /// list throws in the foreach before DbHelperSQL.ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as-is after " where ", so it must be a complete condition. A blank
        /// string returns all rows, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BDZRSKSSQQ,BDZRSKSSQZ,BZ,DWSE,DZHS,DZRSKSSQQ,DZRSKSSQZ,FLAG1,JMSE,JSYJ,SL,SSHY,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM ");
            strSql.Append(" FROM OD_WTDZSK_BGB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a model left at its defaults. Each column read here must be present in
        /// the row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB();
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
                // A NULL date reaches here as DBNull with empty text and is skipped, leaving the
                // default. Otherwise DateTime.Parse reads back the text that ToString made under
                // the current culture, so the round trip relies on that culture parsing its own
                // format.
                if ((row["BDZRSKSSQQ"] != null) && (row["BDZRSKSSQQ"].ToString() != ""))
                {
                    model.BDZRSKSSQQ = DateTime.Parse(row["BDZRSKSSQQ"].ToString());
                }
                if ((row["BDZRSKSSQZ"] != null) && (row["BDZRSKSSQZ"].ToString() != ""))
                {
                    model.BDZRSKSSQZ = DateTime.Parse(row["BDZRSKSSQZ"].ToString());
                }
                // Plain text columns skip the empty test, so a NULL becomes an empty string on the
                // model.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    model.DWSE = decimal.Parse(row["DWSE"].ToString());
                }
                // DZHS is read with decimal.Parse and written as Decimal in this table.
                if ((row["DZHS"] != null) && (row["DZHS"].ToString() != ""))
                {
                    model.DZHS = decimal.Parse(row["DZHS"].ToString());
                }
                if ((row["DZRSKSSQQ"] != null) && (row["DZRSKSSQQ"].ToString() != ""))
                {
                    model.DZRSKSSQQ = DateTime.Parse(row["DZRSKSSQQ"].ToString());
                }
                if ((row["DZRSKSSQZ"] != null) && (row["DZRSKSSQZ"].ToString() != ""))
                {
                    model.DZRSKSSQZ = DateTime.Parse(row["DZRSKSSQZ"].ToString());
                }
                // The FLAG1 column feeds the Flag1 property; only the casing differs.
                if (row["FLAG1"] != null)
                {
                    model.Flag1 = row["FLAG1"].ToString();
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.JMSE = decimal.Parse(row["JMSE"].ToString());
                }
                // JSYJ is text yet keeps the empty-string test. A NULL or empty value therefore
                // leaves the property unset, rather than set to an empty string as the other text
                // columns are.
                if ((row["JSYJ"] != null) && (row["JSYJ"].ToString() != ""))
                {
                    model.JSYJ = row["JSYJ"].ToString();
                }
                // Amounts parse with decimal.Parse, which throws on text that is not numeric.
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if (row["SSHY"] != null)
                {
                    model.SSHY = row["SSHY"].ToString();
                }
                if ((row["YDZSE"] != null) && (row["YDZSE"].ToString() != ""))
                {
                    model.YDZSE = decimal.Parse(row["YDZSE"].ToString());
                }
                if ((row["YJDZSE"] != null) && (row["YJDZSE"].ToString() != ""))
                {
                    model.YJDZSE = decimal.Parse(row["YJDZSE"].ToString());
                }
                if ((row["YJSK"] != null) && (row["YJSK"].ToString() != ""))
                {
                    model.YJSK = decimal.Parse(row["YJSK"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
                if (row["ZSPM"] != null)
                {
                    model.ZSPM = row["ZSPM"].ToString();
                }
                if (row["ZSXM"] != null)
                {
                    model.ZSXM = row["ZSXM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete unrun, as SQL text plus a SqlParameter array boxed as object, which
        /// is the pair form DeleteAddTran batches.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_WTDZSK_BGB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The twenty parameters are filled by index 0 to 19 in column-list order. Inserting a
        /// column in the middle shifts every later index, so the column list, placeholders, array
        /// and assignments must change together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_BGB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_WTDZSK_BGB(");
            strSql.Append("BXH,LC,BDZRSKSSQQ,BDZRSKSSQZ,BZ,DWSE,DZHS,DZRSKSSQQ,DZRSKSSQZ,FLAG1,JMSE,JSYJ,SL,SSHY,YDZSE,YJDZSE,YJSK,YNSE,ZSPM,ZSXM)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BDZRSKSSQQ,@BDZRSKSSQZ,@BZ,@DWSE,@DZHS,@DZRSKSSQQ,@DZRSKSSQZ,@FLAG1,@JMSE,@JSYJ,@SL,@SSHY,@YDZSE,@YJDZSE,@YJSK,@YNSE,@ZSPM,@ZSXM)");
            // Dates go as DateTime without a size and amounts as Decimal. Text goes as VarChar
            // with Size 200, and string values beyond that length are truncated on send.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDZRSKSSQQ", SqlDbType.DateTime), new SqlParameter("@BDZRSKSSQZ", SqlDbType.DateTime), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@DZHS", SqlDbType.Decimal, 9), new SqlParameter("@DZRSKSSQQ", SqlDbType.DateTime), new SqlParameter("@DZRSKSSQZ", SqlDbType.DateTime), new SqlParameter("@FLAG1", SqlDbType.VarChar, 200), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JSYJ", SqlDbType.VarChar, 200), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SSHY", SqlDbType.VarChar, 200), new SqlParameter("@YDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YJDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSK", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@ZSPM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXM", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BDZRSKSSQQ;
            parameters[3].Value = model.BDZRSKSSQZ;
            parameters[4].Value = model.BZ;
            parameters[5].Value = model.DWSE;
            parameters[6].Value = model.DZHS;
            parameters[7].Value = model.DZRSKSSQQ;
            parameters[8].Value = model.DZRSKSSQZ;
            // Index 9 is @FLAG1, taken from the Flag1 property.
            parameters[9].Value = model.Flag1;
            parameters[10].Value = model.JMSE;
            parameters[11].Value = model.JSYJ;
            parameters[12].Value = model.SL;
            parameters[13].Value = model.SSHY;
            parameters[14].Value = model.YDZSE;
            parameters[15].Value = model.YJDZSE;
            parameters[16].Value = model.YJSK;
            parameters[17].Value = model.YNSE;
            parameters[18].Value = model.ZSPM;
            parameters[19].Value = model.ZSXM;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
