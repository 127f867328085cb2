/*
 * Writes the annual declaration sheets from the spreadsheet grid into storage: the cover, A000000,
 * 100000, 101010 and 101020. Each Save method first finds or creates the OD_BB_BSY header for the
 * company's NSRSBH, a fixed table code and the year string from OD_SB_Date, then stamps and
 * updates it. It then builds detail rows from fixed or anchored cell positions, hands them with
 * the header's BXH to the matching business object's DeleteAddTran, and writes an operation log
 * entry. The header must be stored first because every detail row carries its BXH. HQ maps a sheet
 * index to one of those table codes, and CloneNode duplicates an XML child node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml;
using System.Linq;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState,
        Pelbevio.eTax.Common.Interface.IFinalGetData
    {
        #region 保存报表

        /// <summary>
        /// 保存封面数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheetFM0000(SheetView sv)
        {

            // sv.Tag must hold a boxed int or the cast throws. The index is passed with
            // pubXMLFileLst to Get_FormulaEn to produce the SFGSJY value stored on the header.
            int index = (int)sv.Tag;
            string SSSQ = OD_SB_Date.YearString;

            OD_BB_BSY bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 400000,
                SSSQ);
            if (bSY == null)
            {
                bSY = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 400000,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index)
                };

                // The new header is stored and then read back, so the object used below is the
                // stored record, whose BXH keys the detail rows.
                BLLInstance.CreateOD_BB_BSY().Add(bSY);

                bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    400000, SSSQ);
            }

            // If the read-back still returns null, nothing further is written and no log entry is
            // made.
            if (bSY != null)
            {
                // Existing and newly created headers both get LRSJ and SFGSJY refreshed, and
                // Update runs before any detail rows are written.
                bSY.LRSJ = DateTime.Now;
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Update(bSY);

                List<OD_SD_A_N_FM0000> saResultl = new List<OD_SD_A_N_FM0000>();

              
                    // The cover produces exactly one detail row, with LC 1.
                    OD_SD_A_N_FM0000 item = new OD_SD_A_N_FM0000();
                    item.BXH = bSY.BXH;
                    item.LC = 1;                  

                    // The cell text must be at least four characters long, or Substring throws and
                    // the cover detail row is never written.
                    string t1 = sv.Cells[6, 3].Text.Substring(0, 4);
                    // DateTime.Parse throws FormatException if either period cell does not hold a
                    // parseable date, which stops the save before the detail write.
                    string t2 = DateTime.Parse(sv.Cells[6, 3].Text).ToString("yyyy-MM-dd");
                    string t3 = DateTime.Parse(sv.Cells[6, 6].Text).ToString("yyyy-MM-dd");
                    // The stored period always spans the whole calendar year named by the first
                    // four characters. Text starting with YYYY gives CValue
                    // "YYYY-01-01|YYYY-12-31", whatever month and day the cells show.
                    string qsrq = t1 + "-01-01";
                    string jzrq = t1 + "-12-31";
                    fpSpread1.StopCellEditing();
                    item.CValue = qsrq  + "|" + jzrq;
                    saResultl.Add(item);

                

                // The single-item list is passed with the header's BXH, so the cover's detail data
                // is always handed over as one set for that header.
                BLLInstance.CreateOD_SD_A_N_FM0000().DeleteAddTran(bSY.BXH, saResultl);

                new PublicInfo().AddOprLog("封面-保存数据");
            }
        }

        /// <summary>
        /// 保存A000000数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheetSDSAN2017_A000000(SheetView sv)
        {
            int index = (int)sv.Tag;
            string SSSQ = OD_SB_Date.YearString;
            // The flow matches the cover save, but with table code 40000003 used for lookup,
            // creation and read-back.
            OD_BB_BSY bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000003,
                SSSQ);
            if (bSY == null)
            {
                bSY = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000003,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bSY);

                bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    40000003, SSSQ);
            }

            if (bSY != null)
            {
                bSY.LRSJ = DateTime.Now;
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Update(bSY);

                // There is one list per detail table. Each list gets rows keyed by the same header
                // BXH and is saved by its own DeleteAddTran call at the end.
                List<OD_SDSAN2019_A000000_1> saResultl = new List<OD_SDSAN2019_A000000_1>();
                List<OD_SDSAN2019_A000000_2> saResulth = new List<OD_SDSAN2019_A000000_2>();
                List<OD_SDSAN2019_A000000_3> saResultf = new List<OD_SDSAN2019_A000000_3>();
                List<OD_SDSAN2019_A000000_4> saResultm = new List<OD_SDSAN2019_A000000_4>();

                // Later sections of the sheet are addressed as offsets from the anchor rows
                // returned by these helpers, not as fixed row numbers. The cell reads below
                // therefore follow wherever the helpers locate those rows.
                int row210 = GetA000000Index210();
                int row211 = GetA000000Index211();
                int row212 = GetA000000Index212();
                int rowzygd = GetA000000IndexZYGD();

                OD_SDSAN2019_A000000_1 item = new OD_SDSAN2019_A000000_1();
                item.BXH = bSY.BXH;
                item.LC = 1;
              
               
                // Every integer field in this block follows one rule. A null Value gives -1, and a
                // Value whose text is "-1" gives -1. Otherwise the Value is unboxed as int. A
                // boxed int 2 stores 2, while a string "2" or a boxed long makes the cast throw,
                // the catch runs, and -1 is stored.
                if (sv.Cells[6, 6].Value != null)
                {
                    try
                    {
                        if (sv.Cells[6, 6].Value.ToString() != "-1")
                        {
                            item.CSGJXZHJZHY106 = (int)sv.Cells[6, 6].Value;
                        }
                        else
                        {
                            item.CSGJXZHJZHY106 = -1;
                        }
                    }
                    catch
                    {
                        item.CSGJXZHJZHY106 = -1;
                    }
                }
                else
                {
                    item.CSGJXZHJZHY106 = -1;
                }

                if (sv.Cells[7, 6].Value != null)
                {
                    try
                    {
                        if (sv.Cells[7, 6].Value.ToString() != "-1")
                        {
                            item.CYYBQYCWBBGS108 = (int)sv.Cells[7, 6].Value;
                        }
                        else
                        {
                            item.CYYBQYCWBBGS108 = -1;
                        }
                    }
                    catch
                    {
                        item.CYYBQYCWBBGS108 = -1;
                    }
                }
                else
                {
                    item.CYYBQYCWBBGS108 = -1;
                }

                if (sv.Cells[8, 2].Value != null)
                {
                    try
                    {
                        if (sv.Cells[8, 2].Value.ToString() != "-1")
                        {
                            item.XXWLQY109 = (int)sv.Cells[8, 2].Value;
                        }
                        else
                        {
                            item.XXWLQY109 = -1;
                        }
                    }
                    catch
                    {
                        item.XXWLQY109 = -1;
                    }
                }
                else
                {
                    item.XXWLQY109 = -1;
                }
                if (sv.Cells[8, 6].Value != null)
                {
                    try
                    {
                        if (sv.Cells[8, 6].Value.ToString() != "-1")
                        {
                            item.SSGS110 = (int)sv.Cells[8, 6].Value;
                        }
                        else
                        {
                            item.SSGS110 = -1;
                        }
                    }
                    catch
                    {
                        item.SSGS110 = -1;
                    }
                }
                else
                {
                    item.SSGS110 = -1;
                }

                if (sv.Cells[11, 2].Value != null)
                {
                    try
                    {
                        if (sv.Cells[11, 2].Value.ToString() != "-1")
                        {
                            item.XZCYDJWSDDMFS203 = (int)sv.Cells[11, 2].Value;
                        }
                        else
                        {
                            item.XZCYDJWSDDMFS203 = -1;
                        }
                    }
                    catch
                    {
                        item.XZCYDJWSDDMFS203 = -1;
                    }
                }
                else
                {
                    item.XZCYDJWSDDMFS203 = -1;
                }
                // For these text fields a null cell Value leaves the property unassigned rather
                // than setting an empty string.
                if (sv.Cells[10, 2].Value != null)
                {
                    item.CSGQTZYW201 = sv.Cells[10, 2].Value.ToString();
                }
                if (sv.Cells[10, 6].Value != null)
                {
                    item.CZJWGLJY202 = sv.Cells[10, 6].Value.ToString();
                }
                if (sv.Cells[12, 2].Value != null)
                {
                    item.YXHHZCYTZQYDFEHHR204 = sv.Cells[12, 2].Value.ToString();
                }
                if (sv.Cells[12, 6].Value != null)
                {
                    item.CYTZQY205 = sv.Cells[12, 6].Value.ToString();
                }

                if (sv.Cells[13, 6].Value != null)
                {
                    item.FYLZZ207 = sv.Cells[13, 6].Value.ToString();
                }
                if (sv.Cells[14, 6].Value != null)
                {
                    item.BY1 = sv.Cells[14, 6].Value.ToString();
                }

                if (sv.Cells[14, 7].Value != null)
                {
                    item.BY2 = sv.Cells[14, 7].Value.ToString();
                }


                // These fields take the cell's displayed Text, not its Value. The numeric ones go
                // through GetDecimalFromCellText.
                item.NSSBQYLXMC101 = sv.Cells[4, 2].Text;
                item.FZJGJDNSBL102 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 6].Text);
                item.ZCZE103 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                item.CYRS104 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 6].Text);
                // The industry name and code come from a lookup on the company's HYDM, not from
                // the sheet.
                OD_BB_DM_HYDMMX dm = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.HYDM);
                string dmstr = "";
                if (dm != null)
                {

                    dmstr = dm.DM;
                }
                // When the lookup finds nothing, dmstr stays "", so the name becomes a single
                // space " " and the code is empty. Otherwise the name is MC, a space, then DM.
                item.SSGMJJHYMC105 = (dm != null ? dm.MC : "") + " " + dmstr;
                item.SSGMJJHYDM105 = dmstr;
                item.SYKJZDHKJZZMC107 = sv.Cells[7, 2].Text;
                item.JSXJXQYFWLXMC206 = sv.Cells[13, 2].Text;
                item.RJJCDLQYLXMC208 = sv.Cells[14, 2].Text;
                saResultl.Add(item);

                OD_SDSAN2019_A000000_2 item2 = new OD_SDSAN2019_A000000_2();
                item2.BXH = bSY.BXH;
                item2.LC = 1;
                // ND1 and ND2 are converted only when the year cell's text is non-blank; otherwise
                // they keep their defaults. The RKBH and RKSJ fields are read and converted
                // unconditionally.
                if (!string.IsNullOrEmpty(sv.Cells[16, 1].Text.Trim()))
                {
                    item2.ND1 = OD_DataConvert.GetDatetimeFromCellText3(sv.Cells[16, 1].Value.ToString());
                }
                item2.RKBH1 = sv.Cells[16, 4].Text.Trim();
                item2.RKSJ1 = OD_DataConvert.GetDatetimeFromCellText3(sv.Cells[16, 7].Text);
                if (!string.IsNullOrEmpty(sv.Cells[17, 1].Text.Trim()))
                {
                    item2.ND2 = OD_DataConvert.GetDatetimeFromCellText3(sv.Cells[17, 1].Value.ToString());
                }
                item2.RKBH2 = sv.Cells[17, 4].Text.Trim();
                item2.RKSJ2 = OD_DataConvert.GetDatetimeFromCellText3(sv.Cells[17, 7].Text);
                saResulth.Add(item2);

                // Two certificate rows sit at row211+1 and row211+2. The fields read after that
                // come from row212 through row212+5, mostly in columns 2 and 6, with BY1 and BY2
                // taken from columns 2 and 3 of row212.
                OD_SDSAN2019_A000000_3 item3 = new OD_SDSAN2019_A000000_3();
                item3.BXH = bSY.BXH;
                item3.LC = 1;
                item3.ZSBH1 = sv.Cells[row211 + 1, 2].Text.Trim();
                item3.FZSJ1 = OD_DataConvert.GetDatetimeFromCellText3(sv.Cells[row211 + 1, 7].Text);
                item3.ZSBH2 = sv.Cells[row211 + 2, 2].Text.Trim();
                item3.FZSJ2 = OD_DataConvert.GetDatetimeFromCellText3(sv.Cells[row211 + 2, 7].Text);
                item3.CZJYLXMC213 = sv.Cells[row212, 6].Text.Trim();
                item3.CZDSFLXMC214 = sv.Cells[row212 + 1, 2].Text.Trim();
                item3.ZCXBQKSSJ215 = OD_DataConvert.GetDatetimeFromCellText3(sv.Cells[row212 + 1, 6].Text);
                if (sv.Cells[row212, 2].Value != null)
                {
                    item3.BY1 = sv.Cells[row212, 2].Value.ToString();
                }

                if (sv.Cells[row212, 3].Value != null)
                {
                    item3.BY2 = sv.Cells[row212, 3].Value.ToString();
                }

                if (sv.Cells[row212 + 2, 2].Value != null)
                {
                    item3.FSZCXBQQTZSCJYWSDND216 = sv.Cells[row212 + 2, 2].Value.ToString();
                }
                if (sv.Cells[row212 + 2, 6].Value != null)
                {
                    item3.ZCXBQSSFQKCND217 = sv.Cells[row212 + 2, 6].Value.ToString();
                }
                if (sv.Cells[row212 + 3, 2].Value != null)
                {
                    item3.FSFHBZCDWTZDYNSSX218 = sv.Cells[row212 + 3, 2].Value.ToString();
                }
                if (sv.Cells[row212 + 3, 6].Value != null)
                {
                    item3.FHBXZCDWTZZRSDDYNSND219 = sv.Cells[row212 + 3, 6].Value.ToString();
                }

                if (sv.Cells[row212 + 4, 2].Value != null)
                {
                    item3.FSJSTZCGRGDYNSSX220 = sv.Cells[row212 + 4, 2].Value.ToString();
                }
                if (sv.Cells[row212 + 4, 6].Value != null)
                {
                    item3.JSCGTZRGDYNSND221 = sv.Cells[row212 + 4, 6].Value.ToString();
                }

                if (sv.Cells[row212 + 5, 2].Value != null)
                {
                    item3.FSZCGQHZTSXSWCLSX222 = sv.Cells[row212 + 5, 2].Value.ToString();
                }
                if (sv.Cells[row212 + 5, 6].Value != null)
                {
                    item3.ZWCZSDDYNSND223 = sv.Cells[row212 + 5, 6].Value.ToString();
                }

                saResultf.Add(item3);

                // This reads 11 shareholder rows, with LC 1 to 11, from sheet rows rowzygd+2 to
                // rowzygd+12. For example, an anchor of 30 reads rows 32 through 42. Columns 3 and
                // 6 are not read.
                for (int i = 1; i <= 11; i++)
                {
                    OD_SDSAN2019_A000000_4 item4 = new OD_SDSAN2019_A000000_4();
                    item4.BXH = bSY.BXH;
                    item4.LC = i;
                    // A cell whose text contains "--" leaves its field unassigned, so placeholder
                    // cells are not stored as data.
                    if (!sv.Cells[i + rowzygd + 1, 0].Text.Contains("--"))
                        item4.GDMC = sv.Cells[i + rowzygd + 1, 0].Text.Trim();
                    if (!sv.Cells[i + rowzygd + 1, 1].Text.Contains("--"))
                        item4.ZJZL = sv.Cells[i + rowzygd + 1, 1].Text.Trim();
                    if (!sv.Cells[i + rowzygd + 1, 2].Text.Contains("--"))
                        item4.ZJHM = sv.Cells[i + rowzygd + 1, 2].Text;
                    if (!sv.Cells[i + rowzygd + 1, 4].Text.Contains("--"))
                        item4.TZBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + rowzygd + 1, 4].Text);
                    if (!sv.Cells[i + rowzygd + 1, 5].Text.Contains("--"))
                        item4.DRFPDGXHLDSYJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + rowzygd + 1, 5].Text);
                    // GJZCDZ holds the cell text, a space, then the gjdm looked up by that text
                    // through GetModelMC.
                    if (!sv.Cells[i + rowzygd + 1, 7].Text.Contains("--"))
                        item4.GJZCDZ = sv.Cells[i + rowzygd + 1, 7].Text + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + rowzygd + 1, 7].Text).gjdm;

                    saResultm.Add(item4);
                }

                fpSpread1.StopCellEditing();
                // The four detail tables are written in order _1, _2, _3, _4, each with the same
                // BXH, after the header update.
                BLLInstance.CreateOD_SDSAN2019_A000000_1().DeleteAddTran(bSY.BXH, saResultl);
                BLLInstance.CreateOD_SDSAN2019_A000000_2().DeleteAddTran(bSY.BXH, saResulth);
                BLLInstance.CreateOD_SDSAN2019_A000000_3().DeleteAddTran(bSY.BXH, saResultf);
                BLLInstance.CreateOD_SDSAN2019_A000000_4().DeleteAddTran(bSY.BXH, saResultm);

                // The log entry is written only after all four detail writes return.
                new PublicInfo().AddOprLog("企业所得税-年报A2019-A000000中华人民共和国企业所得税年度纳税申报表（A类）-保存数据");
            }
        }

        /// <summary>
        /// 根据索引获取表代号
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private int HQ(int i)
        {
            // bdh starts at 0 and each branch tests a distinct value of i, so exactly one branch
            // fires for 0 to 38 and any other index returns 0. HQ(0) gives 40100000, HQ(1) gives
            // 40101010 and HQ(2) gives 40101020, the codes hard-coded in SaveSheet100000,
            // SaveSheet101010 and SaveSheet101020.
            int bdh = 0;
            if (i == 0)
            {
                bdh = 40100000;
            }
            if (i == 1)
            {
                bdh = 40101010;
            }
            if (i == 2)
            {
                bdh = 40101020;
            }
            if (i == 3)
            {
                bdh = 40102010;
            }
            if (i == 4)
            {
                bdh = 40102020;
            }
            if (i == 5)
            {
                bdh = 40103000;
            }
            if (i == 6)
            {
                bdh = 40104000;
            }
            if (i == 7)
            {
                bdh = 40105000;
            }
            if (i == 8)
            {
                bdh = 40105010;
            }
            if (i == 9)
            {
                bdh = 40105020;
            }
            if (i == 10)
            {
                bdh = 40105030;
            }
            if (i == 11)
            {
                bdh = 40105040;
            }
            if (i == 12)
            {
                bdh = 40000004;
            }
            if (i == 13)
            {
                bdh = 40105060;
            }
            if (i == 14)
            {
                bdh = 40000005;
            }
            if (i == 15)
            {
                bdh = 40000006;
            }
            if (i == 16)
            {
                bdh = 40105081;
            }
            if (i == 17)
            {
                bdh = 40000007;
            }
            if (i == 18)
            {
                bdh = 40105091;
            }
            if (i == 19)
            {
                bdh = 40105100;
            }
            if (i == 20)
            {
                bdh = 40105110;
            }
            if (i == 21)
            {
                bdh = 40000008;
            }
            if (i == 22)
            {
                bdh = 40106000;
            }
            if (i == 23)
            {
                bdh = 40000009;
            }
            if (i == 24)
            {
                bdh = 40000010;
            }
            if (i == 25)
            {
                bdh = 40000011;
            }
            if (i == 26)
            {
                bdh = 40107013;
            }
            if (i == 27)
            {
                bdh = 40107014;
            }
            if (i == 28)
            {
                bdh = 40000012;
            }
            if (i == 29)
            {
                bdh = 40000013;
            }
            if (i == 30)
            {
                bdh = 40000014;
            }
            if (i == 31)
            {
                bdh = 40000015;
            }
            if (i == 32)
            {
                bdh = 40000016;
            }
            if (i == 33)
            {
                bdh = 40107050;
            }
            if (i == 34)
            {
                bdh = 40108000;
            }
            if (i == 35)
            {
                bdh = 40108010;
            }
            if (i == 36)
            {
                bdh = 40108020;
            }
            if (i == 37)
            {
                bdh = 40108030;
            }
            if (i == 38)
            {
                bdh = 40109000;
            }
            return bdh;
        }

        //复制节点
        private void CloneNode(XmlNode subxmlnode)
        {
            // A deep copy of the first child, including its descendants, is appended as the last
            // child. The node must have at least one child, because Item(0) returns null on an
            // empty list and the CloneNode call would then throw.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        private void SaveSheet100000(SheetView sv)
        {
            // This uses the same header find-or-create flow with table code 40100000.
            int index = (int)sv.Tag;
            string SSSQ = OD_SB_Date.YearString;
            OD_BB_BSY bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40100000,
                SSSQ);
            if (bSY == null)
            {
                bSY = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40100000,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bSY);

                bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    40100000, SSSQ);
            }

            if (bSY != null)
            {
                bSY.LRSJ = DateTime.Now;
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Update(bSY);

                List<OD_SD_A_N_100000> saResultl = new List<OD_SD_A_N_100000>();

                // It builds 36 rows, where LC i reads column 3 of sheet row i+2. LC 1 comes from
                // row 3 and LC 36 from row 38.
                for (int i = 1; i <= 36; i++)
                {
                    int row = i;
                    OD_SD_A_N_100000 item = new OD_SD_A_N_100000
                    {
                        BXH = bSY.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 2, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    saResultl.Add(item);
                }

                // All 36 rows are handed over in one call, keyed by the header's BXH.
                BLLInstance.CreateOD_SD_A_N_100000().DeleteAddTran(bSY.BXH, saResultl);

                new PublicInfo().AddOprLog("企业所得税-年报A-中华人民共和国企业所得税年度纳税申报表（A类）-保存数据");
            }
        }

        //一般企业收入明细表
        private void SaveSheet101010(SheetView sv)
        {
            int index = (int)sv.Tag;
            string SSSQ = OD_SB_Date.YearString;
            // This uses the same header flow with table code 40101010.
            OD_BB_BSY bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40101010,
                SSSQ);
            if (bSY == null)
            {
                bSY = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40101010,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bSY);

                bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    40101010, SSSQ);
            }

            if (bSY != null)
            {
                // Only SFGSJY is refreshed on this path before Update, so LRSJ keeps the value it
                // already had.
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Update(bSY);

                List<OD_SD_A_N_101010> saResultl = new List<OD_SD_A_N_101010>();
                
                // It builds 26 rows from column 2, where LC i reads sheet row i+2, so LC 1 comes
                // from row 3 and LC 26 from row 28.
                for (int i = 1; i <= 26; i++)
                {
                    OD_SD_A_N_101010 item = new OD_SD_A_N_101010
                    {
                        BXH = bSY.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text)
                    };
                    fpSpread1.StopCellEditing();
                    saResultl.Add(item);
                }

                BLLInstance.CreateOD_SD_A_N_101010().DeleteAddTran(bSY.BXH, saResultl);

                new PublicInfo().AddOprLog("企业所得税-年报A-一般企业收入明细表-保存数据");
            }
        }

        //金融企业收入明细表
        private void SaveSheet101020(SheetView sv)
        {
            int index = (int)sv.Tag;
            string SSSQ = OD_SB_Date.YearString;
            // This uses the same header flow with table code 40101020.
            OD_BB_BSY bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40101020,
                SSSQ);
            if (bSY == null)
            {
                bSY = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40101020,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bSY);

                bSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    40101020, SSSQ);
            }

            if (bSY != null)
            {
                // As in the 101010 save, only SFGSJY is refreshed here and LRSJ is left unchanged.
                bSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, index);
                BLLInstance.CreateOD_BB_BSY().Update(bSY);

                List<OD_SD_A_N_101020> saResultl = new List<OD_SD_A_N_101020>();
                // It builds 42 rows from column 2, where LC i reads sheet row i+2, so LC 42 comes
                // from row 44.
                for (int i = 1; i <= 42; i++)
                {
                    OD_SD_A_N_101020 item = new OD_SD_A_N_101020
                    {
                        BXH = bSY.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text)
                    };
                    fpSpread1.StopCellEditing();
                    saResultl.Add(item);
                }

                BLLInstance.CreateOD_SD_A_N_101020().DeleteAddTran(bSY.BXH, saResultl);

                new PublicInfo().AddOprLog("企业所得税-年报A-金融企业收入明细表-保存数据");
            }
        }

        #endregion
    }
}
