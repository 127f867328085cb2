/*
 * Fills one row of the form's fpSpread1 grid from a tax item code, a pollutant category or a
 * month, using fb_1.XML and fb_0.XML from the application startup folder and saved return detail
 * fetched through BLLInstance factories. Saved data is always reached in two steps: first a return
 * header for PublicInfo.Sys_Comp.G3_djxh, a fixed table number and strSQ, then detail rows
 * filtered by that header's BXH. All methods share one row layout: column 0 holds the YF month,
 * column 2 the outlet name, column 5 the method label with its code in Tag, columns 6, 7 and 9 to
 * 13 entry cells whose lock state follows the method, and column 17 a coefficient. Get_pfkmc_jm
 * reads column 0, and Get_dqs_zspm and Pd_syyxq read periodStart, so both must be filled before
 * those calls. Get_dqs_zspm3 also resets the form's codelst_zszm and codelst_zszm_jm lists as a
 * side effect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using System.Xml;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.BLLFactory;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 根据税目代码获取排放口名称及污染物排放量计算方法，并设置对应单元格的可编辑状态
        /// </summary>
        private void Get_pfkmc(string ls_ZSPM, int row)
        {
            string pfkmc = "";
            //获取全部税种名称及名称
            XmlDocument doc = new XmlDocument();
            List<string> zszmlist = new List<string>();

            // The file is loaded again on every call, with no caching. If the file is missing or
            // is not well-formed XML, Load throws before any cell of the row has been touched.
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "fb_1.XML"));
            XmlElement root = doc.DocumentElement; //获取根节点
            // GetElementsByTagName searches all descendants, so grid entries are found at any
            // depth. The nested lookups below likewise find pfkmc, wrwpfljsffDm and zspmDm
            // anywhere inside an entry.
            XmlNodeList pNodes = root.GetElementsByTagName("DqswrwjcxxcjGridlb");

            foreach (XmlNode pNode in pNodes)
            {
                XmlNodeList pfkmcNodes = ((XmlElement)pNode).GetElementsByTagName("pfkmc");
                XmlNodeList wrwpfljsffNodes = ((XmlElement)pNode).GetElementsByTagName("wrwpfljsffDm");
                XmlNodeList zspmnodes = ((XmlElement)pNode).GetElementsByTagName("zspmDm");

                // Only grid entries with exactly one wrwpfljsffDm element are used. The code then
                // reads zspmDm and pfkmc at index 0, so those elements must also be present in
                // each such entry.
                if (wrwpfljsffNodes.Count == 1)
                {
                    // Every matching entry is applied in document order. If several entries share
                    // the same tax item code, the last one decides the row's contents.
                    if (ls_ZSPM == zspmnodes[0].InnerText)
                    {
                        // The outlet name is written for every matching entry, whatever its method
                        // code.
                        fpSpread1.ActiveSheet.Cells[row, 2].Text = pfkmcNodes[0].InnerText;
                        // A method code outside 1 to 4 leaves column 5 and all lock states as they
                        // were. Only the outlet name in column 2 is written.
                        if (wrwpfljsffNodes[0].InnerText == "1")
                        {
                            // The raw code goes into Tag and the readable label into Text.
                            // Get_pfkmc_jm uses the same split, so code that needs the method
                            // should read Tag rather than the label.
                            fpSpread1.ActiveSheet.Cells[row, 5].Tag = wrwpfljsffNodes[0].InnerText;
                            fpSpread1.ActiveSheet.Cells[row, 5].Text = "自动监测";
                        }
                        else if (wrwpfljsffNodes[0].InnerText == "2")
                        {
                            fpSpread1.ActiveSheet.Cells[row, 5].Tag = wrwpfljsffNodes[0].InnerText;
                            fpSpread1.ActiveSheet.Cells[row, 5].Text = "监测机构监测";
                        }
                        else if (wrwpfljsffNodes[0].InnerText == "3")
                        {
                            fpSpread1.ActiveSheet.Cells[row, 5].Tag = wrwpfljsffNodes[0].InnerText;
                            fpSpread1.ActiveSheet.Cells[row, 5].Text = "物料衡算";
                        }
                        else if (wrwpfljsffNodes[0].InnerText == "4")
                        {
                            fpSpread1.ActiveSheet.Cells[row, 5].Tag = wrwpfljsffNodes[0].InnerText;
                            fpSpread1.ActiveSheet.Cells[row, 5].Text = "排污系数";
                        }


                        // Codes 1 and 2 are monitoring methods. Measured columns 6 and 7 are
                        // opened, and columns 9 to 11 are locked and cleared so that stale values
                        // do not stay on the row.
                        if (wrwpfljsffNodes[0].InnerText == "1" || wrwpfljsffNodes[0].InnerText == "2")
                        {
                            // The colour of cell (0, 0) serves as the "editable" colour throughout
                            // this file. Unlocking a cell copies that colour, so changing the
                            // style of cell (0, 0) changes how every opened cell looks.
                            fpSpread1.ActiveSheet.Cells[row, 7].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[row, 6].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[row, 7].Locked = false;
                            fpSpread1.ActiveSheet.Cells[row, 6].Locked = false;

                            // RGB 238, 238, 238 is the grey given to cells that are locked here.
                            // Locking and greying are always done together in this method.
                            fpSpread1.ActiveSheet.Cells[row, 9].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 10].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 11].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 9].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 10].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 11].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 9].Text = "";
                            fpSpread1.ActiveSheet.Cells[row, 10].Text = "";
                            fpSpread1.ActiveSheet.Cells[row, 11].Text = "";

                            // Only the lock is set on column 12. Its background is left as it was,
                            // and column 13 is not touched for monitoring methods.
                            fpSpread1.ActiveSheet.Cells[row, 12].Locked = true;
                        }
                        else if (wrwpfljsffNodes[0].InnerText == "4")
                        {
                            // Code 4 (排污系数) is the mirror of codes 1 and 2. Columns 6 and 7 are
                            // greyed, locked and cleared, and columns 9 to 11 are opened. Values
                            // already in columns 9 to 11 are kept, because those cells are not
                            // cleared here.
                            fpSpread1.ActiveSheet.Cells[row, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 7].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 6].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 7].Text = "";
                            fpSpread1.ActiveSheet.Cells[row, 6].Text = "";

                            // The three cells become editable and take the colour of cell (0, 0).
                            fpSpread1.ActiveSheet.Cells[row, 9].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[row, 10].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[row, 11].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[row, 9].Locked = false;
                            fpSpread1.ActiveSheet.Cells[row, 10].Locked = false;
                            fpSpread1.ActiveSheet.Cells[row, 11].Locked = false;

                            // Column 12 stays locked for code 4 as well, so it is open only under
                            // code 3.
                            fpSpread1.ActiveSheet.Cells[row, 12].Locked = true;

                        }
                        else if (wrwpfljsffNodes[0].InnerText == "3")
                        {
                            // Code 3 (物料衡算) locks and clears both the measured columns 6 and 7 and
                            // columns 9 to 11. This leaves column 12, and for some prefixes column
                            // 13, as the only cells opened by the method.
                            fpSpread1.ActiveSheet.Cells[row, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 7].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 6].Locked = true;

                            fpSpread1.ActiveSheet.Cells[row, 9].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 10].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 11].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[row, 9].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 10].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 11].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 9].Text = "";
                            fpSpread1.ActiveSheet.Cells[row, 10].Text = "";
                            fpSpread1.ActiveSheet.Cells[row, 11].Text = "";
                            fpSpread1.ActiveSheet.Cells[row, 6].Text = "";
                            fpSpread1.ActiveSheet.Cells[row, 7].Text = "";

                            // Column 12 is unlocked for every code 3 row, but it gets the editable
                            // colour only in the 101211 branch below. Example: "101212001" gives
                            // the prefix "101212", so column 13 opens and column 12 is unlocked
                            // with its old colour. No branch of this method locks column 13 again.
                            fpSpread1.ActiveSheet.Cells[row, 12].Locked = false;

                            // Substring(0, 6) throws if the code is shorter than six characters.
                            // The first six digits pick which extra column opens for this method:
                            // 101212 opens column 13, and 101211 also gives column 12 the editable
                            // colour.
                            if (ls_ZSPM.Substring(0, 6) == "101212")
                            {
                                // Column 13 is opened only here. It is the same cell that
                                // Get_pfkmc_jm fills from the saved wrwpfl value.
                                fpSpread1.ActiveSheet.Cells[row, 13].Locked = false;
                                fpSpread1.ActiveSheet.Cells[row, 13].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            }
                            else if (ls_ZSPM.Substring(0, 6) == "101211")
                            {
                                // Repeats the unlock of column 12 and adds the editable colour, so
                                // the cell looks open as well as being open.
                                fpSpread1.ActiveSheet.Cells[row, 12].Locked = false;
                                fpSpread1.ActiveSheet.Cells[row, 12].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            }

                        }
                    }

                }


            }

        }

        /// <summary>
        /// 从已保存的申报明细获取排放口信息、计算方法及系数
        /// </summary>
        private void Get_pfkmc_jm(string ls_ZSPM, int row)
        {
            string pfkmc = "";
            string ls_yf = "";

            // Column 0 supplies the YF filter value for the detail query. If it is empty, only
            // saved rows whose YF is empty can match. The value is read once, before any branch
            // runs.
            ls_yf = fpSpread1.ActiveSheet.Cells[row, 0].Text;

            // Codes with prefix 101211 and 101212 are read from their detail tables. Prefix 101213
            // only sets a coefficient. Any other prefix leaves the row untouched.
            if (ls_ZSPM.Substring(0, 6) == "101211")
            {
                 // If no return header exists for this registration and period, the row is left as
                 // it is.
                 TS_BB_BSY mmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
                // Example: for ls_ZSPM "101211001", the header for table number 10121001 and strSQ
                // is fetched. Its BXH then limits the detail rows to that return.
                if (mmodel != null)
                {
                    IList<TS_HBS_10121001> mbxszmodel;
                   
                    // The factory returns the data access object for the matching detail table.
                    // Its list query takes a raw filter string.
                    ITS_HBS_10121001 dal = BLLInstance.CreateTS_HBS_10121001();
                    // Quotes in the item code and the month are doubled before they go into the
                    // filter. The BXH value is inserted as it stands. Index 0 is read without a
                    // count check, so at least one saved detail row must exist for this code and
                    // month.
                    mbxszmodel = dal.GetModelList("BXH='" + mmodel.BXH + "'  and  ZSPM='" + ls_ZSPM.Replace("'", "''") + "'  and  YF='" + (ls_yf ?? "").Replace("'", "''") + "' ");
                    // Column 1 takes sybh and column 2 takes pfkmc from the first saved row. Any
                    // extra rows for the same code and month are ignored.
                    fpSpread1.ActiveSheet.Cells[row, 1].Text = mbxszmodel[0].sybh.ToString();
                    fpSpread1.ActiveSheet.Cells[row, 2].Text = mbxszmodel[0].pfkmc.ToString();
                    fpSpread1.ActiveSheet.Cells[row, 5].Tag = mbxszmodel[0].wrwpfljsff.ToString();
                    // The method code is copied to Tag before this point, so Tag is set even when
                    // the code has no label here.
                    if (mbxszmodel[0].wrwpfljsff == "1")
                    {
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = "自动监测";
                    }
                    else if (mbxszmodel[0].wrwpfljsff == "2")
                    {
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = "监测机构监测";
                    }
                    else if (mbxszmodel[0].wrwpfljsff == "3")
                    {
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = "物料衡算";
                    }
                    else if (mbxszmodel[0].wrwpfljsff == "4")
                    {
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = "排污系数";
                    }

                    // The saved wrwpfl overwrites column 13 whether or not that cell is locked.
                    // Cell locks only limit user editing, not code.
                    fpSpread1.ActiveSheet.Cells[row, 13].Text = mbxszmodel[0].wrwpfl.ToString();
                    // Coefficient for prefix 101211. It is written as text and parsed wherever
                    // column 17 is read.
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "1.2";
                }
            }
            else if (ls_ZSPM.Substring(0, 6) == "101212")
            {

                // Same steps as the 101211 branch, but against table number 10121002 and its
                // detail table, and with a different coefficient.
                TS_BB_BSY mmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
                if (mmodel != null)
                {
                    IList<TS_HBS_10121002> mbxszmodel;

                    ITS_HBS_10121002 dal = BLLInstance.CreateTS_HBS_10121002();
                    mbxszmodel = dal.GetModelList("BXH='" + mmodel.BXH + "'  and  ZSPM='" + ls_ZSPM.Replace("'", "''") + "'  and  YF='" + (ls_yf ?? "").Replace("'", "''") + "' ");
                    fpSpread1.ActiveSheet.Cells[row, 1].Text = mbxszmodel[0].sybh.ToString();
                    fpSpread1.ActiveSheet.Cells[row, 2].Text = mbxszmodel[0].pfkmc.ToString();
                    fpSpread1.ActiveSheet.Cells[row, 5].Tag = mbxszmodel[0].wrwpfljsff.ToString();
                    if (mbxszmodel[0].wrwpfljsff == "1")
                    {
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = "自动监测";
                    }
                    else if (mbxszmodel[0].wrwpfljsff == "2")
                    {
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = "监测机构监测";
                    }
                    else if (mbxszmodel[0].wrwpfljsff == "3")
                    {
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = "物料衡算";
                    }
                    else if (mbxszmodel[0].wrwpfljsff == "4")
                    {
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = "排污系数";
                    }

                    fpSpread1.ActiveSheet.Cells[row, 13].Text = mbxszmodel[0].wrwpfl.ToString();
                    // Coefficient for prefix 101212.
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "1.4";
                }

            }
            else if (ls_ZSPM.Substring(0, 6) == "101213")
            {
                // Fixed coefficients for each 101213 item. Item 101213006 has no entry, and any
                // code not listed also leaves column 17 unchanged.
                if (ls_ZSPM == "101213001")
                {
                    // Every coefficient is stored as cell text. Items 101213004, 101213005,
                    // 101213007 and 101213099 all receive "25". No database query is made for this
                    // prefix.
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "5";

                }
                else if (ls_ZSPM == "101213002")
                {
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "15";
                }
                else if (ls_ZSPM == "101213003")
                {
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "1000";
                }
                else if (ls_ZSPM == "101213004")
                {
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "25";
                }
                else if (ls_ZSPM == "101213005")
                {
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "25";
                }
                else if (ls_ZSPM == "101213006")
                {
                }
                else if (ls_ZSPM == "101213007")
                {
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "25";
                }
                else if (ls_ZSPM == "101213099")
                {
                    fpSpread1.ActiveSheet.Cells[row, 17].Text = "25";
                }
            }

        }


        /// <summary>
        /// Older variant that combines the fb_1.XML lookup with the saved detail query. Here column
        /// 5 receives the raw method code rather than its label, and column 1 receives syuuid.
        /// </summary>
        private void Get_pfkmc_jm_bak(string ls_ZSPM, int row)
        {
            string pfkmc = "";
            string ls_yf = "";

            ls_yf = fpSpread1.ActiveSheet.Cells[row, 0].Text;

            //获取全部税种名称及名称
            XmlDocument doc = new XmlDocument();
            List<string> zszmlist = new List<string>();

            // This is the same fb_1.XML lookup as in Get_pfkmc. Here the matching entry fills
            // columns 1, 2 and 5 as plain text, and no cell lock or colour is changed.
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "fb_1.XML"));
            XmlElement root = doc.DocumentElement; //获取根节点
            XmlNodeList pNodes = root.GetElementsByTagName("DqswrwjcxxcjGridlb");

            foreach (XmlNode pNode in pNodes)
            {
                XmlNodeList pfkmcNodes = ((XmlElement)pNode).GetElementsByTagName("pfkmc");
                XmlNodeList wrwpfljsffNodes = ((XmlElement)pNode).GetElementsByTagName("wrwpfljsffDm");
                XmlNodeList zspmnodes = ((XmlElement)pNode).GetElementsByTagName("zspmDm");
                // Entries that pass the method-count test and match the item code must also
                // contain a syuuid element, because it is read at index 0.
                XmlNodeList syuuidnodes = ((XmlElement)pNode).GetElementsByTagName("syuuid");
                if (wrwpfljsffNodes.Count == 1)
                {
                    if (ls_ZSPM == zspmnodes[0].InnerText)
                    {
                        fpSpread1.ActiveSheet.Cells[row, 2].Text = pfkmcNodes[0].InnerText;
                        // Column 5 Text receives the raw code, such as "3", instead of a label,
                        // and Tag is not set. Code that reads Tag after this method will not see
                        // the method.
                        fpSpread1.ActiveSheet.Cells[row, 5].Text = wrwpfljsffNodes[0].InnerText;
                        fpSpread1.ActiveSheet.Cells[row, 1].Text = syuuidnodes[0].InnerText;

                        // Runs only inside a matching entry, so a code absent from fb_1.XML never
                        // reaches the saved detail tables. This differs from Get_pfkmc_jm.
                        if (ls_ZSPM.Substring(0, 6) == "101211")
                        {
                            TS_BB_BSY mmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
                            if (mmodel != null)
                            {
                                IList<TS_HBS_10121001> mbxszmodel;

                                ITS_HBS_10121001 dal = BLLInstance.CreateTS_HBS_10121001();
                                mbxszmodel = dal.GetModelList("BXH='" + mmodel.BXH + "'  and  ZSPM='" + ls_ZSPM.Replace("'", "''") + "'  and  YF='" + (ls_yf ?? "").Replace("'", "''") + "' ");
                                fpSpread1.ActiveSheet.Cells[row, 13].Text = mbxszmodel[0].wrwpfl.ToString();
                               
                               
                                fpSpread1.ActiveSheet.Cells[row, 17].Text = "1.2";
                            }
                        }
                        else if (ls_ZSPM.Substring(0, 6) == "101212")
                        {

                            TS_BB_BSY mmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
                            if (mmodel != null)
                            {
                                IList<TS_HBS_10121002> mbxszmodel;

                                ITS_HBS_10121002 dal = BLLInstance.CreateTS_HBS_10121002();
                                mbxszmodel = dal.GetModelList("BXH='" + mmodel.BXH + "'  and  ZSPM='" + ls_ZSPM.Replace("'", "''") + "'  and  YF='" + (ls_yf ?? "").Replace("'", "''") + "' ");
                                fpSpread1.ActiveSheet.Cells[row, 13].Text = mbxszmodel[0].wrwpfl.ToString();

                                fpSpread1.ActiveSheet.Cells[row, 17].Text = "1.4";
                            }
                        }
                    }
                    else if (ls_ZSPM.Substring(0, 6) == "101214")
                    {

                        // This branch hangs off the item-code comparison. It therefore runs once
                        // for each entry with a single method code whose zspmDm differs from
                        // ls_ZSPM, whenever ls_ZSPM starts with 101214. Only column 17 is changed
                        // by it.
                        TS_BB_BSY mmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121004, strSQ);
                        if (mmodel != null)
                        {
                            IList<TS_HBS_10121004> mbxszmodel;

                            ITS_HBS_10121004 dal = BLLInstance.CreateTS_HBS_10121004();
                            mbxszmodel = dal.GetModelList("BXH='" + mmodel.BXH + "'  and  ZSPM='" + ls_ZSPM.Replace("'", "''") + "'  and  YF='" + (ls_yf ?? "").Replace("'", "''") + "' ");

                            fpSpread1.ActiveSheet.Cells[row, 17].Text = "1.4";
                        }
                    }

                    


                }
            }
        }

        /// <summary>
        /// 判断是否超过税源有效期的
        /// </summary>
        private string Pd_syyxq(string ls_sybh, string ls_pfkmc, string ls_fy)
        {
            // Returns "1" when the period month lies within the validity range of the tax source
            // found for the outlet name, and "0" otherwise.
            string ls_pd = "";
            string ls_date_q = "";
            string ls_date_z = "";
            // The first four characters of periodStart give the year. The month then comes from
            // ls_fy, not from periodStart.
            string ls_date_jdt = periodStart.Substring(0, 4);

            // Records are matched by outlet name only, with quotes doubled. Index 0 is read
            // without a count check, so at least one record must match. When several records
            // match, the first one returned decides.
            IList<TaxSourceRecord> mzszxxmodel = BLLInstance.CreateTS_HBS_10121021().GetModelList(" PFKMC='" + (ls_pfkmc ?? "").Replace("'", "''") + "'   ");
            // ls_fy must be a two-digit month so that the string forms yyyyMM. For example, the
            // period year 2024 with "03" gives 202403.
            ls_date_jdt = ls_date_jdt + ls_fy;

            // Validity dates are expected as yyyy-MM..., so characters 0 to 3 and 5 to 6 form
            // yyyyMM. For example, "2024-01-15" becomes 202401.
            ls_date_q = mzszxxmodel[0].SYYXQXQ.Substring(0, 4) + mzszxxmodel[0].SYYXQXQ.Substring(5, 2);
            // The end date is reduced to yyyyMM in the same way as the start date, so the day
            // within the month plays no part.
            ls_date_z = mzszxxmodel[0].SYYXQXZ.Substring(0, 4) + mzszxxmodel[0].SYYXQXZ.Substring(5, 2);
            // Both ends of the range are inclusive. Example: period 202403 with validity
            // "2024-01-15" to "2024-12-31" compares 202401 <= 202403 <= 202412 and gives "1".
            // Non-digit text makes Convert.ToInt32 throw a FormatException.
            if (Convert.ToInt32(ls_date_jdt) >= Convert.ToInt32(ls_date_q) && Convert.ToInt32(ls_date_jdt) <= Convert.ToInt32(ls_date_z))
            {
                ls_pd = "1";
            }
            else
            {
                ls_pd = "0";
            }

            // Callers compare the result against the strings "1" and "0", not against a bool.
            return ls_pd;

        }

        /// <summary>
        /// 从对区税查询并能显示的
        /// </summary>
        private List<string> Get_dqs_zspm(string ls_pwdl, int row)
        {
            // Stays empty, with column 1 unchanged, when no fb_0.XML entry has a matching category
            // and a validity end at or after the month of periodStart.
            List<string> ls_list = new List<string>();
            string ls_dq = "";
            string ls_dz = "";

            //获取税种代码
            XmlDocument doc = new XmlDocument();
            List<string> zszmlist = new List<string>();

            // fb_0.XML holds the tax source entries. Get_gt_zspm reads the same file and elements
            // with a different filter.
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "fb_0.XML"));
            XmlElement root = doc.DocumentElement; //获取根节点
            // Each HjbhsSyxxGridlb element is one tax source entry. Its child values are reached
            // through descendant lookups.
            XmlNodeList pNodes = root.GetElementsByTagName("HjbhsSyxxGridlb");

            foreach (XmlNode pNode in pNodes)
            {
                XmlNodeList syuuidNodes = ((XmlElement)pNode).GetElementsByTagName("syuuid");
                XmlNodeList zywrwlbDmNodes = ((XmlElement)pNode).GetElementsByTagName("zywrwlbDm");
                XmlNodeList syyxqqNodes = ((XmlElement)pNode).GetElementsByTagName("syyxqq");
                XmlNodeList syyxqzNodes = ((XmlElement)pNode).GetElementsByTagName("syyxqz");
                XmlNodeList hbsjcxxuuidNodes = ((XmlElement)pNode).GetElementsByTagName("hbsjcxxuuid");
                XmlNodeList hgbhssybhNodes = ((XmlElement)pNode).GetElementsByTagName("hgbhssybh");

                // Only entries with exactly one syuuid are used. The other elements are then read
                // at index 0 without count checks.
                if (syuuidNodes.Count == 1)
                {

                    // An entry whose category equals ls_pwdl takes this branch. An empty ls_pwdl
                    // falls to the next branch, which accepts every entry, so an empty category
                    // acts as "all sources".
                    if (zywrwlbDmNodes[0].InnerText == ls_pwdl)
                    {
                        // Dates must be yyyy-MM-dd. For example, "2023-12-31" becomes 20231231,
                        // and only its first six digits, 202312, are compared.
                        ls_dq = syyxqqNodes[0].InnerText.Substring(0, 4) + syyxqqNodes[0].InnerText.Substring(5, 2) + syyxqqNodes[0].InnerText.Substring(8, 2);
                        ls_dz = syyxqzNodes[0].InnerText.Substring(0, 4) + syyxqzNodes[0].InnerText.Substring(5, 2) + syyxqzNodes[0].InnerText.Substring(8, 2);
                        // A source whose validity ended before the month of periodStart is
                        // skipped. A source that starts after the period is not filtered out here.
                        if (Convert.ToInt32(ls_dz.Substring(0, 6)) < Convert.ToInt32(periodStart.Substring(0, 6)))
                        {
                            // A source that has expired is skipped before it can overwrite either
                            // the list or column 1.
                            continue;
                        }
                        // The list is replaced rather than appended, so the last valid matching
                        // source decides both the returned codes and column 1.
                        ls_list = Get_dqs_zspm1(syuuidNodes[0].InnerText);
                        // Column 1 is written for each accepted source. It therefore ends up
                        // holding hgbhssybh from the same source that produced the returned list.
                        fpSpread1.ActiveSheet.Cells[row, 1].Text = hgbhssybhNodes[0].InnerText;
                    }
                    else if (ls_pwdl == "")
                    {
                        // Same body as the category branch. Example: with ls_pwdl "", the sources
                        // ending 2023-12-31 and 2025-06-30 and a periodStart of "202406..." give
                        // 202312 < 202406 for the first, so it is skipped, and 202506 for the
                        // second, so it is kept.
                        ls_dq = syyxqqNodes[0].InnerText.Substring(0, 4) + syyxqqNodes[0].InnerText.Substring(5, 2) + syyxqqNodes[0].InnerText.Substring(8, 2);
                        ls_dz = syyxqzNodes[0].InnerText.Substring(0, 4) + syyxqzNodes[0].InnerText.Substring(5, 2) + syyxqzNodes[0].InnerText.Substring(8, 2);
                        if (Convert.ToInt32(ls_dz.Substring(0, 6)) < Convert.ToInt32(periodStart.Substring(0, 6)))
                        {
                            continue;
                        }
                        // Keyed by syuuid, whereas Get_gt_zspm keys its lookup by hbsjcxxuuid.
                        ls_list = Get_dqs_zspm1(syuuidNodes[0].InnerText);
                        fpSpread1.ActiveSheet.Cells[row, 1].Text = hgbhssybhNodes[0].InnerText;
                    }




                }



            }


            // Only the codes from the last accepted source are returned, so codes from earlier
            // sources do not carry over.
            return ls_list;

        }

        /// <summary>
        /// 从过滤的申报表信息获取出的
        /// </summary>
        private List<string> Get_gt_zspm(string ls_pwdl, string yf, int row)
        {
            // Same scan of fb_0.XML as Get_dqs_zspm, but validity is checked for the given month
            // through Pd_sysq, and column 1 is not written.
            List<string> ls_list = new List<string>();
            string ls_dq = "";
            string ls_dz = "";

            //获取税种代码
            XmlDocument doc = new XmlDocument();
            List<string> zszmlist = new List<string>();

            // The file is loaded again on every call. A missing file throws before the scan
            // starts.
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "fb_0.XML"));
            XmlElement root = doc.DocumentElement; //获取根节点
            XmlNodeList pNodes = root.GetElementsByTagName("HjbhsSyxxGridlb");

            foreach (XmlNode pNode in pNodes)
            {
                XmlNodeList syuuidNodes = ((XmlElement)pNode).GetElementsByTagName("syuuid");
                XmlNodeList zywrwlbDmNodes = ((XmlElement)pNode).GetElementsByTagName("zywrwlbDm");
                XmlNodeList syyxqqNodes = ((XmlElement)pNode).GetElementsByTagName("syyxqq");
                XmlNodeList syyxqzNodes = ((XmlElement)pNode).GetElementsByTagName("syyxqz");
                XmlNodeList hbsjcxxuuidNodes = ((XmlElement)pNode).GetElementsByTagName("hbsjcxxuuid");
                XmlNodeList hgbhssybhNodes = ((XmlElement)pNode).GetElementsByTagName("hgbhssybh");


                if (syuuidNodes.Count == 1)
                {


                    // There is no empty-category fallback here. An empty ls_pwdl matches only
                    // entries whose zywrwlbDm is empty.
                    if (zywrwlbDmNodes[0].InnerText == ls_pwdl)
                    {
                        ls_dq = syyxqqNodes[0].InnerText.Substring(0, 4) + syyxqqNodes[0].InnerText.Substring(5, 2) + syyxqqNodes[0].InnerText.Substring(8, 2);
                        ls_dz = syyxqzNodes[0].InnerText.Substring(0, 4) + syyxqzNodes[0].InnerText.Substring(5, 2) + syyxqzNodes[0].InnerText.Substring(8, 2);
                        // Pads a one-digit month, for example "3" to "03", so it fits the yyyyMM
                        // comparison. The padded value is kept for later iterations.
                        if (yf.Length == 1)
                        {
                            yf = "0" + yf;
                        }

                        // A source that Pd_sysq reports as "0" for this month is skipped.
                        if (Pd_sysq(ls_dq, ls_dz, yf) == "0")
                        {
                            // Skipping happens after the padding, so the padded month is still
                            // used by the next entries.
                            continue;
                        }

                        // As above, the last matching valid source replaces the list.
                        ls_list = Get_gt_zspm1(hbsjcxxuuidNodes[0].InnerText);
                    }

                }



            }


            // Returns the codes from the last matching source that is valid for yf, or an empty
            // list when there is none.
            return ls_list;

        }

        /// <summary>
        /// 从已保存的各税源明细表中汇总税目代码
        /// </summary>
        private List<string> Get_dqs_zspm3(string ls_pwdl, int row)
        {
            // Gathers distinct zspm codes from the saved detail rows of up to three returns. Codes
            // keep the order in which they first appear.
            List<string> ls_list = new List<string>();
            string ls_dq = "";
            string ls_dz = "";
            string ls_zspm = "";
            string ls_zszm = "";

            // ls_pd is declared once and reused across all rows and all three tables. An empty
            // list leaves its initial "1", so the first code is always added. After that, each
            // pass ends with "0" on a match or "1" after the last non-matching code.
            string ls_pd = "1";
            string ls_jm_pd = "1";

            //获取税种代码
            XmlDocument doc = new XmlDocument();
            List<string> zszmlist = new List<string>();
            // Both code lists are form fields and are reset on every call. Only codelst_zszm_jm is
            // filled below.
            codelst_zszm = new List<string>();
            codelst_zszm_jm = new List<string>();

           // If the return header is missing, this table is skipped and the other two are still
           // read.
           TS_BB_BSY mb_BSYmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
           if (mb_BSYmodel != null)
           {
               IList<TS_HBS_10121001> bxszmodel;
               // BXH is inserted without quotes, so the filter treats it as a number.
               bxszmodel = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + mb_BSYmodel.BXH);
               // Example: with ls_list [A, B], a row with B sets "1" at A, then "0" at B and
               // breaks, so B is not added. A row with C sets "1" twice, so C is appended.
               for (int a = 0; a <= bxszmodel.Count - 1; a++)
               {
                   ls_zspm = bxszmodel[a].zspm.ToString();
                   ls_zszm = bxszmodel[a].zszm.ToString();
                   // Linear scan to keep ls_list free of duplicates. The order of first appearance
                   // is preserved.
                   foreach (string ls in ls_list)
                   {
                       // The comparison is exact and case-sensitive on the ToString value, so
                       // codes that differ only in spacing count as different.
                       if (ls == ls_zspm)
                       {
                           ls_pd = "0";
                           break;
                       }
                       else
                       {
                           ls_pd = "1";
                       }

                   }
                   // Codes are appended in the order GetModelList returns the rows.
                   if (ls_pd == "1")
                   {
                       ls_list.Add(ls_zspm);
                   }
               }
            
           }

           // The second table is merged into the same ls_list, so codes already seen in the first
           // table are not added again.
           TS_BB_BSY mb_BSYmodel2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
           if (mb_BSYmodel2 != null)
           {
               IList<TS_HBS_10121002> bxszmodel;
               bxszmodel = BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + mb_BSYmodel2.BXH);
               for (int a = 0; a <= bxszmodel.Count - 1; a++)
               {
                   ls_zspm = bxszmodel[a].zspm.ToString();
                   ls_zszm = bxszmodel[a].zszm.ToString();
                   foreach (string ls in ls_list)
                   {
                       if (ls == ls_zspm)
                       {
                           ls_pd = "0";
                           break;
                       }
                       else
                       {
                           ls_pd = "1";
                       }

                   }
                   if (ls_pd == "1")
                   {
                       ls_list.Add(ls_zspm);
                   }
               }

           }

           // The third table is the only one that also feeds codelst_zszm_jm, and only from rows
           // for item 101213003.
           TS_BB_BSY mb_BSYmodel3 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
           if (mb_BSYmodel3 != null)
           {
               IList<TS_HBS_10121003> bxszmodel;
               bxszmodel = BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH=" + mb_BSYmodel3.BXH);
               for (int a = 0; a <= bxszmodel.Count - 1; a++)
               {
                   ls_zspm = bxszmodel[a].zspm.ToString();
                   ls_zszm = bxszmodel[a].zszm.ToString();
                   foreach (string ls in ls_list)
                   {
                       if (ls == ls_zspm)
                       {
                           ls_pd = "0";
                           break;
                       }
                       else
                       {
                           ls_pd = "1";
                       }

                   }
                   if (ls_pd == "1")
                   {
                       ls_list.Add(ls_zspm);
                   }

                   // Only rows for item 101213003 that have a non-empty zszm add that value to
                   // codelst_zszm_jm. Duplicates are skipped.
                   if (ls_zszm != "" && ls_zspm =="101213003")
                   {
                       // ls_jm_pd follows the same reuse pattern as ls_pd. Its initial "1" lets
                       // the first zszm into the empty list.
                       foreach (string ls_jm in codelst_zszm_jm)
                       {
                           if (ls_jm == ls_zszm)
                           {
                               ls_jm_pd = "0";
                               break;
                           }
                           else
                           {
                               ls_jm_pd = "1";
                           }

                       }
                       if (ls_jm_pd == "1")
                       {
                           codelst_zszm_jm.Add(ls_zszm);
                       }
                   }
               }

           }

            // The codes from table 10121001 come first, then those from 10121002, then those from
            // 10121003. The list is empty when no header exists or no detail row was found.
            return ls_list;

        }
       

       
    }
}
