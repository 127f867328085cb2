/*
 * Reads and writes rows of table OD_SDSAN2019_A000000_3, which has nineteen columns: two int,
 * three DateTime and fourteen VarChar. GetDeleteSql and GetAddSql only build
 * statement-and-parameter pairs. DeleteAddTran collects one delete and one insert per model and
 * passes them in a single call to DbHelperSQL.ExecuteSqlTran. GetList selects the same columns, in
 * the same order as the insert, with an optional filter. DataRowToModel maps one of the returned
 * rows back into the model. The class holds no fields, so calls share no state beyond the database
 * table.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2019_A000000_3
    {
        /// <summary>
        /// The delete is added first, so rows inserted in the same call are never caught by it. The
        /// delete matches inBXH, while each insert writes the BXH held by its model, and the two
        /// are not compared. An empty list sends just the delete and leaves no rows for that BXH. A
        /// null list throws during the loop, before ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BY1,BY2,CZDSFLXMC214,CZJYLXMC213,FHBXZCDWTZZRSDDYNSND219,FSFHBZCDWTZDYNSSX218,FSJSTZCGRGDYNSSX220,FSZCGQHZTSXSWCLSX222,FSZCXBQQTZSCJYWSDND216,FZSJ1,FZSJ2,JSCGTZRGDYNSND221,ZCXBQKSSJ215,ZCXBQSSFQKCND217,ZSBH1,ZSBH2,ZWCZSDDYNSND223 ");
            strSql.Append(" FROM OD_SDSAN2019_A000000_3 ");
            // Null strWhere throws on Trim. Blank text returns the whole table. Anything else is
            // placed after "where" verbatim and must form a valid condition for this table's
            // columns.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives back a model with its own default values. Every listed column must
        /// exist in the row, or the indexer throws. DBNull turns into an empty string through
        /// ToString, which is what the empty-text checks below detect.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_3();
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
                // BY1, BY2, CZDSFLXMC214, CZJYLXMC213, ZSBH1 and ZSBH2 have no empty check, so a
                // database null becomes an empty string in the model.
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["CZDSFLXMC214"] != null)
                {
                    model.CZDSFLXMC214 = row["CZDSFLXMC214"].ToString();
                }
                if (row["CZJYLXMC213"] != null)
                {
                    model.CZJYLXMC213 = row["CZJYLXMC213"].ToString();
                }
                // The string fields guarded by an empty check keep the model's default on a
                // database null or empty text, unlike the unguarded ones. A model read and written
                // back may therefore carry a different value than the row held.
                if ((row["FHBXZCDWTZZRSDDYNSND219"] != null) && (row["FHBXZCDWTZZRSDDYNSND219"].ToString() != ""))
                {
                    model.FHBXZCDWTZZRSDDYNSND219 = row["FHBXZCDWTZZRSDDYNSND219"].ToString();
                }
                if ((row["FSFHBZCDWTZDYNSSX218"] != null) && (row["FSFHBZCDWTZDYNSSX218"].ToString() != ""))
                {
                    model.FSFHBZCDWTZDYNSSX218 = row["FSFHBZCDWTZDYNSSX218"].ToString();
                }
                if ((row["FSJSTZCGRGDYNSSX220"] != null) && (row["FSJSTZCGRGDYNSSX220"].ToString() != ""))
                {
                    model.FSJSTZCGRGDYNSSX220 = row["FSJSTZCGRGDYNSSX220"].ToString();
                }
                if ((row["FSZCGQHZTSXSWCLSX222"] != null) && (row["FSZCGQHZTSXSWCLSX222"].ToString() != ""))
                {
                    model.FSZCGQHZTSXSWCLSX222 = row["FSZCGQHZTSXSWCLSX222"].ToString();
                }
                if ((row["FSZCXBQQTZSCJYWSDND216"] != null) && (row["FSZCXBQQTZSCJYWSDND216"].ToString() != ""))
                {
                    model.FSZCXBQQTZSCJYWSDND216 = row["FSZCXBQQTZSCJYWSDND216"].ToString();
                }
                // FZSJ1, FZSJ2 and ZCXBQKSSJ215 are parsed from the current-culture text of the
                // stored value. Parts below a second are lost on the way, for example 08:00:00.500
                // reads back as 08:00:00.
                if ((row["FZSJ1"] != null) && (row["FZSJ1"].ToString() != ""))
                {
                    model.FZSJ1 = DateTime.Parse(row["FZSJ1"].ToString());
                }
                if ((row["FZSJ2"] != null) && (row["FZSJ2"].ToString() != ""))
                {
                    model.FZSJ2 = DateTime.Parse(row["FZSJ2"].ToString());
                }
                if ((row["JSCGTZRGDYNSND221"] != null) && (row["JSCGTZRGDYNSND221"].ToString() != ""))
                {
                    model.JSCGTZRGDYNSND221 = row["JSCGTZRGDYNSND221"].ToString();
                }
                if ((row["ZCXBQKSSJ215"] != null) && (row["ZCXBQKSSJ215"].ToString() != ""))
                {
                    model.ZCXBQKSSJ215 = DateTime.Parse(row["ZCXBQKSSJ215"].ToString());
                }
                if ((row["ZCXBQSSFQKCND217"] != null) && (row["ZCXBQSSFQKCND217"].ToString() != ""))
                {
                    model.ZCXBQSSFQKCND217 = row["ZCXBQSSFQKCND217"].ToString();
                }
                if (row["ZSBH1"] != null)
                {
                    model.ZSBH1 = row["ZSBH1"].ToString();
                }
                if (row["ZSBH2"] != null)
                {
                    model.ZSBH2 = row["ZSBH2"].ToString();
                }
                if ((row["ZWCZSDDYNSND223"] != null) && (row["ZWCZSDDYNSND223"].ToString() != ""))
                {
                    model.ZWCZSDDYNSND223 = row["ZWCZSDDYNSND223"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// The statement is returned, not run, so it can be batched with inserts. The value half of
        /// the pair is the SqlParameter array typed as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2019_A000000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2019_A000000_3(");
            strSql.Append("BXH,LC,BY1,BY2,CZDSFLXMC214,CZJYLXMC213,FHBXZCDWTZZRSDDYNSND219,FSFHBZCDWTZDYNSSX218,FSJSTZCGRGDYNSSX220,FSZCGQHZTSXSWCLSX222,FSZCXBQQTZSCJYWSDND216,FZSJ1,FZSJ2,JSCGTZRGDYNSND221,ZCXBQKSSJ215,ZCXBQSSFQKCND217,ZSBH1,ZSBH2,ZWCZSDDYNSND223)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BY1,@BY2,@CZDSFLXMC214,@CZJYLXMC213,@FHBXZCDWTZZRSDDYNSND219,@FSFHBZCDWTZDYNSSX218,@FSJSTZCGRGDYNSSX220,@FSZCGQHZTSXSWCLSX222,@FSZCXBQQTZSCJYWSDND216,@FZSJ1,@FZSJ2,@JSCGTZRGDYNSND221,@ZCXBQKSSJ215,@ZCXBQSSFQKCND217,@ZSBH1,@ZSBH2,@ZWCZSDDYNSND223)");
            // The nineteen parameters sit in the same order as the columns and placeholders. Index
            // n in the assignments below must name the same field as the n-th entry here, or
            // values land in the wrong columns.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@CZDSFLXMC214", SqlDbType.VarChar, 200), new SqlParameter("@CZJYLXMC213", SqlDbType.VarChar, 200), new SqlParameter("@FHBXZCDWTZZRSDDYNSND219", SqlDbType.VarChar, 200), new SqlParameter("@FSFHBZCDWTZDYNSSX218", SqlDbType.VarChar, 200), new SqlParameter("@FSJSTZCGRGDYNSSX220", SqlDbType.VarChar, 200), new SqlParameter("@FSZCGQHZTSXSWCLSX222", SqlDbType.VarChar, 200), new SqlParameter("@FSZCXBQQTZSCJYWSDND216", SqlDbType.VarChar, 200), new SqlParameter("@FZSJ1", SqlDbType.DateTime), new SqlParameter("@FZSJ2", SqlDbType.DateTime), new SqlParameter("@JSCGTZRGDYNSND221", SqlDbType.VarChar, 200), new SqlParameter("@ZCXBQKSSJ215", SqlDbType.DateTime), new SqlParameter("@ZCXBQSSFQKCND217", SqlDbType.VarChar, 200), new SqlParameter("@ZSBH1", SqlDbType.VarChar, 200), new SqlParameter("@ZSBH2", SqlDbType.VarChar, 200), new SqlParameter("@ZWCZSDDYNSND223", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BY1;
            parameters[3].Value = model.BY2;
            parameters[4].Value = model.CZDSFLXMC214;
            parameters[5].Value = model.CZJYLXMC213;
            parameters[6].Value = model.FHBXZCDWTZZRSDDYNSND219;
            parameters[7].Value = model.FSFHBZCDWTZDYNSSX218;
            parameters[8].Value = model.FSJSTZCGRGDYNSSX220;
            parameters[9].Value = model.FSZCGQHZTSXSWCLSX222;
            parameters[10].Value = model.FSZCXBQQTZSCJYWSDND216;
            parameters[11].Value = model.FZSJ1;
            parameters[12].Value = model.FZSJ2;
            parameters[13].Value = model.JSCGTZRGDYNSND221;
            parameters[14].Value = model.ZCXBQKSSJ215;
            parameters[15].Value = model.ZCXBQSSFQKCND217;
            parameters[16].Value = model.ZSBH1;
            parameters[17].Value = model.ZSBH2;
            parameters[18].Value = model.ZWCZSDDYNSND223;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
