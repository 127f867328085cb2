/*
 * Loads and replaces rows of table TS_CW_YBQY_Syzqybdb, which holds BXH, LC and twenty decimal
 * columns: BN1 to BN6, SN1 to SN6, BNQTZHSY, SNQTZHSY and six QTQYGJ columns. GetList selects all
 * twenty-two columns into a DataSet. DataRowToModel copies one DataRow into a model, parsing each
 * non-empty cell, and maps three groups of upper-case columns onto properties spelled differently.
 * DeleteAddTran replaces the rows for one BXH by queuing a delete and then one GetAddSql insert
 * per model. It hands the list to DbHelperSQL.ExecuteSqlTran, so a change to the column set must
 * be made in GetList, DataRowToModel and GetAddSql alike.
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
    /// 数据访问类:TS_CW_YBQY_Syzqybdb
    /// </summary>
    public class TS_CW_YBQY_Syzqybdb
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_YBQY_Syzqybdb");
        }
        public Model.TS_CW_YBQY_Syzqybdb DataRowToModel(DataRow row)
        {
            Model.TS_CW_YBQY_Syzqybdb model = new Model.TS_CW_YBQY_Syzqybdb();
            if (row != null)
            {
                // A null row gives back an empty model. For each of the twenty-two columns, a
                // DBNull cell reads as "" and is skipped, so a row with BN1 = 10.5 and BN2 null
                // sets only BN1 to 10.5m. The parse uses the current culture, the same one
                // ToString used to produce the text.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // BN1 to BN6 and SN1 to SN6 map to properties of the same name. A column missing
                // from the row's table would make the indexer throw.
                if ((row["BN1"] != null) && (row["BN1"].ToString() != ""))
                {
                    model.BN1 = decimal.Parse(row["BN1"].ToString());
                }
                if ((row["BN2"] != null) && (row["BN2"].ToString() != ""))
                {
                    model.BN2 = decimal.Parse(row["BN2"].ToString());
                }
                if ((row["BN3"] != null) && (row["BN3"].ToString() != ""))
                {
                    model.BN3 = decimal.Parse(row["BN3"].ToString());
                }
                if ((row["BN4"] != null) && (row["BN4"].ToString() != ""))
                {
                    model.BN4 = decimal.Parse(row["BN4"].ToString());
                }
                if ((row["BN5"] != null) && (row["BN5"].ToString() != ""))
                {
                    model.BN5 = decimal.Parse(row["BN5"].ToString());
                }
                if ((row["BN6"] != null) && (row["BN6"].ToString() != ""))
                {
                    model.BN6 = decimal.Parse(row["BN6"].ToString());
                }
                if ((row["SN1"] != null) && (row["SN1"].ToString() != ""))
                {
                    model.SN1 = decimal.Parse(row["SN1"].ToString());
                }
                if ((row["SN2"] != null) && (row["SN2"].ToString() != ""))
                {
                    model.SN2 = decimal.Parse(row["SN2"].ToString());
                }
                if ((row["SN3"] != null) && (row["SN3"].ToString() != ""))
                {
                    model.SN3 = decimal.Parse(row["SN3"].ToString());
                }
                if ((row["SN4"] != null) && (row["SN4"].ToString() != ""))
                {
                    model.SN4 = decimal.Parse(row["SN4"].ToString());
                }
                if ((row["SN5"] != null) && (row["SN5"].ToString() != ""))
                {
                    model.SN5 = decimal.Parse(row["SN5"].ToString());
                }
                if ((row["SN6"] != null) && (row["SN6"].ToString() != ""))
                {
                    model.SN6 = decimal.Parse(row["SN6"].ToString());
                }
                // The column names are upper case here but the properties are BnQtzhsy and
                // SnQtzhsy, so a rename must touch both sides of each line.
                if ((row["BNQTZHSY"] != null) && (row["BNQTZHSY"].ToString() != ""))
                {
                    model.BnQtzhsy = decimal.Parse(row["BNQTZHSY"].ToString());
                }
                if ((row["SNQTZHSY"] != null) && (row["SNQTZHSY"].ToString() != ""))
                {
                    model.SnQtzhsy = decimal.Parse(row["SNQTZHSY"].ToString());
                }
                // The six QTQYGJ columns land in lower-case properties such as qtqygjyxg1. The
                // mapping goes by these exact names, not by position.
                if ((row["QTQYGJYXG1"] != null) && (row["QTQYGJYXG1"].ToString() != ""))
                {
                    model.qtqygjyxg1 = decimal.Parse(row["QTQYGJYXG1"].ToString());
                }
                if ((row["QTQYGJYXZ1"] != null) && (row["QTQYGJYXZ1"].ToString() != ""))
                {
                    model.qtqygjyxz1 = decimal.Parse(row["QTQYGJYXZ1"].ToString());
                }
                if ((row["QTQYGJQT1"] != null) && (row["QTQYGJQT1"].ToString() != ""))
                {
                    model.qtqygjqt1 = decimal.Parse(row["QTQYGJQT1"].ToString());
                }
                if ((row["QTQYGJYXG2"] != null) && (row["QTQYGJYXG2"].ToString() != ""))
                {
                    model.qtqygjyxg2 = decimal.Parse(row["QTQYGJYXG2"].ToString());
                }
                if ((row["QTQYGJYXZ2"] != null) && (row["QTQYGJYXZ2"].ToString() != ""))
                {
                    model.qtqygjyxz2 = decimal.Parse(row["QTQYGJYXZ2"].ToString());
                }
                if ((row["QTQYGJQT2"] != null) && (row["QTQYGJQT2"].ToString() != ""))
                {
                    model.qtqygjqt2 = decimal.Parse(row["QTQYGJQT2"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // The column list matches GetAddSql's insert list, so a model read here can be written
            // back unchanged.
            builder.Append("select BXH,LC,BN1,BN2,BN3,BN4,BN5,BN6,SN1,SN2,SN3,SN4,SN5,SN6,BNQTZHSY,SNQTZHSY,QTQYGJYXG1,QTQYGJYXZ1,QTQYGJQT1,QTQYGJYXG2,QTQYGJYXZ2,QTQYGJQT2 ");
            builder.Append(" FROM TS_CW_YBQY_Syzqybdb ");
            // A null strWhere throws at Trim. A blank one returns every row, and other text
            // follows "where" verbatim, e.g. "BXH=12".
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_YBQY_Syzqybdb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_YBQY_Syzqybdb(");
            // Twenty-two columns are listed here and twenty-two placeholders below. Adding a
            // column means adding it to this list, to the placeholders, to the parameter array and
            // to the assignments.
            builder.Append("BXH,LC,BN1,BN2,BN3,BN4,BN5,BN6,SN1,SN2,SN3,SN4,SN5,SN6,BNQTZHSY,SNQTZHSY,QTQYGJYXG1,QTQYGJYXZ1,QTQYGJQT1,QTQYGJYXG2,QTQYGJYXZ2,QTQYGJQT2)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BN1,@BN2,@BN3,@BN4,@BN5,@BN6,@SN1,@SN2,@SN3,@SN4,@SN5,@SN6,@BNQTZHSY,@SNQTZHSY,@QTQYGJYXG1,@QTQYGJYXZ1,@QTQYGJQT1,@QTQYGJYXG2,@QTQYGJYXZ2,@QTQYGJQT2)");
            // Placeholders are bound by name, but the values below are set by index. Position 0
            // must be @BXH, 1 @LC, 2 to 7 BN1 to BN6, 8 to 13 SN1 to SN6, 14 and 15 the two QTZHSY
            // columns, and 16 to 21 the QTQYGJ columns.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BN1", SqlDbType.Decimal, 9), new SqlParameter("@BN2", SqlDbType.Decimal, 9), new SqlParameter("@BN3", SqlDbType.Decimal, 9), new SqlParameter("@BN4", SqlDbType.Decimal, 9), new SqlParameter("@BN5", SqlDbType.Decimal, 9), new SqlParameter("@BN6", SqlDbType.Decimal, 9), new SqlParameter("@SN1", SqlDbType.Decimal, 9), new SqlParameter("@SN2", SqlDbType.Decimal, 9), new SqlParameter("@SN3", SqlDbType.Decimal, 9), new SqlParameter("@SN4", SqlDbType.Decimal, 9), new SqlParameter("@SN5", SqlDbType.Decimal, 9), new SqlParameter("@SN6", SqlDbType.Decimal, 9), new SqlParameter("@BNQTZHSY", SqlDbType.Decimal, 9), new SqlParameter("@SNQTZHSY", SqlDbType.Decimal, 9), new SqlParameter("@QTQYGJYXG1", SqlDbType.Decimal, 9), new SqlParameter("@QTQYGJYXZ1", SqlDbType.Decimal, 9), new SqlParameter("@QTQYGJQT1", SqlDbType.Decimal, 9), new SqlParameter("@QTQYGJYXG2", SqlDbType.Decimal, 9), new SqlParameter("@QTQYGJYXZ2", SqlDbType.Decimal, 9), new SqlParameter("@QTQYGJQT2", SqlDbType.Decimal, 9) };
            // Each index matches the parameter array above. Shifting one entry would put, for
            // example, LC's value into @BXH and every later value one column off.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BN1;
            parameters[3].Value = model.BN2;
            parameters[4].Value = model.BN3;
            parameters[5].Value = model.BN4;
            parameters[6].Value = model.BN5;
            parameters[7].Value = model.BN6;
            parameters[8].Value = model.SN1;
            parameters[9].Value = model.SN2;
            parameters[10].Value = model.SN3;
            parameters[11].Value = model.SN4;
            parameters[12].Value = model.SN5;
            parameters[13].Value = model.SN6;
            // Indexes 14 and 15 take BnQtzhsy and SnQtzhsy, the properties DataRowToModel fills
            // from BNQTZHSY and SNQTZHSY.
            parameters[14].Value = model.BnQtzhsy;
            parameters[15].Value = model.SnQtzhsy;
            // Indexes 16 to 21 follow the order YXG1, YXZ1, QT1, YXG2, YXZ2, QT2, the same order
            // as the column and placeholder lists.
            parameters[16].Value = model.qtqygjyxg1;
            parameters[17].Value = model.qtqygjyxz1;
            parameters[18].Value = model.qtqygjqt1;
            parameters[19].Value = model.qtqygjyxg2;
            parameters[20].Value = model.qtqygjyxz2;
            parameters[21].Value = model.qtqygjqt2;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_YBQY_Syzqybdb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The delete is the first command. If ExecuteSqlTran runs the list in order, every
                // old row for inBXH is gone before the inserts below add the new set.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_YBQY_Syzqybdb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // One insert is queued per model in lst order. An empty list makes the call a plain
            // delete, and each insert uses the model's own BXH, which is not compared with inBXH.
            foreach (Model.TS_CW_YBQY_Syzqybdb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
