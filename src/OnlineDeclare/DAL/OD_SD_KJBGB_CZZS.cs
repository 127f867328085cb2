/*
 * Deletes, reads and batch-rewrites rows of OD_SD_KJBGB_CZZS and maps them to and from the Model
 * class of the same name. The table's twenty-two columns are handled as two ints (BXH, LC), nine
 * decimals and eleven text values. GetModel looks up one row by BXH and LC, and GetList fetches
 * rows matching a caller-written condition; both go through DataRowToModel. DeleteAddTran clears
 * one BXH and inserts the supplied models in a single call to DbHelperSQL.ExecuteSqlTran, built
 * from the commands of GetDeleteSql and GetAddSql. The class keeps no state between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_KJBGB_CZZS
    {
        /// <summary>
        /// Deletes every LC row under the given BXH. Returns true when at least one row was removed
        /// and false when the BXH had none.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_KJBGB_CZZS ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Both keys must match. When several rows match, only the first is mapped. Null signals no
        /// match.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_KJBGB_CZZS GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GJDM,GJMC,HL,HTH,HTMC,KCE,KJSDE,NSRMC,NSRSBH,QDRQ,RMBHJ,RMBJE,SDXMDM,SDXMMC,SL,WBDM,WBJE,WBMC,YNSSDE,ZRMB from OD_SD_KJBGB_CZZS ");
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
        /// The BXH-wide delete goes first, so inserts that follow it in list order are not removed
        /// by it. With an empty lst the call only clears that BXH. Inserted rows take BXH and LC
        /// from each model rather than from inBXH, so the models must already hold inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_KJBGB_CZZS> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_KJBGB_CZZS g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is pasted after "where" unchanged and must be a full SQL condition. A blank
        /// string selects the whole table, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GJDM,GJMC,HL,HTH,HTMC,KCE,KJSDE,NSRMC,NSRSBH,QDRQ,RMBHJ,RMBJE,SDXMDM,SDXMMC,SL,WBDM,WBJE,WBMC,YNSSDE,ZRMB ");
            strSql.Append(" FROM OD_SD_KJBGB_CZZS ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The DataRow indexer throws for a column missing from the row's table, so the query
        /// feeding this method must select all twenty-two columns, as GetModel and GetList do. A
        /// null row returns a model with every field at its default.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_KJBGB_CZZS DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_KJBGB_CZZS model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_KJBGB_CZZS();
            if (row != null)
            {
                // A database NULL comes back as DBNull, whose ToString is "". That fails the
                // emptiness test, so the int keeps its default of 0.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text fields have no emptiness check, so a NULL GJDM is stored as "" rather than
                // left at its default.
                if (row["GJDM"] != null)
                {
                    model.GJDM = row["GJDM"].ToString();
                }
                if (row["GJMC"] != null)
                {
                    model.GJMC = row["GJMC"].ToString();
                }
                // Decimals are rebuilt from their string form with the current culture on both
                // sides. For example, an HL of 6.8 becomes "6.8" and parses back to 6.8m.
                if ((row["HL"] != null) && (row["HL"].ToString() != ""))
                {
                    model.HL = decimal.Parse(row["HL"].ToString());
                }
                if (row["HTH"] != null)
                {
                    model.HTH = row["HTH"].ToString();
                }
                if (row["HTMC"] != null)
                {
                    model.HTMC = row["HTMC"].ToString();
                }
                if ((row["KCE"] != null) && (row["KCE"].ToString() != ""))
                {
                    model.KCE = decimal.Parse(row["KCE"].ToString());
                }
                if ((row["KJSDE"] != null) && (row["KJSDE"].ToString() != ""))
                {
                    model.KJSDE = decimal.Parse(row["KJSDE"].ToString());
                }
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                // QDRQ is read through ToString whatever the column's type, so the model always
                // holds text. GetAddSql writes it back as VarChar.
                if (row["QDRQ"] != null)
                {
                    model.QDRQ = row["QDRQ"].ToString();
                }
                if ((row["RMBHJ"] != null) && (row["RMBHJ"].ToString() != ""))
                {
                    model.RMBHJ = decimal.Parse(row["RMBHJ"].ToString());
                }
                if ((row["RMBJE"] != null) && (row["RMBJE"].ToString() != ""))
                {
                    model.RMBJE = decimal.Parse(row["RMBJE"].ToString());
                }
                if (row["SDXMDM"] != null)
                {
                    model.SDXMDM = row["SDXMDM"].ToString();
                }
                if (row["SDXMMC"] != null)
                {
                    model.SDXMMC = row["SDXMMC"].ToString();
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if (row["WBDM"] != null)
                {
                    model.WBDM = row["WBDM"].ToString();
                }
                if ((row["WBJE"] != null) && (row["WBJE"].ToString() != ""))
                {
                    model.WBJE = decimal.Parse(row["WBJE"].ToString());
                }
                if (row["WBMC"] != null)
                {
                    model.WBMC = row["WBMC"].ToString();
                }
                if ((row["YNSSDE"] != null) && (row["YNSSDE"].ToString() != ""))
                {
                    model.YNSSDE = decimal.Parse(row["YNSSDE"].ToString());
                }
                if ((row["ZRMB"] != null) && (row["ZRMB"].ToString() != ""))
                {
                    model.ZRMB = decimal.Parse(row["ZRMB"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the BXH-wide delete without running it and returns it as SQL text paired with its
        /// SqlParameter array. That is the form DbHelperSQL.ExecuteSqlTran receives from
        /// DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_KJBGB_CZZS ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The twenty-two parameters line up one-to-one with the column and placeholder lists. Ints
        /// use SqlDbType.Int, amounts use Decimal and text fields, QDRQ included, use VarChar of
        /// size 200.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_KJBGB_CZZS model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_KJBGB_CZZS(");
            strSql.Append("BXH,LC,GJDM,GJMC,HL,HTH,HTMC,KCE,KJSDE,NSRMC,NSRSBH,QDRQ,RMBHJ,RMBJE,SDXMDM,SDXMMC,SL,WBDM,WBJE,WBMC,YNSSDE,ZRMB)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GJDM,@GJMC,@HL,@HTH,@HTMC,@KCE,@KJSDE,@NSRMC,@NSRSBH,@QDRQ,@RMBHJ,@RMBJE,@SDXMDM,@SDXMMC,@SL,@WBDM,@WBJE,@WBMC,@YNSSDE,@ZRMB)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GJDM", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@HL", SqlDbType.Decimal, 9), new SqlParameter("@HTH", SqlDbType.VarChar, 200), new SqlParameter("@HTMC", SqlDbType.VarChar, 200), new SqlParameter("@KCE", SqlDbType.Decimal, 9), new SqlParameter("@KJSDE", SqlDbType.Decimal, 9), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@QDRQ", SqlDbType.VarChar, 200), new SqlParameter("@RMBHJ", SqlDbType.Decimal, 9), new SqlParameter("@RMBJE", SqlDbType.Decimal, 9), new SqlParameter("@SDXMDM", SqlDbType.VarChar, 200), new SqlParameter("@SDXMMC", SqlDbType.VarChar, 200), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@WBDM", SqlDbType.VarChar, 200), new SqlParameter("@WBJE", SqlDbType.Decimal, 9), new SqlParameter("@WBMC", SqlDbType.VarChar, 200), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZRMB", SqlDbType.Decimal, 9) };
            // Values are assigned by array index, not by name. Inserting a column in the middle
            // shifts every later index, so the lists and these assignments must change together.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GJDM;
            parameters[3].Value = model.GJMC;
            parameters[4].Value = model.HL;
            parameters[5].Value = model.HTH;
            parameters[6].Value = model.HTMC;
            parameters[7].Value = model.KCE;
            parameters[8].Value = model.KJSDE;
            parameters[9].Value = model.NSRMC;
            parameters[10].Value = model.NSRSBH;
            parameters[11].Value = model.QDRQ;
            parameters[12].Value = model.RMBHJ;
            parameters[13].Value = model.RMBJE;
            parameters[14].Value = model.SDXMDM;
            parameters[15].Value = model.SDXMMC;
            parameters[16].Value = model.SL;
            parameters[17].Value = model.WBDM;
            parameters[18].Value = model.WBJE;
            parameters[19].Value = model.WBMC;
            parameters[20].Value = model.YNSSDE;
            parameters[21].Value = model.ZRMB;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
