/*
 * Moves rows of table TS_HBS_10121025 to and from Model.TS_HBS_10121025 objects through the static
 * DbHelperSQL helper. The 28 columns are of three kinds: BXH and LC are integers, six columns are
 * decimals, and the rest are strings. GetList and GetModel read rows, and GetModel converts its
 * row with DataRowToModel. Delete removes one (BXH, LC) pair. DeleteAddTran queues a delete of one
 * BXH ahead of a GetAddSql insert per model and passes the batch to DbHelperSQL.ExecuteSqlTran. No
 * instance state is kept, so calls do not depend on one another.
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
    /// 数据访问类:TS_HBS_10121025
    /// </summary>
    public class TS_HBS_10121025
    {
        public int GetMaxId()
        {
            // Returns whatever DbHelperSQL.GetMaxID computes for the BXH column of this table.
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121025");
        }
        /// <summary>
        /// Reads all 28 columns by name, so a row from a query that omits any of them makes the
        /// indexer throw. Every column except ZSZM is skipped when its text is empty. Because
        /// DBNull converts to "", null columns leave those properties at the Model class's starting
        /// values.
        /// </summary>
        public Model.TS_HBS_10121025 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121025 model = new Model.TS_HBS_10121025();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // BXH and LC are parsed from their text form; int.Parse throws when the text
                    // is not an integer.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["CPMC"] != null) && (row["CPMC"].ToString() != ""))
                {
                    model.CPMC = row["CPMC"].ToString();
                }
                if ((row["YLMC"] != null) && (row["YLMC"].ToString() != ""))
                {
                    model.YLMC = row["YLMC"].ToString();
                }
                if ((row["GYMC"] != null) && (row["GYMC"].ToString() != ""))
                {
                    model.GYMC = row["GYMC"].ToString();
                }
                if ((row["GMDJ"] != null) && (row["GMDJ"].ToString() != ""))
                {
                    model.GMDJ = row["GMDJ"].ToString();
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.ZSPM = row["ZSPM"].ToString();
                }
                // ZSZM has no empty-text check, so a DBNull or empty column sets it to "" rather
                // than leaving its starting value.
                if (row["ZSZM"] != null)
                {
                    model.ZSZM = row["ZSZM"].ToString();
                }
                if ((row["JSJS"] != null) && (row["JSJS"].ToString() != ""))
                {
                    model.JSJS = row["JSJS"].ToString();
                }
                if ((row["WRWDW"] != null) && (row["WRWDW"].ToString() != ""))
                {
                    model.WRWDW = row["WRWDW"].ToString();
                }
                if ((row["CWXS"] != null) && (row["CWXS"].ToString() != ""))
                {
                    // The six decimal columns are CWXS, PWXS and NUM1 to NUM4, and each makes a
                    // text round-trip. For example, a stored 0.35 becomes "0.35" and then 0.35m.
                    // ToString and decimal.Parse both use the current culture, and non-numeric
                    // text throws.
                    model.CWXS = decimal.Parse(row["CWXS"].ToString());
                }
                if ((row["MDJSMC"] != null) && (row["MDJSMC"].ToString() != ""))
                {
                    model.MDJSMC = row["MDJSMC"].ToString();
                }
                if ((row["PWXS"] != null) && (row["PWXS"].ToString() != ""))
                {
                    model.PWXS = decimal.Parse(row["PWXS"].ToString());
                }
                if ((row["YL1"] != null) && (row["YL1"].ToString() != ""))
                {
                    model.YL1 = row["YL1"].ToString();
                }
                if ((row["YL2"] != null) && (row["YL2"].ToString() != ""))
                {
                    model.YL2 = row["YL2"].ToString();
                }
                if ((row["YL3"] != null) && (row["YL3"].ToString() != ""))
                {
                    model.YL3 = row["YL3"].ToString();
                }
                if ((row["YL4"] != null) && (row["YL4"].ToString() != ""))
                {
                    model.YL4 = row["YL4"].ToString();
                }
                if ((row["NUM1"] != null) && (row["NUM1"].ToString() != ""))
                {
                    model.NUM1 = decimal.Parse(row["NUM1"].ToString());
                }
                if ((row["NUM2"] != null) && (row["NUM2"].ToString() != ""))
                {
                    model.NUM2 = decimal.Parse(row["NUM2"].ToString());
                }
                if ((row["NUM3"] != null) && (row["NUM3"].ToString() != ""))
                {
                    model.NUM3 = decimal.Parse(row["NUM3"].ToString());
                }
                if ((row["NUM4"] != null) && (row["NUM4"].ToString() != ""))
                {
                    model.NUM4 = decimal.Parse(row["NUM4"].ToString());
                }
                if ((row["PWXSUUID"] != null) && (row["PWXSUUID"].ToString() != ""))
                {
                    model.PWXSUUID = row["PWXSUUID"].ToString();
                }
                if ((row["JSJSDW"] != null) && (row["JSJSDW"].ToString() != ""))
                {
                    model.JSJSDW = row["JSJSDW"].ToString();
                }
                if ((row["SBBZ"] != null) && (row["SBBZ"].ToString() != ""))
                {
                    model.SBBZ = row["SBBZ"].ToString();
                }
                // The last four columns are upper case, but their model properties use other
                // casing (zywrwlbDm, hbsjcxxuuid, czfs, yxbz). Renaming either side means updating
                // both this method and GetAddSql.
                if ((row["ZYWRWLBDM"] != null) && (row["ZYWRWLBDM"].ToString() != ""))
                {
                    model.zywrwlbDm = row["ZYWRWLBDM"].ToString();
                }
                if ((row["HBSJCXXUUID"] != null) && (row["HBSJCXXUUID"].ToString() != ""))
                {
                    model.hbsjcxxuuid = row["HBSJCXXUUID"].ToString();
                }
                if ((row["CZFS"] != null) && (row["CZFS"].ToString() != ""))
                {
                    model.czfs = row["CZFS"].ToString();
                }
                if ((row["YXBZ"] != null) && (row["YXBZ"].ToString() != ""))
                {
                    model.yxbz = row["YXBZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ", so it must be a full SQL condition. Empty
        /// or whitespace text returns every row, and null throws at Trim. The select list matches
        /// the names DataRowToModel reads.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,CPMC,YLMC,GYMC,GMDJ,ZSPM,ZSZM,JSJS,WRWDW,CWXS,MDJSMC,PWXS,YL1,YL2,YL3,YL4,NUM1,NUM2,NUM3,NUM4,PWXSUUID,JSJSDW,SBBZ,ZYWRWLBDM,HBSJCXXUUID,CZFS,YXBZ ");
            builder.Append(" FROM TS_HBS_10121025 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text paired with its SqlParameter array boxed as object, ready for
        /// DeleteAddTran's command list; nothing is run here. BXH and LC are declared Int, the six
        /// decimal columns Decimal with size 9, and the remaining columns VarChar with size 500.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121025 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121025(");
            builder.Append("BXH,LC,CPMC,YLMC,GYMC,GMDJ,ZSPM,ZSZM,JSJS,WRWDW,CWXS,MDJSMC,PWXS,YL1,YL2,YL3,YL4,NUM1,NUM2,NUM3,NUM4,PWXSUUID,JSJSDW,SBBZ,ZYWRWLBDM,HBSJCXXUUID,CZFS,YXBZ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@CPMC,@YLMC,@GYMC,@GMDJ,@ZSPM,@ZSZM,@JSJS,@WRWDW,@CWXS,@MDJSMC,@PWXS,@YL1,@YL2,@YL3,@YL4,@NUM1,@NUM2,@NUM3,@NUM4,@PWXSUUID,@JSJSDW,@SBBZ,@ZYWRWLBDM,@HBSJCXXUUID,@CZFS,@YXBZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CPMC", SqlDbType.VarChar, 500), new SqlParameter("@YLMC", SqlDbType.VarChar, 500), new SqlParameter("@GYMC", SqlDbType.VarChar, 500), new SqlParameter("@GMDJ", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@JSJS", SqlDbType.VarChar, 500), new SqlParameter("@WRWDW", SqlDbType.VarChar, 500), new SqlParameter("@CWXS", SqlDbType.Decimal, 9), new SqlParameter("@MDJSMC", SqlDbType.VarChar, 500), new SqlParameter("@PWXS", SqlDbType.Decimal, 9), new SqlParameter("@YL1", SqlDbType.VarChar, 500), new SqlParameter("@YL2", SqlDbType.VarChar, 500), new SqlParameter("@YL3", SqlDbType.VarChar, 500), new SqlParameter("@YL4", SqlDbType.VarChar, 500), new SqlParameter("@NUM1", SqlDbType.Decimal, 9), new SqlParameter("@NUM2", SqlDbType.Decimal, 9), new SqlParameter("@NUM3", SqlDbType.Decimal, 9), new SqlParameter("@NUM4", SqlDbType.Decimal, 9), new SqlParameter("@PWXSUUID", SqlDbType.VarChar, 500), new SqlParameter("@JSJSDW", SqlDbType.VarChar, 500), new SqlParameter("@SBBZ", SqlDbType.VarChar, 500), new SqlParameter("@ZYWRWLBDM", SqlDbType.VarChar, 500), new SqlParameter("@HBSJCXXUUID", SqlDbType.VarChar, 500), new SqlParameter("@CZFS", SqlDbType.VarChar, 500), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500) };
            // Parameters are filled by index, so position must match the array: index 10 is @CWXS
            // and takes model.CWXS, and index 12 is @PWXS. Adding a column in the middle shifts
            // every later index, in both the array and these assignments.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CPMC;
            parameters[3].Value = model.YLMC;
            parameters[4].Value = model.GYMC;
            parameters[5].Value = model.GMDJ;
            parameters[6].Value = model.ZSPM;
            parameters[7].Value = model.ZSZM;
            parameters[8].Value = model.JSJS;
            parameters[9].Value = model.WRWDW;
            parameters[10].Value = model.CWXS;
            parameters[11].Value = model.MDJSMC;
            parameters[12].Value = model.PWXS;
            parameters[13].Value = model.YL1;
            parameters[14].Value = model.YL2;
            parameters[15].Value = model.YL3;
            parameters[16].Value = model.YL4;
            parameters[17].Value = model.NUM1;
            parameters[18].Value = model.NUM2;
            parameters[19].Value = model.NUM3;
            parameters[20].Value = model.NUM4;
            parameters[21].Value = model.PWXSUUID;
            parameters[22].Value = model.JSJSDW;
            parameters[23].Value = model.SBBZ;
            // These four values come from the differently cased properties that DataRowToModel
            // fills from ZYWRWLBDM, HBSJCXXUUID, CZFS and YXBZ.
            parameters[24].Value = model.zywrwlbDm;
            parameters[25].Value = model.hbsjcxxuuid;
            parameters[26].Value = model.czfs;
            parameters[27].Value = model.yxbz;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes only rows matching both keys. Returns true only when ExecuteSql reports a count
        /// above zero, e.g. false when the pair is absent.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121025 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null when nothing matches; when several rows share the pair, only the first row
        /// of the first table becomes the model.
        /// </summary>
        public Model.TS_HBS_10121025 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,CPMC,YLMC,GYMC,GMDJ,ZSPM,ZSZM,JSJS,WRWDW,CWXS,MDJSMC,PWXS,YL1,YL2,YL3,YL4,NUM1,NUM2,NUM3,NUM4,PWXSUUID,JSJSDW,SBBZ,ZYWRWLBDM,HBSJCXXUUID,CZFS,YXBZ from TS_HBS_10121025 ");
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
        /// Replaces all rows whose BXH equals inBXH with the models in lst. Each model's own BXH
        /// and LC are inserted as given and are not compared with inBXH. An empty lst still deletes
        /// that BXH's rows.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121025> lst)
        {
            // The delete sits at the head of the command list. When commands run in list order,
            // the old rows go before the inserts; placed after them, it would remove new rows that
            // share inBXH.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121025 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121025 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The method returns nothing, so the caller gets no count of rows changed.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
