/*
 * Maps table TS_GL_G110000_1 to Model.TS_GL_G110000_1 across fourteen columns: text columns,
 * decimal columns, three dates and the int keys BXH and LC. GetModel reads one row by both keys
 * through DataRowToModel, and GetList returns a raw DataSet. DeleteAddTran replaces every row for
 * a BXH in one batch given to DbHelperSQL.ExecuteSqlTran: the delete, then one GetAddSql insert
 * per model. The column list is written out separately in GetList, GetAddSql, GetModel and
 * DataRowToModel, so all of them have to change together.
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
    /// 数据访问类:TS_GL_G110000_1
    /// </summary>
    public class TS_GL_G110000_1
    {
        /// <summary>
        /// The result comes straight from DbHelperSQL.GetMaxID for column BXH.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G110000_1");
        }
        /// <summary>
        /// Fourteen guarded copies, one per column; a null row returns a model with none of them
        /// applied.
        /// </summary>
        public Model.TS_GL_G110000_1 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G110000_1 model = new Model.TS_GL_G110000_1();
            if (row != null)
            {
                // Empty text is treated as absent, the same as a database NULL, so the property
                // keeps its default.
                if ((row["BNDSJFSCBZEBZ"] != null) && (row["BNDSJFSCBZEBZ"].ToString() != ""))
                {
                    model.BNDSJFSCBZEBZ = row["BNDSJFSCBZEBZ"].ToString();
                }
                if ((row["BNDSJFSCBZEJE"] != null) && (row["BNDSJFSCBZEJE"].ToString() != ""))
                {
                    // The decimal columns and their text neighbours are copied independently, so
                    // one may be set while the other stays at its default.
                    model.BNDSJFSCBZEJE = decimal.Parse(row["BNDSJFSCBZEJE"].ToString());
                }
                if ((row["BNDSJSYZEBZ"] != null) && (row["BNDSJSYZEBZ"].ToString() != ""))
                {
                    model.BNDSJSYZEBZ = row["BNDSJSYZEBZ"].ToString();
                }
                if ((row["BNDSJSYZEJE"] != null) && (row["BNDSJSYZEJE"].ToString() != ""))
                {
                    model.BNDSJSYZEJE = decimal.Parse(row["BNDSJSYZEJE"].ToString());
                }
                if ((row["BNDYQSYZEBZ"] != null) && (row["BNDYQSYZEBZ"].ToString() != ""))
                {
                    model.BNDYQSYZEBZ = row["BNDYQSYZEBZ"].ToString();
                }
                if ((row["BNDYQSYZEJE"] != null) && (row["BNDYQSYZEJE"].ToString() != ""))
                {
                    model.BNDYQSYZEJE = decimal.Parse(row["BNDYQSYZEJE"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CBFTXYMC"] != null) && (row["CBFTXYMC"].ToString() != ""))
                {
                    model.CBFTXYMC = row["CBFTXYMC"].ToString();
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["QDRQ"] != null) && (row["QDRQ"].ToString() != ""))
                {
                    // DateTime.Parse reads the ToString form of the stored value with the current
                    // culture; text in another format throws FormatException.
                    model.QDRQ = DateTime.Parse(row["QDRQ"].ToString());
                }
                if ((row["XYQXJZRQ"] != null) && (row["XYQXJZRQ"].ToString() != ""))
                {
                    model.XYQXJZRQ = DateTime.Parse(row["XYQXJZRQ"].ToString());
                }
                if ((row["XYQXQSRQ"] != null) && (row["XYQXQSRQ"].ToString() != ""))
                {
                    model.XYQXQSRQ = DateTime.Parse(row["XYQXQSRQ"].ToString());
                }
                if ((row["XYSJNR"] != null) && (row["XYSJNR"].ToString() != ""))
                {
                    model.XYSJNR = row["XYSJNR"].ToString();
                }
                if ((row["XYXH"] != null) && (row["XYXH"].ToString() != ""))
                {
                    model.XYXH = row["XYXH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after " where " unchanged, so an empty or blank string lists every
        /// row and a null one throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNDSJFSCBZEBZ,BNDSJFSCBZEJE,BNDSJSYZEBZ,BNDSJSYZEJE,BNDYQSYZEBZ,BNDYQSYZEJE,BXH,CBFTXYMC,LC,QDRQ,XYQXJZRQ,XYQXQSRQ,XYSJNR,XYXH ");
            builder.Append(" FROM TS_GL_G110000_1 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G110000_1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G110000_1(");
            builder.Append("BNDSJFSCBZEBZ,BNDSJFSCBZEJE,BNDSJSYZEBZ,BNDSJSYZEJE,BNDYQSYZEBZ,BNDYQSYZEJE,BXH,CBFTXYMC,LC,QDRQ,XYQXJZRQ,XYQXQSRQ,XYSJNR,XYXH)");
            builder.Append(" values (");
            builder.Append("@BNDSJFSCBZEBZ,@BNDSJFSCBZEJE,@BNDSJSYZEBZ,@BNDSJSYZEJE,@BNDYQSYZEBZ,@BNDYQSYZEJE,@BXH,@CBFTXYMC,@LC,@QDRQ,@XYQXJZRQ,@XYQXQSRQ,@XYSJNR,@XYXH)");
            // Parameter sizes follow the type: 500 for each VarChar, 9 for Decimal, 4 for Int and
            // 8 for DateTime; the array order is the column order of the insert text.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNDSJFSCBZEBZ", SqlDbType.VarChar, 500), new SqlParameter("@BNDSJFSCBZEJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDSJSYZEBZ", SqlDbType.VarChar, 500), new SqlParameter("@BNDSJSYZEJE", SqlDbType.Decimal, 9), new SqlParameter("@BNDYQSYZEBZ", SqlDbType.VarChar, 500), new SqlParameter("@BNDYQSYZEJE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CBFTXYMC", SqlDbType.VarChar, 500), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QDRQ", SqlDbType.DateTime, 8), new SqlParameter("@XYQXJZRQ", SqlDbType.DateTime, 8), new SqlParameter("@XYQXQSRQ", SqlDbType.DateTime, 8), new SqlParameter("@XYSJNR", SqlDbType.VarChar, 500), new SqlParameter("@XYXH", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BNDSJFSCBZEBZ;
            parameters[1].Value = model.BNDSJFSCBZEJE;
            parameters[2].Value = model.BNDSJSYZEBZ;
            parameters[3].Value = model.BNDSJSYZEJE;
            parameters[4].Value = model.BNDYQSYZEBZ;
            parameters[5].Value = model.BNDYQSYZEJE;
            parameters[6].Value = model.BXH;
            parameters[7].Value = model.CBFTXYMC;
            parameters[8].Value = model.LC;
            // SqlDbType.DateTime covers a narrower range than .NET DateTime, so a value such as
            // DateTime.MinValue cannot be stored through these three parameters.
            parameters[9].Value = model.QDRQ;
            parameters[10].Value = model.XYQXJZRQ;
            parameters[11].Value = model.XYQXQSRQ;
            parameters[12].Value = model.XYSJNR;
            parameters[13].Value = model.XYXH;
            // The SQL text is the key and the parameter array is the value, ready to be queued.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Matching on BXH only, it removes every LC row for that BXH and returns false when none
        /// existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G110000_1 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_GL_G110000_1 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BNDSJFSCBZEBZ,BNDSJFSCBZEJE,BNDSJSYZEBZ,BNDSJSYZEJE,BNDYQSYZEBZ,BNDYQSYZEJE,BXH,CBFTXYMC,LC,QDRQ,XYQXJZRQ,XYQXQSRQ,XYSJNR,XYXH from TS_GL_G110000_1 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // A row matching both BXH and LC is converted; with no match the method returns null.
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// The delete for inBXH comes first so a re-save replaces the stored rows rather than
        /// duplicating them; an empty lst leaves the BXH with no rows at all.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G110000_1> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G110000_1 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Every item is inserted as given, including its own BXH and LC, which are not checked
            // against inBXH.
            foreach (Model.TS_GL_G110000_1 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The batch is one delete plus one insert per item, for example four commands for
            // three items.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
