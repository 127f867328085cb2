/*
 * Lets the user pick either an Access or a SQLite database file and loads offline comparison data
 * from it. A SQLite file simply replaces the application's local database file. An Access file is
 * read table by table into OV_TaxDataZZ and OV_GoodsDataZZ lists. Rows already stored (same DM, HM
 * and SY) are dropped. Everything left is handed to the business layer in one NewSave call. A
 * progress form is shown during the Access import and closed on both the success and the failure
 * path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.Model;
using System.Data;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using System.Data.OleDb;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 离线比对数据导入
    /// </summary>
    public class OV_ImportData
    {
        /// <summary>
        /// Entry point; nothing happens if the dialog is cancelled, and the dialog's filter index
        /// decides which importer runs.
        /// </summary>
        public static void ImportData()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            string strPath = "";
            dlg.Title = "选择数据库文件";
            // Index 1 is the .mdb entry and index 2 is the .db entry; the branches below depend on
            // this order, so reordering the filter pairs would send files to the wrong importer.
            dlg.Filter = "源文件AccessDB Files(*.mdb)|*.mdb|SqliteDB Files(*.db)|*.db;";
            dlg.FileName = string.Empty;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strPath = dlg.FileName;
                if (dlg.FilterIndex == 1)
                {
                    ImportAcess(strPath);
                }
                else if (dlg.FilterIndex == 2)
                {
                    ImportSqlite(strPath);
                }
            }
        }

        /// <summary>
        /// Replaces the whole local SQLite database with the chosen file instead of merging rows,
        /// so any data already in it is lost.
        /// </summary>
        private static void ImportSqlite(string strFileName)
        {
            // The target path is fixed relative to the application's startup folder.
            string strDes = System.IO.Path.Combine(Application.StartupPath, @"OnlineVerify\DB\eTaxDB.db");
            if (System.IO.File.Exists(strFileName))
            {
                // Overwrite is true, so an existing local database is replaced; if the source file
                // does not exist, the method silently does nothing.
                System.IO.File.Copy(strFileName, strDes, true);
            }
        }
        
        /// <summary>
        /// Builds a separate progress form with a marquee style; it keeps no reference to the form,
        /// so callers cannot close it.
        /// </summary>
        private static void RunProgress()
        {
            frmOV_ProgressBar pro = new frmOV_ProgressBar();
            pro.Show();
            pro.Text = "导入数据";
            pro.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Reads TaxData and, if present, goodsData from an Access file. It skips tax rows already
        /// in storage and keeps only goods rows linked by SY to the tax rows that will be saved.
        /// Any exception closes the progress form, logs the error and shows a failure message, so
        /// nothing is saved when any row fails to convert.
        /// </summary>
        private static void ImportAcess(string strFileName)
        {
            frmOV_ProgressBar pro = new frmOV_ProgressBar();       
            
            try
            { 
                pro.Show();                       

                string sql = "";
                // The switch is on the constant ACCESS2KX, so the Jet 4.0 connection string is the
                // one built.
                switch (Pelbevio.eTax.OnlineVerify.ClassLib.DataBaseType.ACCESS2KX)
                {
                    case Pelbevio.eTax.OnlineVerify.ClassLib.DataBaseType.ACCESS97:
                        sql = "Provider=Microsoft.Jet.OLEDB.3.51;Data Source=" + strFileName + ";User ID = Admin;Persist Security Info=false;Jet OLEDB:Database Password = <DB_PASSWORD>;";
                        break;
                    case Pelbevio.eTax.OnlineVerify.ClassLib.DataBaseType.ACCESS2KX:
                        sql = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFileName + ";User ID = Admin;Persist Security Info=false;Jet OLEDB:DataBase Password = <DB_PASSWORD>;";
                        break;
                }
                     
                
                pro.progressBar1.Value = 10;
                OleDbConnection myConn = new OleDbConnection(sql);
                myConn.Open();
                string Query;                   

                Query = "select * from TaxData";
                OleDbDataAdapter adapter = new OleDbDataAdapter(Query, myConn);
                DataSet ds = new DataSet();
                // Loads the entire TaxData table into memory before any row is processed.
                adapter.Fill(ds);

                List<OV_TaxDataZZ> listOV = new List<OV_TaxDataZZ>();
                List<OV_GoodsDataZZ> listGoods = new List<OV_GoodsDataZZ>();

                bool falg = false;          
                
                CCommon comm = new CCommon();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    OV_TaxDataZZ item = new OV_TaxDataZZ();

                    // BB, Web, MYTX, HZERR and the other fixed values are set by the importer and
                    // never read from the file.
                    item.BB = "01";
                    // The operator and, further down, NSR come from the logged-in user and
                    // company, so imported rows are stamped with the current session and not with
                    // values from the file.
                    item.CZY = PublicInfo.Sys_User.UName;                    
                    item.DM = dr["dm"].ToString();
                    item.HM = dr["hm"].ToString();
                    item.HZERR = "";
                    // Optional columns are checked with Columns.Contains so older files without
                    // them still import; each gets a fallback such as "N", "1", 0 or an empty
                    // string. Columns read without a check (dm, hm, je, se, sy, txwj, xf, fn, gf,
                    // jg, kr, mw, rq, lrrq) must exist, or the import fails.
                    if (ds.Tables[0].Columns.Contains("hzfw"))
                        item.HZFW = dr["hzfw"].ToString();
                    else
                        item.HZFW = "N";

                    
                    item.HZFWType = "";                    
                    // Convert.ToDecimal on a null cell throws, which sends the whole import to the
                    // catch block.
                    item.JE = Convert.ToDecimal(dr["je"]);
                    item.SE = Convert.ToDecimal(dr["se"]);

                    if (ds.Tables[0].Columns.Contains("shuilv"))
                        item.SL = Convert.ToDecimal(dr["shuilv"]);
                    else
                        item.SL = Convert.ToDecimal(0);
                    item.SY = dr["sy"].ToString();
                    item.TXWJ = dr["txwj"].ToString();

                    if (ds.Tables[0].Columns.Contains("validFlg"))
                        item.ValidFlag = dr["validFlg"].ToString();
                    else
                        item.ValidFlag = "1";   
                    
                    
                    
                    if (ds.Tables[0].Columns.Contains("wphs"))
                        item.WPHS = dr["wphs"].ToString();
                    else
                        item.WPHS = "";   
                    
                    item.Web = "0";
                    item.XF = dr["xf"].ToString();
                    
                    if (ds.Tables[0].Columns.Contains("xfmc"))
                        item.XFMC = dr["xfmc"].ToString();
                    else
                        item.XFMC = "";    
                    
                    item.YH = "";
                    item.FN = dr["fn"].ToString();
                    
                    if (ds.Tables[0].Columns.Contains("flag"))
                        item.FLDM = dr["flag"].ToString();
                    else
                        item.FLDM = "";   
                    
                    if (ds.Tables[0].Columns.Contains("gd"))
                        item.GD = dr["gd"].ToString();
                    else
                        item.GD = "";
                    
                    item.GF = dr["gf"].ToString();
                    
                    if (ds.Tables[0].Columns.Contains("gfmc"))
                        item.GFMC = dr["gfmc"].ToString();
                    else
                        item.GFMC = "";
                    
                    item.JG = dr["jg"].ToString();
                    
                    if (ds.Tables[0].Columns.Contains("desInfo"))
                        item.JMH = dr["desInfo"].ToString();
                    else
                        item.JMH = "";
                    
                    item.JQBH = "";
                    
                    string temp = dr["kr"].ToString();
                    // kr is normalised by strToDate first, so an 8-character value such as
                    // "12345678" becomes "1234-56-78" before Convert.ToDateTime parses it.
                    item.KPRQ = Convert.ToDateTime(strToDate(temp));
                    
                    
                    if (ds.Tables[0].Columns.Contains("lsh"))
                        item.LSH = Convert.ToDecimal(dr["lsh"]);
                    else
                        item.LSH =Convert.ToDecimal(0);
                   
                    item.MW = dr["mw"].ToString();
                    
                    if (ds.Tables[0].Columns.Contains("mw1"))
                        item.MW1 = dr["mw1"].ToString();
                    else
                        item.MW1 = "";
                    
                    if (ds.Tables[0].Columns.Contains("mw2"))
                        item.MW2 = dr["mw2"].ToString();
                    else
                        item.MW2 = "";
                    
                    if (ds.Tables[0].Columns.Contains("mw3"))
                        item.MW3 = dr["mw3"].ToString();
                    else
                        item.MW3 = "";
                    
                    item.MYTX = "01";
                    item.NSR = PublicInfo.Sys_Comp.NSRSBH;
                    
                    if (ds.Tables[0].Columns.Contains("pc"))
                        item.PC = Convert.ToDecimal(dr["pc"]);
                    else
                        item.PC = Convert.ToDecimal(0);
                    
                    if (ds.Tables[0].Columns.Contains("pzh"))
                        item.PZH =dr["pzh"].ToString();
                    else
                        item.PZH = "";
                    item.QDYH = "";
                    temp = dr["rq"].ToString();
                    // RZRQ keeps the normalised string itself, not a parsed date.
                    item.RZRQ = strToDate(temp);

                    // An empty lrrq falls back to the entry date from rq; an 8-character value is
                    // normalised first; any other text is passed straight to Convert.ToDateTime.
                    if (dr["lrrq"].ToString() == "")
                    {
                        item.LRRQ = Convert.ToDateTime(item.RZRQ);
                    }
                    else
                    {
                        if (dr["lrrq"].ToString().Length == 8)
                        {
                            item.LRRQ = Convert.ToDateTime(strToDate(dr["lrrq"].ToString()));
                        }
                        else
                        {
                            item.LRRQ = Convert.ToDateTime(dr["lrrq"]);
                        }
                    }

                 
                    // Duplicate check against stored data only. IsSave's parameter order (DM, HM)
                    // is the reverse of the arguments passed here, and its format string swaps
                    // them back, so DM is matched against item.DM and HM against item.HM. Two
                    // identical rows within the same file are both added.
                    falg = IsSave(item.HM, item.DM, item.SY);
                    if (!falg)
                    {
                        listOV.Add(item);
                    }
                }

                     

                pro.progressBar1.Value = 90;

                // Lists the user tables in the Access file so that goodsData is only queried when
                // it exists; without this check the query would throw on files without that table.
                DataTable cpTable = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                    new object[] { null, null, null, "TABLE" });
                                
                int goodsTableCount = 0;
                if (cpTable != null)
                {
                    for (int tableIndex = 0; tableIndex < cpTable.Rows.Count; tableIndex++)
                    {
                        string sn = cpTable.Rows[tableIndex]["TABLE_NAME"].ToString();
                        // The comparison is case-sensitive and exact.
                        if (sn == "goodsData")
                        {
                            goodsTableCount++;
                        }

                    }
                }
                if (goodsTableCount != 0)
                {
                    Query = "select * from goodsData";
                    OleDbDataAdapter goodsAdapter = new OleDbDataAdapter(Query, myConn);
                    DataSet goodsDs = new DataSet();
                    goodsAdapter.Fill(goodsDs);


                   
                    foreach (DataRow dr in goodsDs.Tables[0].Rows)
                    {
                        OV_GoodsDataZZ item = new OV_GoodsDataZZ();
                        item.GoodsNo = dr["goodsNo"].ToString();
                        item.SY = dr["sy"].ToString();
                        item.WPMC = dr["wpmc"].ToString();
                        item.WPDW = dr["wpdw"].ToString();
                        item.WPSL = dr["wpsl"].ToString();
                       
                        // Goods rows are kept only when some new tax row shares their SY, so goods
                        // for skipped duplicates are not imported again. This check scans the tax
                        // list once for each goods row.
                        if (listOV.Exists(x => x.SY == item.SY))
                        {
                            listGoods.Add(item);                            
                        }
                    }

                }
                pro.progressBar1.Value = 95;
                // The tax and goods lists are saved together in one call after all rows are read.
                BLLInstance.CreateOV_TaxDataZZ().NewSave(listOV, listGoods);
                string strT = string.Format("共导入数据{0}条", listOV.Count);
                myConn.Close();

                new PublicInfo().AddOprLog("用户使用了导入数据功能!");
                pro.progressBar1.Value = 100;
                pro.Close();
                // A zero count means every row was already stored, or the table was empty.
                if (listOV.Count > 0)
                    MessageEx.ShowInfoMsg("导入数据成功!"+strT);
                else
                    MessageEx.ShowInfoMsg("数据已经导入!");
                  
            }
            catch (Exception ex)
            {
                // The same operation log entry is written on failure as on success.
                pro.Close();
                Log.Error("导入数据异常", ex);
                MessageEx.ShowInfoMsg("导入数据失败!");

                new PublicInfo().AddOprLog("用户使用了导入数据功能!");
            }
        }
       
      
        /// <summary>
        /// 判断记录是否已存在
        /// </summary>
        /// <param name="strDM"></param>
        /// <param name="strHM"></param>
        /// <param name="strSY"></param>
        /// <returns></returns>
        private static bool IsSave(string strDM,string  strHM,string strSY)
        {
            // The values are escaped by doubling single quotes before they are put into the filter
            // text, so an apostrophe in a code or number does not end the literal early.
            string strWhere = string.Format("DM = '{0}' and HM = '{1}'and SY = '{2}'", 
               EscapeSql(strHM), EscapeSql(strDM), EscapeSql(strSY));
            // Any count above zero is treated as "already stored".
            int iCount = BLLInstance.CreateOV_TaxDataZZ().GetRecordCount(strWhere);
            if (iCount == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns null for null input; otherwise each ' becomes ''. For example, O'1 becomes O''1.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Turns an 8-character string into a dashed form: "12345678" becomes "1234-56-78" after
        /// the first insert at 4 ("1234-5678") and the second at 7. Strings of any other length are
        /// returned unchanged.
        /// </summary>
        private static string strToDate(string strTemp)
        {
            System.Text.StringBuilder SB =new System.Text.StringBuilder();
            SB.Append(strTemp);
            if (SB.ToString().Length == 8)
            {
                SB.Insert(4, "-");
                SB.Insert(7, "-");
            }
           return SB.ToString();
             
        }
    }
}
