/*
 * Adds rows to the vehicle and vessel tax grid sheets, totals their data columns, and imports
 * vehicle and vessel lists from an XML file into storage. The row-adding methods find a sheet by
 * its integer Tag and insert a row at a fixed distance from the bottom. They copy a neighbouring
 * row into the new row, blank one row, and then renumber column 0 on the active sheet. The fixed
 * offsets mark where the numbered data rows end and the footer rows begin. The total methods sum
 * those same data rows on the active sheet and write each sum into the row just below them. The
 * import gets or creates a header record for each form number, builds detail and main records from
 * the XML, and then passes each list with its header key to the storage layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;


using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using FarPoint.Win;
using Pelbevio.eTax.Common.Public;
namespace Pelbevio.eTax.TaxService.Forms
{  
    public partial class frmTS_CCS : Form,Pelbevio.eTax.Common.Interface.IFormState,ITS_SB_DeclareState
    {
        // 添加新行车船税 车（车船税 21401002 表格）
        //如果有多个21401002sheet表格的情况下
        //暂时只考虑一个21401002sheet
        private void AddLine_TS_CCS21401002_tj()
        {
            // Every sheet's Tag is cast to int, so each sheet must carry an int Tag or the cast
            // throws. Column 0 of the active sheet, which need not be the sheet changed here, is
            // renumbered afterwards: rows 8 to RowCount-8 get 1 to RowCount-15. For example,
            // RowCount 20 numbers rows 8 to 12 as 1 to 5.
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                // This loop has no break, so every sheet tagged 21401001 gets a row.
                if ((int)fpSpread1.Sheets[k].Tag == 21401001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    // If RowCount is N before the call, the new row goes in at N-8 and RowCount
                    // becomes N+1. The copy that follows then takes the pushed-down row (now
                    // RowCount-8) as its source and the inserted row (RowCount-9) as its target.
                    sheet.AddRows(sheet.RowCount - 8, 1);

                    ////复制行
                    sheet.CopyRange(sheet.RowCount - 8, 0, sheet.RowCount - 9, 0, 1, sheet.ColumnCount, false);

                    ////新增的行中的所有单元格赋初始值 除了序号那列
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        // j runs from 0 to ColumnCount-2 and writes column j+1, so column 0 keeps
                        // its number. Columns 9 and 13 get 0.00 and the rest are blanked. The row
                        // written is RowCount-8, the pushed-down copy source, so the copied
                        // content stays in the inserted row above it.
                        if (j == 8 || j == 12)
                        {
                            sheet.Cells[sheet.RowCount - 8, j + 1].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[sheet.RowCount - 8, j + 1].Text = "";
                        }
                    }
                }
            }

            //序号重排
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 14; i++)
            {
                //不包含计算行
                fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }

        // 添加新行 船船
        //如果有多个21401003sheet表格的情况下
        //暂时只考虑一个21401003sheet
        private void AddLine_TS_CCS21401003()
        {
            // After the insert, rows 4 to RowCount-1 of the active sheet are renumbered 1 to
            // RowCount-4, and cell (2,4) gets that same count.
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 21401003)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    // If RowCount is N before the call, the new row sits at N-1. The pushed-down
                    // last row, now RowCount-1, is then copied into the inserted row.
                    sheet.AddRows(sheet.RowCount - 1, 1);

                    ////复制行
                    sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);

                    ////新增的行中的所有单元格赋初始值 除了序号那列
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        // From column 1 onward, the pushed-down row is set to a single space
                        // rather than an empty string.
                        sheet.Cells[sheet.RowCount - 1, j + 1].Text = " ";
                    }

                    // Stops at the first sheet tagged 21401003, so at most one sheet gets a row.
                    break;
                }
            }

            //序号重排
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 3; i++)
            {
                //不包含计算行
                fpSpread1.ActiveSheet.Cells[i + 3, 0].Text = i.ToString();
            }

            // Writes the number of numbered data rows. For example, RowCount 7 after the insert
            // leaves rows 4 to 6 numbered 1 to 3, so 3 is written.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = (fpSpread1.ActiveSheet.RowCount - 4).ToString();  //动态更新计税标志
        }
        // 添加新行车船税 船（车船税 21401003 表格）
        //如果有多个21401002sheet表格的情况下
        //暂时只考虑一个21401002sheet
        private void AddLine_TS_CCS21401003_tj()
        {
            // Does the same work as AddLine_TS_CCS21401002_tj: the same Tag 21401001, the same
            // offsets, columns 9 and 13 set to 0.00, and renumbering of rows 8 to RowCount-8 on
            // the active sheet.
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 21401001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    sheet.AddRows(sheet.RowCount - 8, 1);

                    ////复制行
                    sheet.CopyRange(sheet.RowCount - 8, 0, sheet.RowCount - 9, 0, 1, sheet.ColumnCount, false);

                    ////新增的行中的所有单元格赋初始值 除了序号那列
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        if (j == 8 || j == 12)
                        {
                            sheet.Cells[sheet.RowCount - 8, j + 1].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[sheet.RowCount - 8, j + 1].Text = "";
                        }
                    }
                }
            }

            //序号重排
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 14; i++)
            {
                //不包含计算行
                fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }
        
        /// <summary>
        /// Inserts a row into the first sheet tagged 21402001 and renumbers the active sheet. Rows
        /// 8 to RowCount-6 get 1 to RowCount-13, which are the same rows TotalSheet21402001 sums.
        /// </summary>
        private void AddLine_TS_CCS21402001()
        {

            //如果有多个21402001sheet表格的情况下
            //暂时只考虑一个21402001
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 21402001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    // If RowCount is N before the call, the new row sits at N-6. The row it pushes
                    // down, now RowCount-6, is copied into it.
                    sheet.AddRows(sheet.RowCount - 6, 1);

                    ////复制行
                    sheet.CopyRange(sheet.RowCount - 6, 0, sheet.RowCount - 7, 0, 1, sheet.ColumnCount, false);

                    ////新增的行中的所有单元格赋初始值 除了序号那列
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        // The pushed-down copy source is set to single spaces from column 1 on.
                        sheet.Cells[sheet.RowCount - 6, j + 1].Text = " ";
                    }

                    // Only the first matching sheet is changed.
                    break;
                }
            }

            //序号重排
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 12; i++)
            {
                //不包含计算行
                fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }
        //合计  只考虑一个表格的情况 21402001
        private void TotalSheet21402001()
        {
            // If there are no data rows, the loop never runs. Each total is then written as 0.00,
            // because a 0.00M decimal keeps its two decimal places in ToString.
            decimal dec1 = 0.00M;
            decimal dec2 = 0.00M;
            decimal dec3 = 0.00M;
            decimal dec4 = 0.00M;
            decimal dec5 = 0.00M;
            decimal dec6 = 0.00M;
            // Reads and writes the active sheet, so the 21402001 sheet must be active when this
            // runs.
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

            // Sums rows 8 through RowCount-6 inclusive for columns 24, 25 and 31 to 34. For
            // example, RowCount 15 sums rows 8 and 9.
            for (int i = 8; i <= (sheet.RowCount - 6 ); i++)
            {
                // (9-8)    纳税人数
                dec1 = dec1 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text);
                // (10-9)   其中：本年度在金融机构开户的同一
                dec2 = dec2 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text);
                // (16-15)   公款补税(退税)金额
                dec3 = dec3 +TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 31].Text);
                // (2. 税务)	银行账号
                dec4 = dec4 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 32].Text);
                // (2. 税务)	发放工资的文号
                dec5 = dec5 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 33].Text);
                // (2. 税务)	金额
                dec6 = dec6 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 34].Text);
            }
            // 合计
            sheet.Cells[sheet.RowCount-5, 24].Text = (dec1).ToString();
            // Each total goes in row RowCount-5, directly after the last summed row, in the same
            // column it was summed from.
            sheet.Cells[sheet.RowCount - 5, 25].Text = (dec2).ToString();
            sheet.Cells[sheet.RowCount - 5, 31].Text = (dec3).ToString();
            sheet.Cells[sheet.RowCount - 5, 32].Text = (dec4).ToString();
            sheet.Cells[sheet.RowCount - 5, 33].Text = (dec5).ToString();
            sheet.Cells[sheet.RowCount - 5, 34].Text = (dec6).ToString();
        }
        //合计  只考虑一个表格的情况
        private void CalculateSheet21402001()
        {
            decimal dec1 = 0.00M;
            decimal dec2 = 0.00M;
            decimal dec3 = 0.00M;
            decimal dec4 = 0.00M;
            decimal dec5 = 0.00M;
            decimal dec6 = 0.00M;
            // Computes the same sums over the same rows and writes the same cells as
            // TotalSheet21402001.
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

            // The range matches the rows AddLine_TS_CCS21402001 renumbers, so the footer rows are
            // left out of the sums.
            for (int i = 8; i <= (sheet.RowCount -6); i++)
            {
                // (9-8)    纳税人数
                dec1 = dec1 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text);
                // (10-9)   其中：本年度在金融机构开户的同一
                dec2 = dec2 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text);
                // (16-15)   公款补税(退税)金额
                dec3 = dec3 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 31].Text);
                // (2. 税务)	银行账号
                dec4 = dec4 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 32].Text);
                // (2. 税务)	发放工资的文号
                dec5 = dec5 +TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 33].Text);
                // (2. 税务)	金额
                dec6 = dec6 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 34].Text);
            }
            // 合计
            sheet.Cells[sheet.RowCount - 5, 24].Text = (dec1).ToString();
            sheet.Cells[sheet.RowCount - 5, 25].Text = (dec2).ToString();
            sheet.Cells[sheet.RowCount - 5, 31].Text = (dec3).ToString();
            sheet.Cells[sheet.RowCount - 5, 32].Text = (dec4).ToString();
            sheet.Cells[sheet.RowCount - 5, 33].Text = (dec5).ToString();
            sheet.Cells[sheet.RowCount - 5, 34].Text = (dec6).ToString();
        }



        //合计  只考虑一个表格的情况
        //车辆台数  车辆纳税人数  计I税金额  税款减免金额  实补退税款额  代扣税款金额
        private void TotalSheet21401001()
        {
            decimal dec1 = 0.00M;
            decimal dec2 = 0.00M;

            decimal dec3 = 0.00M;
            decimal dec4 = 0.00M;
            decimal dec5 = 0.00M;
            decimal dec6 = 0.00M;
            // Ends any open cell edit first, so text still in the editor reaches the cell before
            // it is summed.
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

            // Sums rows 8 through RowCount-8 for columns 8, 9, 12, 15, 16 and 17, and writes the
            // sums to row RowCount-7. For example, RowCount 20 sums rows 8 to 12 into row 13.
            for (int i = 8; i <= (sheet.RowCount - 8); i++)
            {
                // (8)    1.车辆台数
                dec1 = dec1 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text);
                // (9)   2.车辆纳税人数
                dec2 = dec2 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text);

                // (12)   I．税务机关：（6）计I税金额
                dec3 = dec3 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text);
                // (15)   税款减免(退税)金额
                dec4 = dec4 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text);
                // (16)	   其中：实补（退）税款额
                dec5 = dec5 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text);
                // (17)	   代扣税款金额
                dec6 = dec6 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text);
            }
            //(8)    1.车辆台数
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 8].Text = (dec1).ToString();
            //(9)   2.车辆纳税人数
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 9].Text = (dec2).ToString();
            // (12)   (6)计I税金额
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 12].Text = (dec3).ToString();
            // (15)   税款减免(退税)金额
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 15].Text = (dec4).ToString();
            // (16)	   其中：实补（退）税款额
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 16].Text = (dec5).ToString();
            // (17)	   代扣税款金额
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 17].Text = (dec6).ToString();
        }

        /// <summary>
        /// Reads vehicle entries (clqkxxGridlb) and vessel entries (cbqkxxGridlb) from a chosen XML
        /// file. It turns them into TS_CCS_21401002 and TS_CCS_21401003 records plus one
        /// TS_DSSBB_MAIN record per form, then stores them under the header records for period
        /// strSQ. It reads no grid cells.
        /// </summary>
        private void ImportXmlDeclaration()
        {
            string filepath1 = "";//---待读取的xml文件名
            string fdjh = "";

            string clfphzrq = "";

            string clsbdh = "";
            string zspmdm = "";
            string zbzl = "";
            string hdzkrs = "";
            string pql = "";
            string ppxh = "";
            string jdcrlnyzldm = "";
            string clpzh = "";

            // sm numbers the entries in each grid and is reset to 0 before the vessel loop.
            int sm = 0;

            string cbmc = "";
            string cbjdw = "";
            string cjg = "";
            string jqccph = "";

            string cbpzh = "";
            string cbsbh = "";
            string ccdjhm = "";
            string jcrq = "";
            string fzrq = "";
            string qdrq = "";

            decimal zjgl = 0.00M;
            decimal cscd = 0.00M;
            string zjzl = "";

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML文件|*.xml";
                // Returns before any storage call if the dialog is cancelled.
                if (dlg.ShowDialog() != DialogResult.OK) return;
                filepath1 = dlg.FileName;
            }


            System.Xml.XmlDocument doc1 = new XmlDocument();
            // With a null resolver, the loader does not fetch external resources such as DTDs or
            // entities that the file references.
            doc1.XmlResolver = null;
            // Load throws on a missing or malformed file, and nothing has been stored at that
            // point.
            doc1.Load(filepath1);  //将数据的内容进行载入，然后在通过　 Document对象获得不同数据对应的信息
            XmlElement sbgesJe1 = doc1.DocumentElement;

            // Looks up the header record for form 21401002 by G3_djxh and strSQ, and creates it if
            // it is absent.
            TS_BB_BSY jm1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);

            if (jm1 == null)
            {
                jm1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21401002,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLInstance.CreateTS_BB_BSY().Add(jm1);
                // The record is read back after Add so that jm1 holds the stored record, whose BXH
                // keys every vehicle and main record built below.
                jm1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
            }
            // Update runs whether the record was found or just added.
            BLLInstance.CreateTS_BB_BSY().Update(jm1);

            ////车船税数据
            TS_CCS_21401002 tcc00 = new TS_CCS_21401002();
            List<TS_CCS_21401002> IListTcc = new List<TS_CCS_21401002>();

            // GetElementsByTagName matches descendants at any depth. The per-entry lookups below
            // therefore also find tags nested deeper inside an entry.
            XmlNodeList xnlNodesClmxXX = sbgesJe1.GetElementsByTagName("clqkxxGridlb");
            foreach (XmlNode item in xnlNodesClmxXX)
            {
                XmlNodeList xnlNodes1 = ((XmlElement)item).GetElementsByTagName("clpzh");
                XmlNodeList xnlNodes2 = ((XmlElement)item).GetElementsByTagName("clsbdh");//车船识别代码
                XmlNodeList xnlNodes3 = ((XmlElement)item).GetElementsByTagName("zspmDm");//征收品目
                XmlNodeList xnlNodes4 = ((XmlElement)item).GetElementsByTagName("zbzl"); //整备质量
                XmlNodeList xnlNodes5 = ((XmlElement)item).GetElementsByTagName("hdzkrs");//核定载客人数
                XmlNodeList xnlNodes6 = ((XmlElement)item).GetElementsByTagName("pql");//排气量
                XmlNodeList xnlNodes7 = ((XmlElement)item).GetElementsByTagName("ppxh"); 
                XmlNodeList xnlNodes8 = ((XmlElement)item).GetElementsByTagName("syxz");
                XmlNodeList xnlNodes9 = ((XmlElement)item).GetElementsByTagName("jdcrlnyzlDm");//机动车燃料能源种类
                XmlNodeList xnlNodes10 = ((XmlElement)item).GetElementsByTagName("clfprqhzcdjrq");
                XmlNodeList xnlNodes11 = ((XmlElement)item).GetElementsByTagName("fdjhm");
                // sm counts every entry before the checks, so skipped entries still use up a
                // number. For example, with three entries and an empty clsbdh in the second, the
                // records get lc 1 and 3 and sm ends at 3.
                sm = sm + 1;
                // Only entries with exactly one clpzh are read. The ten other tags are taken by
                // index 0 without a count check, and XmlNodeList returns null for a missing index,
                // so an absent tag makes InnerText throw.
                if (xnlNodes1.Count == 1)//有临时区域
                {
                    clpzh = xnlNodes1[0].InnerText;
                    clsbdh = xnlNodes2[0].InnerText;//车船识别代码
                    zspmdm = xnlNodes3[0].InnerText;//征收品目
                    zbzl = xnlNodes4[0].InnerText;
                    hdzkrs = xnlNodes5[0].InnerText;
                    pql = xnlNodes6[0].InnerText;//排气量
                    ppxh = xnlNodes7[0].InnerText;
                    // The syxz value is held in jqccph and stored as syxz.
                    jqccph = xnlNodes8[0].InnerText;
                    jdcrlnyzldm = xnlNodes9[0].InnerText;
                    clfphzrq = xnlNodes10[0].InnerText;
                    fdjh = xnlNodes11[0].InnerText;
                    //增加判断车船识别代码不为空的车辆
                    if (clsbdh == "")
                    {
                        // Entries with an empty clsbdh are dropped after their fields have been
                        // read.
                        continue;
                    }
                    tcc00 = new TS_CCS_21401002();
                    // pql, hdzkrs and zbzl go through TS_DataConvert.GetDecimalFromCellText. Every
                    // other field is stored as the raw XML text.
                    tcc00 = new TS_CCS_21401002()
                    {
                        bxh = jm1.BXH,
                        lc = sm,
                        hphm = clpzh,
                        clsbh = clsbdh,
                        cllx = zspmdm,                   
                        ppxh = ppxh,
                        fdjhm = fdjh,
                        djrq = clfphzrq,
                        syxz = jqccph,
                        rlzl = jdcrlnyzldm,
                        pql = TS_DataConvert.GetDecimalFromCellText(pql),
                        hdzk = TS_DataConvert.GetDecimalFromCellText(hdzkrs),
                        zbzl = TS_DataConvert.GetDecimalFromCellText(zbzl)

                    };
                    IListTcc.Add(tcc00);
                }
            }

            #region 添加其他相关表信息

            List<TS_DSSBB_MAIN> tsdssbbmainList = new List<TS_DSSBB_MAIN>();
            TS_DSSBB_MAIN tsdssbbmainCcs = new TS_DSSBB_MAIN();

            // The main record for form 21401002 takes taxpayer fields from PublicInfo.Sys_Comp and
            // stamps tbrq with today's date as yyyyMMdd. It sets sbclsl to sm, the count of all
            // vehicle entries including dropped ones, and sets sbcbsl to 0.
            tsdssbbmainCcs = new TS_DSSBB_MAIN()
            {

                bxh = jm1.BXH,
                lc = 1,
                bdh = 21401002,
                glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                xmdm = "",
                xmmc = "",
                sqq = PeriodStart,
                sqz = PeriodEnd,
                tbrq = DateTime.Now.ToString("yyyyMMdd"),
                nsrlb = PublicInfo.Sys_Comp.NSRLB.ToString(),
                zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                hy = PublicInfo.Sys_Comp.HYDM,
                sfzjlx = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString(),
                sfzjmc = "",
                sfzjhm = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString(),
                lxr = PublicInfo.Sys_Comp.G3_fddbrxm.ToString(),
                lxfs = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty,
                nsrdz = "",
                xmdz = "",
                yzbm = "",
                khyh = "",
                yhzh = "",
                zgbm = "",
                sfqswp = "",
                ksmj = 0M,
                zyczmj = 0M,
                ysmj = 0M,
                ptysmj = 0M,
                fptysmj = 0M,
                qtysmj = 0M,
                sbclsl = sm,
                sbcbsl = 0,
                sgsl = 0M,
                sgjk = 0M,
                qccjlx = 0M,
                yslxzj = 0M,
                bsqr = "",
                sqr = "",
                bsqrdz = "",
                smr = "",
                bsry = "",
                cwfzr = "",
                fddbr = "",
                fddbrlxdh = "",
                dlr = "",
                dlrsfzh = "",
                dlrdz = "",
                jbr = "",
                jbrlxdh = "",
                dlrgz = "",
                slr = "",
                slrq = "",
                sljg = "",
                bz = ""
            };

            fpSpread1.StopCellEditing();
            tsdssbbmainList.Add(tsdssbbmainCcs);
            #endregion


            #region 车船数据
            // The same get-or-create, read-back and update sequence runs for form 21401003, giving
            // the BXH that keys the vessel records.
            TS_BB_BSY tsbsy1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);

            if (tsbsy1 == null)
            {
                tsbsy1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21401003,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLInstance.CreateTS_BB_BSY().Add(tsbsy1);
                tsbsy1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
            }
            BLLInstance.CreateTS_BB_BSY().Update(tsbsy1);
            
            
            
            ////车船税数据
            TS_CCS_21401003 tcc002 = new TS_CCS_21401003();
            List<TS_CCS_21401003> IListTcc2 = new List<TS_CCS_21401003>();

            // Restarts numbering so that vessel lc values and sbcbsl count only cbqkxxGridlb
            // entries.
            sm = 0;
            XmlNodeList xnlNodesCbmxXX = sbgesJe1.GetElementsByTagName("cbqkxxGridlb");
            foreach (XmlNode item in xnlNodesCbmxXX)
            {
                XmlNodeList xnlNodes1 = ((XmlElement)item).GetElementsByTagName("cbpzhm");
                XmlNodeList xnlNodes2 = ((XmlElement)item).GetElementsByTagName("cbjdw");//载重吨位
                XmlNodeList xnlNodes3 = ((XmlElement)item).GetElementsByTagName("cbmc"); 
                XmlNodeList xnlNodes4 = ((XmlElement)item).GetElementsByTagName("zspmDm"); 
                XmlNodeList xnlNodes5 = ((XmlElement)item).GetElementsByTagName("cbsbh");
                XmlNodeList xnlNodes6 = ((XmlElement)item).GetElementsByTagName("jcenrq");
                XmlNodeList xnlNodes7 = ((XmlElement)item).GetElementsByTagName("fzrq");
                XmlNodeList xnlNodes8 = ((XmlElement)item).GetElementsByTagName("cjg");
                XmlNodeList xnlNodes9 = ((XmlElement)item).GetElementsByTagName("ccdjhm");
                XmlNodeList xnlNodes10 = ((XmlElement)item).GetElementsByTagName("qdsyqrq");
                XmlNodeList xnlNodes11 = ((XmlElement)item).GetElementsByTagName("tscd");
                XmlNodeList xnlNodes12 = ((XmlElement)item).GetElementsByTagName("fdjgl");
                XmlNodeList xnlNodes13 = ((XmlElement)item).GetElementsByTagName("zjzl");
                sm = sm + 1;
                // A vessel entry is read only when it has exactly one cbsbh. The nine tags cbpzhm,
                // cbjdw, cbmc, zspmDm, jcenrq, fzrq, cjg, ccdjhm and qdsyqrq must be present,
                // while tscd, fdjgl and zjzl are count-checked and optional.
                if (xnlNodes5.Count == 1)//有临时区域
                {
                    cbpzh = xnlNodes1[0].InnerText;
                    cbjdw = xnlNodes2[0].InnerText;
                    cbmc = xnlNodes3[0].InnerText;
                    zspmdm = xnlNodes4[0].InnerText;//征收品目
                    cbsbh = xnlNodes5[0].InnerText;
                    jcrq = xnlNodes6[0].InnerText;
                    fzrq = xnlNodes7[0].InnerText;
                    cjg = xnlNodes8[0].InnerText;
                    ccdjhm = xnlNodes9[0].InnerText;
                    qdrq = xnlNodes10[0].InnerText;
                    //增加判断车船识别代码不为空的车辆
                    zjzl = "";
                    cscd = 0.00M;
                    zjgl = 0.00M;
                    if(xnlNodes13.Count >0 )
                    {
                        zjzl = xnlNodes13[0].InnerText;
                    }
                    if (xnlNodes11.Count > 0)
                    {
                        // tscd is stored in the record's cscd field.
                        cscd = TS_DataConvert.GetDecimalFromCellText(xnlNodes11[0].InnerText);
                    }

                    if (xnlNodes12.Count > 0)
                    {
                        // fdjgl is stored in the record's zjgl field.
                        zjgl = TS_DataConvert.GetDecimalFromCellText(xnlNodes12[0].InnerText);
                    }
                    // Vessels with an empty cbsbh are dropped after their values have been read.
                    // zjzl, cscd and zjgl are reset for each entry and do not carry over.
                    if (cbsbh == "")
                    {
                        continue;
                    }
                    tcc002 = new TS_CCS_21401003();
                    // cbpzhm maps to cbdjh, zspmDm to cbzl and cbmc to zwcm. cbjdw is converted to
                    // a decimal as jdw.
                    tcc002 = new TS_CCS_21401003()
                    {
                        bxh = tsbsy1.BXH,
                        lc = sm,
                        cbdjh = cbpzh,
                        cbsbh = cbsbh,
                        cbzl = zspmdm,
                        zwcm = cbmc,
                        ccdjhm = ccdjhm,
                        cjg = cjg,
                        fzrq = fzrq,
                        qdrq = qdrq,
                        jcrq = jcrq,
                        zjzl = zjzl,
                        jdw = TS_DataConvert.GetDecimalFromCellText(cbjdw),
                        zjgl = zjgl,
                        cscd = cscd
                    };
                    IListTcc2.Add(tcc002);
                }
            }

            #region 添加其他相关表信息

            List<TS_DSSBB_MAIN> tsdssbbmainList2 = new List<TS_DSSBB_MAIN>();
            TS_DSSBB_MAIN tsdssbbmainCbs = new TS_DSSBB_MAIN();

            // Mirrors the vehicle main record, except that sbclsl is 0 and sbcbsl is sm, the count
            // of all vessel entries including dropped ones.
            tsdssbbmainCbs = new TS_DSSBB_MAIN()
            {

                bxh = tsbsy1.BXH,
                lc = 1,
                bdh = 21401003,
                glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                xmdm = "",
                xmmc = "",
                sqq = PeriodStart,
                sqz = PeriodEnd,
                tbrq = DateTime.Now.ToString("yyyyMMdd"),
                nsrlb = PublicInfo.Sys_Comp.NSRLB.ToString(),
                zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                hy = PublicInfo.Sys_Comp.HYDM,
                sfzjlx = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString(),
                sfzjmc = "",
                sfzjhm = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString(),
                lxr = PublicInfo.Sys_Comp.G3_fddbrxm.ToString(),
                lxfs = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty,
                nsrdz = "",
                xmdz = "",
                yzbm = "",
                khyh = "",
                yhzh = "",
                zgbm = "",
                sfqswp = "",
                ksmj = 0M,
                zyczmj = 0M,
                ysmj = 0M,
                ptysmj = 0M,
                fptysmj = 0M,
                qtysmj = 0M,
                sbclsl = 0,
                sbcbsl = sm,
                sgsl = 0M,
                sgjk = 0M,
                qccjlx = 0M,
                yslxzj = 0M,
                bsqr = "",
                sqr = "",
                bsqrdz = "",
                smr = "",
                bsry = "",
                cwfzr = "",
                fddbr = "",
                fddbrlxdh = "",
                dlr = "",
                dlrsfzh = "",
                dlrdz = "",
                jbr = "",
                jbrlxdh = "",
                dlrgz = "",
                slr = "",
                slrq = "",
                sljg = "",
                bz = ""
            };

            fpSpread1.StopCellEditing();
            tsdssbbmainList2.Add(tsdssbbmainCbs);

            #endregion

            #endregion

            #region 跨类型保存


            // No detail or main record is passed to storage until both XML loops finish. A throw
            // while reading entries therefore leaves them unwritten, although both header records
            // have already been added or updated by then.
            BLLInstance.CreateTS_CCS_21401002().DeleteAddTran(jm1.BXH, IListTcc);
            BLLInstance.CreateTS_CCS_21401003().DeleteAddTran(tsbsy1.BXH, IListTcc2);

            // Both main-record lists go through the same TS_DSSBB_MAIN handler, each keyed by its
            // own form's BXH.
            BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(jm1.BXH, tsdssbbmainList);
            BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tsbsy1.BXH, tsdssbbmainList2);

            #endregion
        }
    }
}
