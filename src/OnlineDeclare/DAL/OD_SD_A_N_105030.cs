/*
 * Reads and rewrites rows of table OD_SD_A_N_105030, which has two int columns, BXH and LC, and
 * eleven decimal columns. GetModel and GetList query through DbHelperSQL, and both feed their rows
 * to DataRowToModel. DeleteAddTran builds one delete for a BXH plus one insert per model, using
 * GetDeleteSql and GetAddSql. It then hands that ordered list to DbHelperSQL.ExecuteSqlTran. No
 * instance state is kept between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_105030
    {
        /// <summary>
        /// BXH and LC are sent as int parameters instead of being pasted into the text. If the
        /// first table of the result is empty, the method returns null, so callers must check for
        /// it before reading fields.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CYNSJE,CYSSJE,CYZZJE,CZCZTZJS,CZCZTZZM,CZKJCZ,CZKJQR,CZNSTZ,CZSSCZ,CZSSJS,NSTZJE from OD_SD_A_N_105030 ");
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
        /// Every column is guarded the same way. A missing value (null or DBNull, whose text is "")
        /// is skipped, and a present one is parsed from its string form. A cell whose text does not
        /// parse in the current culture makes int.Parse or decimal.Parse throw, and the model built
        /// so far is lost.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030();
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
                if ((row["CYNSJE"] != null) && (row["CYNSJE"].ToString() != ""))
                {
                    model.CYNSJE = decimal.Parse(row["CYNSJE"].ToString());
                }
                if ((row["CYSSJE"] != null) && (row["CYSSJE"].ToString() != ""))
                {
                    model.CYSSJE = decimal.Parse(row["CYSSJE"].ToString());
                }
                if ((row["CYZZJE"] != null) && (row["CYZZJE"].ToString() != ""))
                {
                    model.CYZZJE = decimal.Parse(row["CYZZJE"].ToString());
                }
                if ((row["CZCZTZJS"] != null) && (row["CZCZTZJS"].ToString() != ""))
                {
                    model.CZCZTZJS = decimal.Parse(row["CZCZTZJS"].ToString());
                }
                if ((row["CZCZTZZM"] != null) && (row["CZCZTZZM"].ToString() != ""))
                {
                    model.CZCZTZZM = decimal.Parse(row["CZCZTZZM"].ToString());
                }
                if ((row["CZKJCZ"] != null) && (row["CZKJCZ"].ToString() != ""))
                {
                    model.CZKJCZ = decimal.Parse(row["CZKJCZ"].ToString());
                }
                if ((row["CZKJQR"] != null) && (row["CZKJQR"].ToString() != ""))
                {
                    model.CZKJQR = decimal.Parse(row["CZKJQR"].ToString());
                }
                if ((row["CZNSTZ"] != null) && (row["CZNSTZ"].ToString() != ""))
                {
                    model.CZNSTZ = decimal.Parse(row["CZNSTZ"].ToString());
                }
                if ((row["CZSSCZ"] != null) && (row["CZSSCZ"].ToString() != ""))
                {
                    model.CZSSCZ = decimal.Parse(row["CZSSCZ"].ToString());
                }
                if ((row["CZSSJS"] != null) && (row["CZSSJS"].ToString() != ""))
                {
                    model.CZSSJS = decimal.Parse(row["CZSSJS"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The select list names the same thirteen columns that DataRowToModel reads. Dropping one
        /// here would make row["..."] throw there when these rows are converted.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CYNSJE,CYSSJE,CYZZJE,CZCZTZJS,CZCZTZZM,CZKJCZ,CZKJQR,CZNSTZ,CZSSCZ,CZSSJS,NSTZJE ");
            strSql.Append(" FROM OD_SD_A_N_105030 ");
            // Trim is used only for the emptiness test. The untrimmed strWhere is the text that
            // gets appended.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// This replaces the rows stored under inBXH with the models in lst. The rows are removed
        /// only because the delete sits at index 0, ahead of every insert. Models whose BXH differs
        /// from inBXH are inserted under their own BXH. A null lst throws before ExecuteSqlTran is
        /// reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The text and parameters are returned without running them, so the caller decides when
        /// and with what the delete executes.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_105030 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105030 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_105030(");
            strSql.Append("BXH,LC,CYNSJE,CYSSJE,CYZZJE,CZCZTZJS,CZCZTZZM,CZKJCZ,CZKJQR,CZNSTZ,CZSSCZ,CZSSJS,NSTZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CYNSJE,@CYSSJE,@CYZZJE,@CZCZTZJS,@CZCZTZZM,@CZKJCZ,@CZKJQR,@CZNSTZ,@CZSSCZ,@CZSSJS,@NSTZJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CYNSJE", SqlDbType.Decimal, 9), new SqlParameter("@CYSSJE", SqlDbType.Decimal, 9), new SqlParameter("@CYZZJE", SqlDbType.Decimal, 9), new SqlParameter("@CZCZTZJS", SqlDbType.Decimal, 9), new SqlParameter("@CZCZTZZM", SqlDbType.Decimal, 9), new SqlParameter("@CZKJCZ", SqlDbType.Decimal, 9), new SqlParameter("@CZKJQR", SqlDbType.Decimal, 9), new SqlParameter("@CZNSTZ", SqlDbType.Decimal, 9), new SqlParameter("@CZSSCZ", SqlDbType.Decimal, 9), new SqlParameter("@CZSSJS", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CYNSJE;
            parameters[3].Value = model.CYSSJE;
            parameters[4].Value = model.CYZZJE;
            parameters[5].Value = model.CZCZTZJS;
            parameters[6].Value = model.CZCZTZZM;
            parameters[7].Value = model.CZKJCZ;
            parameters[8].Value = model.CZKJQR;
            parameters[9].Value = model.CZNSTZ;
            parameters[10].Value = model.CZSSCZ;
            parameters[11].Value = model.CZSSJS;
            parameters[12].Value = model.NSTZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
