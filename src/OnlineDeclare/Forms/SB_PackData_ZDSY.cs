/*
 * Builds the XML filing message for a group of key tax-source report forms and returns it as text
 * wrapped in an envelope. GetBwData picks a period key from inMSY, loads one of two report layouts
 * depending on the machine clock, and fills each form section in a fixed order from rows saved
 * under that form's report number, found through the saved header's BXH. Sections that are not due
 * or not selected are removed from the document, and any required form without a saved header
 * aborts the build with an exception. The filled document is then escaped and placed inside a
 * separate envelope file together with the company's registration number, tax id and name. zh
 * converts survey choice codes and CloneNode grows a grid by copying its first row; both work only
 * on what they are passed, while company and period values come from the static PublicInfo and
 * OD_SB_Date.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 按http4J的拼接规则执行，按照Tid的顺序
    /// </summary>
    public class SB_PackData_ZDSY : ISB_PackData
    {
        /// <summary>
        /// 获取拼接后的<bw>...</bw>报文
        /// </summary>
        /// <param name="inMSY"></param>
        /// <returns></returns>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            // The period key chosen here picks the saved monthly, quarterly or yearly form for
            // every report except the financial one, which is always looked up with
            // OD_SB_Date.SeasonString.
            string skssLJ = string.Empty;
            // The enum is compared with explicit equality tests in order, so any value that is
            // neither Month nor Season, not only Year, ends in the last branch and uses the yearly
            // key. skssLJ is then passed unchanged to every GetModel and IfExistsBxxSel call below
            // that takes the period key, so changing it here changes which saved form each of
            // those sections finds, and whether the selection checks report the form as chosen.
            if (inMSY == Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.Month)
            {
                skssLJ = OD_SB_Date.MonthString;
            }
            else if (inMSY == Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.Season)
            {
                skssLJ = OD_SB_Date.SeasonString;
            }
            else
            {
                skssLJ = OD_SB_Date.YearString;
            }

            // curComp is the static company object read once here. The headers and the envelope
            // take NSRSBH, NSRMC and FxDjxh from it, while the GetModel calls below read
            // PublicInfo.Sys_Comp.NSRSBH again directly. Both refer to the same object as long as
            // PublicInfo.Sys_Comp is not reassigned while this method runs.
            Pelbevio.eTax.Common.Model.Sys_Comp curComp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            // xmldoc stays empty until one of the two branches loads a layout into it. Every later
            // write and every section removal changes this single document in place, and its
            // InnerXml at the end becomes the report body sent inside the envelope, so whatever a
            // section leaves in the document, including untouched layout text, is sent.
            XmlDocument xmldoc = new XmlDocument();
            // node is a cursor shared by every section. Each write sequence first reassigns it
            // with GetNodeByPath, so a new write placed before such a reassignment would land in
            // whatever node the previous section left behind, usually a grid of a different form.
            XmlNode node = null;

            #region 2018报表报文
            // The clock is read once here and used only for the layout choice; the later month
            // tests take fresh readings into the same variable before they compare.
            DateTime currTime = DateTime.Now;

            #region 2017年年报
            // The layout depends on the machine clock. Up to the cut-off date, the older template
            // is used with form codes 801, 807, 803, 804 and 805. After it, the newer template is
            // used with codes 815 to 819. Each branch reads its own model types.
            if (OD_DataConvert.GetDatetimeFromCellText2("2019-01-20") >= currTime)
            {
                // The path is built from the application's start folder, so the layout file must
                // sit under OnlineDeclare\SBMBG3 beside the executable. XmlDocument.Load throws if
                // the file is missing or not well-formed, and then no section is built. Most grids
                // in this layout are written at fixed row positions rather than grown by cloning,
                // so the file must already contain every row that the indexes below reach.
                xmldoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\zdsy.xml"));

                //2017重点税源企业基本信息表
                OD_BB_BSY model1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 801, skssLJ);
                // A null header is treated as an unsaved form. The else branch throws before the
                // tax information form is even looked up, so a missing basic-information form is
                // always the first error reported in this layout.
                if (model1 != null)
                {
                    // The filter text joins "BXH=" with the header's BXH, so only items saved
                    // under this header come back. The mapping below reads them purely by
                    // position, so the order in which the list is returned decides which value
                    // reaches which grid row.
                    List<OD_ZDSY_QYJBXXB> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_QYJBXXB().GetModelList("BXH=" + model1.BXH);
                    //报表行次
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy00/zdsyqyjbxxbGrid");
                    // In the old basic-information grid, the saved items reach the grid rows in a
                    // fixed, non-sequential order, and all values go into column 2. The list must
                    // hold at least 34 items.
                    node.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = list[0].JBXX.ToString();
                    // Saved items are not taken in their own order: item 2 goes to grid row 1
                    // while item 1 waits until grid row 35. Inserting or removing a saved item
                    // therefore shifts every mapping that reads a later position, not just the
                    // neighbouring row.
                    node.ChildNodes.Item(1).ChildNodes.Item(2).InnerText = list[2].JBXX.ToString();                     
                    // A value that is empty after ToString leaves the grid cell with whatever text
                    // the layout file holds, because the assignment is skipped rather than writing
                    // an empty string into the cell.
                    if (list[3].JBXX.ToString() != "" && list[3].JBXX.ToString() != null)
                    {
                        // This value is stored with a bar separator, and the part after the first
                        // bar is sent.
                        string[] str3 = list[3].JBXX.ToString().Split('|');
                        // A stored value without a bar splits into a single element, and index 1
                        // then throws IndexOutOfRangeException, which escapes GetBwData and stops
                        // the build. Split cuts at every bar, so a stored "x|y|z" sends only "y",
                        // not "y|z".
                        node.ChildNodes.Item(2).ChildNodes.Item(2).InnerText = str3[1];
                    }
                    if (list[5].JBXX.ToString() != "" && list[5].JBXX.ToString() != null)
                    {
                        // Code and name pairs are split on a space. Most rows send the code; rows
                        // 18, 19 and 32 send the second part.
                        string[] str5 = list[5].JBXX.ToString().Split(' ');
                        // Split(' ') cuts at every space, so index 0 is the text before the first
                        // space and a value without any space is sent whole. For example, a stored
                        // "A1 Some name" sends "A1" into column 2 of grid row 3.
                        node.ChildNodes.Item(3).ChildNodes.Item(2).InnerText = str5[0];
                    }
                    // This item, like the other direct writes below, is sent exactly as saved with
                    // no empty check, so an empty value replaces the cell's layout text with empty
                    // text.
                    node.ChildNodes.Item(4).ChildNodes.Item(2).InnerText = list[6].JBXX.ToString();
                    if (list[8].JBXX.ToString() != "" && list[8].JBXX.ToString() != null)
                    {
                        string[] Intxt8 = list[8].JBXX.ToString().Split(' ');
                        // Grid rows 5 to 9 take items 8, 9, 10, 11 and 14 in that order; items 12
                        // and 13 are placed further down, at grid rows 14 and 17.
                        node.ChildNodes.Item(5).ChildNodes.Item(2).InnerText = Intxt8[0];
                    }
                    if (list[9].JBXX.ToString() != "" && list[9].JBXX.ToString() != null)
                    {
                        string[] Intxt9 = list[9].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(6).ChildNodes.Item(2).InnerText = Intxt9[0];
                    }
                    if (list[10].JBXX.ToString() != "" && list[10].JBXX.ToString() != null)
                    {
                        string[] Intxt10 = list[10].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(7).ChildNodes.Item(2).InnerText = Intxt10[0];
                    }
                    if (list[11].JBXX.ToString() != "" && list[11].JBXX.ToString() != null)
                    {
                        string[] Intxt11 = list[11].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(8).ChildNodes.Item(2).InnerText = Intxt11[0];
                    }
                    if (list[14].JBXX.ToString() != "" && list[14].JBXX.ToString() != null)
                    {
                        string[] Intxt14 = list[14].JBXX.ToString().Split(' ');
                        // Grid row 10 is never written in this section, so it keeps the layout
                        // file's text; the next write goes to grid row 11 with item 16.
                        node.ChildNodes.Item(9).ChildNodes.Item(2).InnerText = Intxt14[0];
                    }
                    if (list[16].JBXX.ToString() != "" && list[16].JBXX.ToString() != null)
                    {
                        string[] Intxt16 = list[16].JBXX.ToString().Split(' ');
                        // Items 16, 17 and 18 fill grid rows 11, 12 and 13 in sequence, each
                        // sending the code part before the first space.
                        node.ChildNodes.Item(11).ChildNodes.Item(2).InnerText = Intxt16[0];
                    }
                    if (list[17].JBXX.ToString() != "" && list[17].JBXX.ToString() != null)
                    {
                        string[] Intxt17 = list[17].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(12).ChildNodes.Item(2).InnerText = Intxt17[0];
                    }
                    if (list[18].JBXX.ToString() != "" && list[18].JBXX.ToString() != null)
                    {
                        string[] Intxt18 = list[18].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(13).ChildNodes.Item(2).InnerText = Intxt18[0];
                    }
                    // Item 12 lands out of sequence at grid row 14, between item 18 above and item
                    // 19 below.
                    if (list[12].JBXX.ToString() != "" && list[12].JBXX.ToString() != null)
                    {
                        string[] Intxt12 = list[12].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(14).ChildNodes.Item(2).InnerText = Intxt12[0];
                    }
                    if (list[19].JBXX.ToString() != "" && list[19].JBXX.ToString() != null)
                    {
                        string[] Intxt19 = list[19].JBXX.ToString().Split(' ');
                        // Items 19 and 20 resume the run at grid rows 15 and 16, then item 13
                        // follows at grid row 17.
                        node.ChildNodes.Item(15).ChildNodes.Item(2).InnerText = Intxt19[0];
                    }
                    if (list[20].JBXX.ToString() != "" && list[20].JBXX.ToString() != null)
                    {
                        string[] Intxt20 = list[20].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(16).ChildNodes.Item(2).InnerText = Intxt20[0];
                    }
                    if (list[13].JBXX.ToString() != "" && list[13].JBXX.ToString() != null)
                    {
                        string[] Intxt13 = list[13].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(17).ChildNodes.Item(2).InnerText = Intxt13[0];
                    }
                    if (list[15].JBXX.ToString() != "" && list[15].JBXX.ToString() != null)
                    {
                        string[] Intxt15 = list[15].JBXX.ToString().Split(' ');                        
                        // This row and the next send the part after the first space, index 1. A
                        // value without a space throws IndexOutOfRangeException here, and a value
                        // with two or more spaces sends only its second word, not the whole
                        // remainder.
                        node.ChildNodes.Item(18).ChildNodes.Item(2).InnerText = Intxt15[1];
                    }
                    if (list[21].JBXX.ToString() != "" && list[21].JBXX.ToString() != null)
                    {
                        string[] Intxt21 = list[21].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(19).ChildNodes.Item(2).InnerText = Intxt21[1];
                    }
                    if (list[22].JBXX.ToString() != "" && list[22].JBXX.ToString() != null)
                    {
                        string[] Intxt22 = list[22].JBXX.ToString().Split(' ');
                        // Grid rows 20 and 21 are skipped and keep the layout's text; item 22 goes
                        // to grid row 22 as its code part.
                        node.ChildNodes.Item(22).ChildNodes.Item(2).InnerText = Intxt22[0];
                    }
                    // Items 23 to 26 fill grid rows 23 to 26 one to one as raw text, then the
                    // order breaks again at grid row 27.
                    node.ChildNodes.Item(23).ChildNodes.Item(2).InnerText = list[23].JBXX.ToString();
                    node.ChildNodes.Item(24).ChildNodes.Item(2).InnerText = list[24].JBXX.ToString();
                    node.ChildNodes.Item(25).ChildNodes.Item(2).InnerText = list[25].JBXX.ToString();
                    node.ChildNodes.Item(26).ChildNodes.Item(2).InnerText = list[26].JBXX.ToString();
                    // Grid row 27 takes item 28, while item 27 is sent later to grid row 37; grid
                    // row 28 is never written.
                    node.ChildNodes.Item(27).ChildNodes.Item(2).InnerText = list[28].JBXX.ToString();
                    // Grid row 29 takes item 29 as raw text; grid row 30 is then skipped, and item
                    // 30 goes to grid row 31 as its code part.
                    node.ChildNodes.Item(29).ChildNodes.Item(2).InnerText = list[29].JBXX.ToString();
                    if (list[30].JBXX.ToString() != "" && list[30].JBXX.ToString() != null)
                    {
                        string[] Intxt30 = list[30].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(31).ChildNodes.Item(2).InnerText = Intxt30[0];
                    }
                    if (list[7].JBXX.ToString() != "" && list[7].JBXX.ToString() != null)
                    {
                        string[] Intxt7 = list[7].JBXX.ToString().Split(' ');
                        // Item 7 sends the part after its first space to grid row 32, so it shares
                        // the IndexOutOfRangeException case of the other name-part rows when it
                        // holds no space.
                        node.ChildNodes.Item(32).ChildNodes.Item(2).InnerText = Intxt7[1];
                    }
                    if (list[31].JBXX.ToString() != "" && list[31].JBXX.ToString() != null)
                    {
                        string[] Intxt31 = list[31].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(33).ChildNodes.Item(2).InnerText = Intxt31[0];
                    }
                    if (list[4].JBXX.ToString() != "" && list[4].JBXX.ToString() != null)
                    {
                        string[] Intxt4 = list[4].JBXX.ToString().Split(' ');
                        // Item 4 is split and its code part goes to grid row 34, near the end of
                        // the grid rather than beside items 3 and 5.
                        node.ChildNodes.Item(34).ChildNodes.Item(2).InnerText = Intxt4[0];
                    }

                    // Item 1 is sent raw to grid row 35; grid row 36 is skipped and grid row 37
                    // takes item 27.
                    node.ChildNodes.Item(35).ChildNodes.Item(2).InnerText = list[1].JBXX.ToString();

                    node.ChildNodes.Item(37).ChildNodes.Item(2).InnerText = list[27].JBXX.ToString();
                    // Items 32 and 33 are the highest positions read here, so the list must hold
                    // at least 34 items. A shorter list throws ArgumentOutOfRangeException partway
                    // through, after earlier cells were already written, and the exception
                    // discards the whole document.
                    if (list[32].JBXX.ToString() != "" && list[32].JBXX.ToString() != null)
                    {
                        string[] Intxt32 = list[32].JBXX.ToString().Split(' ');
                        node.ChildNodes.Item(38).ChildNodes.Item(2).InnerText = Intxt32[0];
                    }
                    if (list[33].JBXX.ToString() != "" && list[33].JBXX.ToString() != null)
                    {
                        // Unlike item 32, item 33 is sent whole without splitting, and only when
                        // it is not empty.
                        node.ChildNodes.Item(39).ChildNodes.Item(2).InnerText = list[33].JBXX.ToString();
                    }

                    //当前系统时间
                    node.ChildNodes.Item(40).ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                }
                else
                {
                    // Any form that is required but not saved aborts the whole message with this
                    // text, so nothing is filed partially.
                    throw new Exception("你有选择要申报的报表没有保存！\r\n2017年重点税源企业基本信息表！");
                }

                // The tax information form uses report number 807 with the same period key. Its
                // lookup runs only after the basic-information section completed, so errors
                // surface in section order.
                OD_BB_BSY model2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 807, skssLJ);
                //2017重点税源企业税收信息表            
                if (model2 != null)
                {
                    #region  报表头部信息

                    // Each form header carries the tax id, the company name, today's date and the
                    // period start and end taken from OD_SB_Date.
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy01/nsrxxFormVO");
                    node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                    node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                    node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    // Both range values come from OD_SB_Date month properties whatever inMSY is,
                    // so the header always carries a month range even when the lookup used the
                    // quarterly or yearly key.
                    node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                    node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;

                    #endregion

                    #region 具体报表数据部分

                    // The grid below reads saved rows by fixed index up to 193, so this list must
                    // hold at least 194 rows, and the grid itself is indexed up to row 259. Each
                    // written grid row receives BQ1, LJ1, BQ2 and LJ2 in columns 2 to 5, leaving
                    // columns 0 and 1 as the layout has them; grid rows 15 and 23 get only columns
                    // 2 and 3.
                    List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB> list2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_2018ZDSYQYSSXXB().GetModelList("BXH=" + model2.BXH);

                    //重点税源企业税收信息基本情况报表 
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy01/zdsyqyssxxybbGrid");
                    //第1行 第1列
                    node.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = list2[0].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = list2[0].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(0).ChildNodes.Item(4).InnerText = list2[0].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(0).ChildNodes.Item(5).InnerText = list2[0].LJ2.ToString();

                    //4.一、二、三产业ISBN 
                    //第二种表式 1.工业企业
                    //第1行 第1列
                    node.ChildNodes.Item(2).ChildNodes.Item(2).InnerText = list2[4].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(2).ChildNodes.Item(3).InnerText = list2[4].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(2).ChildNodes.Item(4).InnerText = list2[4].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(2).ChildNodes.Item(5).InnerText = list2[4].LJ2.ToString();

                    //（三)建筑业
                    //第1行 第1列
                    node.ChildNodes.Item(4).ChildNodes.Item(2).InnerText = list2[6].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(4).ChildNodes.Item(3).InnerText = list2[6].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(4).ChildNodes.Item(4).InnerText = list2[6].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(4).ChildNodes.Item(5).InnerText = list2[6].LJ2.ToString();

                    //（四）房地产业
                    //第1行 第1列
                    node.ChildNodes.Item(5).ChildNodes.Item(2).InnerText = list2[7].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(5).ChildNodes.Item(3).InnerText = list2[7].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(5).ChildNodes.Item(4).InnerText = list2[7].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(5).ChildNodes.Item(5).InnerText = list2[7].LJ2.ToString();

                    //（五）租赁和商务服务业
                    //第1行 第1列
                    node.ChildNodes.Item(6).ChildNodes.Item(2).InnerText = list2[8].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(6).ChildNodes.Item(3).InnerText = list2[8].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(6).ChildNodes.Item(4).InnerText = list2[8].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(6).ChildNodes.Item(5).InnerText = list2[8].LJ2.ToString();



                    //5.按隶属关系分ISBN
                    //第1行 第1列
                    node.ChildNodes.Item(7).ChildNodes.Item(2).InnerText = list2[16].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(7).ChildNodes.Item(3).InnerText = list2[16].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(7).ChildNodes.Item(4).InnerText = list2[16].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(7).ChildNodes.Item(5).InnerText = list2[16].LJ2.ToString();

                    //（二）地方企业
                    //第1行 第1列
                    node.ChildNodes.Item(8).ChildNodes.Item(2).InnerText = list2[17].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(8).ChildNodes.Item(3).InnerText = list2[17].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(8).ChildNodes.Item(4).InnerText = list2[17].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(8).ChildNodes.Item(5).InnerText = list2[17].LJ2.ToString();

                    //7.外商投资企业与外国企业分企业所得税ISBN
                    //第1行 第1列
                    node.ChildNodes.Item(11).ChildNodes.Item(2).InnerText = list2[24].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(11).ChildNodes.Item(3).InnerText = list2[24].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(11).ChildNodes.Item(4).InnerText = list2[24].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(11).ChildNodes.Item(5).InnerText = list2[24].LJ2.ToString();

                    //（二）2.港、澳、台商投资企业
                    //第1行 第1列
                    node.ChildNodes.Item(12).ChildNodes.Item(2).InnerText = list2[25].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(12).ChildNodes.Item(3).InnerText = list2[25].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(12).ChildNodes.Item(4).InnerText = list2[25].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(12).ChildNodes.Item(5).InnerText = list2[25].LJ2.ToString();

                    //三、当期实现的主体税种地方收入ISBN
                    //第1行 第1列
                    node.ChildNodes.Item(14).ChildNodes.Item(2).InnerText = list2[31].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(14).ChildNodes.Item(3).InnerText = list2[31].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(14).ChildNodes.Item(4).InnerText = list2[31].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(14).ChildNodes.Item(5).InnerText = list2[31].LJ2.ToString();

                    //（六）租赁和商务ISBN
                    //第1行 第1列
                    node.ChildNodes.Item(15).ChildNodes.Item(2).InnerText = list2[55].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(15).ChildNodes.Item(3).InnerText = list2[55].LJ1.ToString();

                    //3.第二产业地方收入金额合计
                    //第1行 第1列
                    node.ChildNodes.Item(17).ChildNodes.Item(2).InnerText = list2[56].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(17).ChildNodes.Item(3).InnerText = list2[56].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(17).ChildNodes.Item(4).InnerText = list2[56].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(17).ChildNodes.Item(5).InnerText = list2[56].LJ2.ToString();

                    //1.工业ISBN
                    //第1行 第1列
                    node.ChildNodes.Item(18).ChildNodes.Item(2).InnerText = list2[57].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(18).ChildNodes.Item(3).InnerText = list2[57].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(18).ChildNodes.Item(4).InnerText = list2[57].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(18).ChildNodes.Item(5).InnerText = list2[57].LJ2.ToString();

                    //2.建筑业
                    //第1行 第1列
                    node.ChildNodes.Item(19).ChildNodes.Item(2).InnerText = list2[58].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(19).ChildNodes.Item(3).InnerText = list2[58].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(19).ChildNodes.Item(4).InnerText = list2[58].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(19).ChildNodes.Item(5).InnerText = list2[58].LJ2.ToString();

                    //3.房地产业
                    //第1行 第1列
                    node.ChildNodes.Item(20).ChildNodes.Item(2).InnerText = list2[59].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(20).ChildNodes.Item(3).InnerText = list2[59].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(20).ChildNodes.Item(4).InnerText = list2[59].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(20).ChildNodes.Item(5).InnerText = list2[59].LJ2.ToString();

                    //7.金融业
                    //第1行 第1列
                    node.ChildNodes.Item(21).ChildNodes.Item(2).InnerText = list2[60].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(21).ChildNodes.Item(3).InnerText = list2[60].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(21).ChildNodes.Item(4).InnerText = list2[60].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(21).ChildNodes.Item(5).InnerText = list2[60].LJ2.ToString();

                    //9.租赁和商务服务业
                    //第1行 第1列
                    node.ChildNodes.Item(22).ChildNodes.Item(2).InnerText = list2[61].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(22).ChildNodes.Item(3).InnerText = list2[61].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(22).ChildNodes.Item(4).InnerText = list2[61].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(22).ChildNodes.Item(5).InnerText = list2[61].LJ2.ToString();

                    //24.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(23).ChildNodes.Item(2).InnerText = list2[62].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(23).ChildNodes.Item(3).InnerText = list2[62].LJ1.ToString();

                    //2.制造业
                    //第1行 第1列
                    node.ChildNodes.Item(24).ChildNodes.Item(2).InnerText = list2[63].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(24).ChildNodes.Item(3).InnerText = list2[63].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(24).ChildNodes.Item(4).InnerText = list2[63].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(24).ChildNodes.Item(5).InnerText = list2[63].LJ2.ToString();

                    //24.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(25).ChildNodes.Item(2).InnerText = list2[71].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(25).ChildNodes.Item(3).InnerText = list2[71].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(25).ChildNodes.Item(4).InnerText = list2[71].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(25).ChildNodes.Item(5).InnerText = list2[71].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(26).ChildNodes.Item(2).InnerText = list2[72].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(26).ChildNodes.Item(3).InnerText = list2[72].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(26).ChildNodes.Item(4).InnerText = list2[72].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(26).ChildNodes.Item(5).InnerText = list2[72].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(27).ChildNodes.Item(2).InnerText = list2[73].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(27).ChildNodes.Item(3).InnerText = list2[73].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(27).ChildNodes.Item(4).InnerText = list2[73].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(27).ChildNodes.Item(5).InnerText = list2[73].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(28).ChildNodes.Item(2).InnerText = list2[74].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(28).ChildNodes.Item(3).InnerText = list2[74].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(28).ChildNodes.Item(4).InnerText = list2[74].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(28).ChildNodes.Item(5).InnerText = list2[74].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(29).ChildNodes.Item(2).InnerText = list2[75].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(29).ChildNodes.Item(3).InnerText = list2[75].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(29).ChildNodes.Item(4).InnerText = list2[75].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(29).ChildNodes.Item(5).InnerText = list2[75].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(30).ChildNodes.Item(2).InnerText = list2[76].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(30).ChildNodes.Item(3).InnerText = list2[76].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(30).ChildNodes.Item(4).InnerText = list2[76].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(30).ChildNodes.Item(5).InnerText = list2[76].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(31).ChildNodes.Item(2).InnerText = list2[77].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(31).ChildNodes.Item(3).InnerText = list2[77].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(31).ChildNodes.Item(4).InnerText = list2[77].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(31).ChildNodes.Item(5).InnerText = list2[77].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(32).ChildNodes.Item(2).InnerText = list2[78].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(32).ChildNodes.Item(3).InnerText = list2[78].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(32).ChildNodes.Item(4).InnerText = list2[78].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(32).ChildNodes.Item(5).InnerText = list2[78].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(33).ChildNodes.Item(2).InnerText = list2[79].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(33).ChildNodes.Item(3).InnerText = list2[79].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(33).ChildNodes.Item(4).InnerText = list2[79].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(33).ChildNodes.Item(5).InnerText = list2[79].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(35).ChildNodes.Item(2).InnerText = list2[80].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(35).ChildNodes.Item(3).InnerText = list2[80].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(35).ChildNodes.Item(4).InnerText = list2[80].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(35).ChildNodes.Item(5).InnerText = list2[80].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(36).ChildNodes.Item(2).InnerText = list2[81].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(36).ChildNodes.Item(3).InnerText = list2[81].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(36).ChildNodes.Item(4).InnerText = list2[81].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(36).ChildNodes.Item(5).InnerText = list2[81].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(37).ChildNodes.Item(2).InnerText = list2[82].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(37).ChildNodes.Item(3).InnerText = list2[82].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(37).ChildNodes.Item(4).InnerText = list2[82].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(37).ChildNodes.Item(5).InnerText = list2[82].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(38).ChildNodes.Item(2).InnerText = list2[83].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(38).ChildNodes.Item(3).InnerText = list2[83].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(38).ChildNodes.Item(4).InnerText = list2[83].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(38).ChildNodes.Item(5).InnerText = list2[83].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(39).ChildNodes.Item(2).InnerText = list2[84].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(39).ChildNodes.Item(3).InnerText = list2[84].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(39).ChildNodes.Item(4).InnerText = list2[84].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(39).ChildNodes.Item(5).InnerText = list2[84].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(40).ChildNodes.Item(2).InnerText = list2[85].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(40).ChildNodes.Item(3).InnerText = list2[85].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(40).ChildNodes.Item(4).InnerText = list2[85].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(40).ChildNodes.Item(5).InnerText = list2[85].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(41).ChildNodes.Item(2).InnerText = list2[86].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(41).ChildNodes.Item(3).InnerText = list2[86].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(41).ChildNodes.Item(4).InnerText = list2[86].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(41).ChildNodes.Item(5).InnerText = list2[86].LJ2.ToString();

                    //22.其他采矿业
                    //第1行 第1列
                    node.ChildNodes.Item(42).ChildNodes.Item(2).InnerText = list2[87].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(42).ChildNodes.Item(3).InnerText = list2[87].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(42).ChildNodes.Item(4).InnerText = list2[87].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(42).ChildNodes.Item(5).InnerText = list2[87].LJ2.ToString();

                    #region 第三产业地方收入金额
                    // Blocks of consecutive grid rows map onto consecutive saved rows. For
                    // example, in this loop j = 4 fills grid row 47 from saved row 92.
                    for (int j = 0; j < 5; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(43 + j).ChildNodes.Item(2).InnerText = list2[88 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(43 + j).ChildNodes.Item(3).InnerText = list2[88 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(43 + j).ChildNodes.Item(4).InnerText = list2[88 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(43 + j).ChildNodes.Item(5).InnerText = list2[88 + j].LJ2.ToString();
                    }
                    #endregion        

                    //（二）住宿餐饮业
                    //第1行 第1列
                    node.ChildNodes.Item(57).ChildNodes.Item(2).InnerText = list2[128].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(57).ChildNodes.Item(3).InnerText = list2[128].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(57).ChildNodes.Item(4).InnerText = list2[128].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(57).ChildNodes.Item(5).InnerText = list2[128].LJ2.ToString();

                    //（三）房地产业
                    //第1行 第1列
                    node.ChildNodes.Item(60).ChildNodes.Item(2).InnerText = list2[130].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(60).ChildNodes.Item(3).InnerText = list2[130].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(60).ChildNodes.Item(4).InnerText = list2[130].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(60).ChildNodes.Item(5).InnerText = list2[130].LJ2.ToString();

                    //（四）租赁和商务服务业
                    //第1行 第1列
                    node.ChildNodes.Item(61).ChildNodes.Item(2).InnerText = list2[100].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(61).ChildNodes.Item(3).InnerText = list2[100].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(61).ChildNodes.Item(4).InnerText = list2[100].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(61).ChildNodes.Item(5).InnerText = list2[100].LJ2.ToString();

                    #region 1.工业地方收入金额
                    // Each pass writes one grid row from one saved row at a fixed distance of 39,
                    // grid row 61 + j taking saved row 100 + j. The last pass, j = 14, fills grid
                    // row 75 from saved row 114.
                    for (int j = 0; j < 15; j++)
                    {
                        //第12行 第1列
                        node.ChildNodes.Item(61 + j).ChildNodes.Item(2).InnerText = list2[100 + j].BQ1.ToString();
                        //第12行 第2列
                        node.ChildNodes.Item(61 + j).ChildNodes.Item(3).InnerText = list2[100 + j].LJ1.ToString();
                        //第12行 第3列
                        node.ChildNodes.Item(61 + j).ChildNodes.Item(4).InnerText = list2[100 + j].BQ2.ToString();
                        //第12行 第4列
                        node.ChildNodes.Item(61 + j).ChildNodes.Item(5).InnerText = list2[100 + j].LJ2.ToString();
                    }
                    #endregion

                    #region 2.建筑业
                    // Grid rows 76 to 79 take saved rows 133 to 136, an offset of 57. For example,
                    // j = 2 writes grid row 78 from saved row 135.
                    for (int j = 0; j < 4; j++)
                    {
                        //第12行 第1列
                        node.ChildNodes.Item(76 + j).ChildNodes.Item(2).InnerText = list2[133 + j].BQ1.ToString();
                        //第12行 第2列
                        node.ChildNodes.Item(76 + j).ChildNodes.Item(3).InnerText = list2[133 + j].LJ1.ToString();
                        //第12行 第3列
                        node.ChildNodes.Item(76 + j).ChildNodes.Item(4).InnerText = list2[133 + j].BQ2.ToString();
                        //第12行 第4列
                        node.ChildNodes.Item(76 + j).ChildNodes.Item(5).InnerText = list2[133 + j].LJ2.ToString();
                    }
                    #endregion

                    #region 3.房地产业
                    // Grid rows 80 to 88 take saved rows 136 to 144, an offset of 56. For example,
                    // j = 8 writes grid row 88 from saved row 144.
                    for (int j = 0; j < 9; j++)
                    {
                        //第12行 第1列
                        node.ChildNodes.Item(80 + j).ChildNodes.Item(2).InnerText = list2[136 + j].BQ1.ToString();
                        //第12行 第2列
                        node.ChildNodes.Item(80 + j).ChildNodes.Item(3).InnerText = list2[136 + j].LJ1.ToString();
                        //第12行 第3列
                        node.ChildNodes.Item(80 + j).ChildNodes.Item(4).InnerText = list2[136 + j].BQ2.ToString();
                        //第12行 第4列
                        node.ChildNodes.Item(80 + j).ChildNodes.Item(5).InnerText = list2[136 + j].LJ2.ToString();
                    }
                    #endregion

                    //（五）交通运输、仓储和邮政业
                    //第1行 第1列
                    node.ChildNodes.Item(89).ChildNodes.Item(2).InnerText = list2[146].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(89).ChildNodes.Item(3).InnerText = list2[146].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(89).ChildNodes.Item(4).InnerText = list2[146].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(89).ChildNodes.Item(5).InnerText = list2[146].LJ2.ToString();

                    #region 4.信息传输、软件和信息技术服务业
                    // Grid rows 91 to 96 take saved rows 147 to 152. Grid row 90 lies between this
                    // block and the single row 89 above and is not written by this section.
                    for (int j = 0; j < 6; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(91 + j).ChildNodes.Item(2).InnerText = list2[147 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(91 + j).ChildNodes.Item(3).InnerText = list2[147 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(91 + j).ChildNodes.Item(4).InnerText = list2[147 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(91 + j).ChildNodes.Item(5).InnerText = list2[147 + j].LJ2.ToString();
                    }
                    #endregion

                    #region 5.住宿和餐饮业
                    // A single-pass loop keeps the block pattern of its neighbours; it writes grid
                    // row 98 from saved row 153, and grid row 97 is not written.
                    for (int j = 0; j < 1; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(98 + j).ChildNodes.Item(2).InnerText = list2[153 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(98 + j).ChildNodes.Item(3).InnerText = list2[153 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(98 + j).ChildNodes.Item(4).InnerText = list2[153 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(98 + j).ChildNodes.Item(5).InnerText = list2[153 + j].LJ2.ToString();
                    }
                    #endregion

                    #region 6.金融业
                    // Grid rows 100 to 102 take saved rows 154 to 156; grid row 99 before them and
                    // grid row 103 after them are not written here.
                    for (int j = 0; j < 3; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(100 + j).ChildNodes.Item(2).InnerText = list2[154 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(100 + j).ChildNodes.Item(3).InnerText = list2[154 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(100 + j).ChildNodes.Item(4).InnerText = list2[154 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(100 + j).ChildNodes.Item(5).InnerText = list2[154 + j].LJ2.ToString();
                    }
                    #endregion

                    #region 7.租赁和商务服务业
                    // Grid rows 104 to 113 take saved rows 157 to 166. For example, j = 9 writes
                    // grid row 113 from saved row 166.
                    for (int j = 0; j < 10; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(104 + j).ChildNodes.Item(2).InnerText = list2[157 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(104 + j).ChildNodes.Item(3).InnerText = list2[157 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(104 + j).ChildNodes.Item(4).InnerText = list2[157 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(104 + j).ChildNodes.Item(5).InnerText = list2[157 + j].LJ2.ToString();
                    }
                    #endregion

                    #region 8.科学研究、技术服务和地质勘查业
                    // Grid rows 116 to 121 take saved rows 167 to 172, continuing the saved
                    // sequence straight after the previous block although grid rows 114 and 115
                    // are skipped.
                    for (int j = 0; j < 6; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(116 + j).ChildNodes.Item(2).InnerText = list2[167 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(116 + j).ChildNodes.Item(3).InnerText = list2[167 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(116 + j).ChildNodes.Item(4).InnerText = list2[167 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(116 + j).ChildNodes.Item(5).InnerText = list2[167 + j].LJ2.ToString();
                    }
                    #endregion

                    #region 一、按隶属关系分
                    #region 地方企业

                    #region （一）省级
                    // Grid rows 164 to 166 take saved rows 1 to 3, which none of the upper grid
                    // rows read. From here the remaining saved ranges fill the lower grid in
                    // blocks, so saved order and grid order follow different layouts.
                    for (int j = 0; j < 3; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(164 + j).ChildNodes.Item(2).InnerText = list2[1 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(164 + j).ChildNodes.Item(3).InnerText = list2[1 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(164 + j).ChildNodes.Item(4).InnerText = list2[1 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(164 + j).ChildNodes.Item(5).InnerText = list2[1 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （二）市级
                    // A single pass: grid row 167 takes saved row 5.
                    for (int j = 0; j < 1; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(167 + j).ChildNodes.Item(2).InnerText = list2[5 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(167 + j).ChildNodes.Item(3).InnerText = list2[5 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(167 + j).ChildNodes.Item(4).InnerText = list2[5 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(167 + j).ChildNodes.Item(5).InnerText = list2[5 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （三）区县级
                    // Grid rows 168 to 174 take saved rows 9 to 15. For example, j = 6 writes grid
                    // row 174 from saved row 15.
                    for (int j = 0; j < 7; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(168 + j).ChildNodes.Item(2).InnerText = list2[9 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(168 + j).ChildNodes.Item(3).InnerText = list2[9 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(168 + j).ChildNodes.Item(4).InnerText = list2[9 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(168 + j).ChildNodes.Item(5).InnerText = list2[9 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （四）省级以下工业园区（开发区）
                    // Grid rows 175 to 180 take saved rows 18 to 23, an offset of 157.
                    for (int j = 0; j < 6; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(175 + j).ChildNodes.Item(2).InnerText = list2[18 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(175 + j).ChildNodes.Item(3).InnerText = list2[18 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(175 + j).ChildNodes.Item(4).InnerText = list2[18 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(175 + j).ChildNodes.Item(5).InnerText = list2[18 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （五）省级以下物流园区（中心）
                    // The largest block in this section, 19 passes: grid rows 181 to 199 take
                    // saved rows 26 to 44. For example, j = 18 writes grid row 199 from saved row
                    // 44.
                    for (int j = 0; j < 19; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(181 + j).ChildNodes.Item(2).InnerText = list2[26 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(181 + j).ChildNodes.Item(3).InnerText = list2[26 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(181 + j).ChildNodes.Item(4).InnerText = list2[26 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(181 + j).ChildNodes.Item(5).InnerText = list2[26 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （六）省级以下旅游度假区
                    // Grid rows 200 to 208 take saved rows 46 to 54, an offset of 154.
                    for (int j = 0; j < 9; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(200 + j).ChildNodes.Item(2).InnerText = list2[46 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(200 + j).ChildNodes.Item(3).InnerText = list2[46 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(200 + j).ChildNodes.Item(4).InnerText = list2[46 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(200 + j).ChildNodes.Item(5).InnerText = list2[46 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （七）省级以下科技园（孵化器）
                    // Grid rows 209 to 215 take saved rows 64 to 70, an offset of 145.
                    for (int j = 0; j < 7; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(209 + j).ChildNodes.Item(2).InnerText = list2[64 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(209 + j).ChildNodes.Item(3).InnerText = list2[64 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(209 + j).ChildNodes.Item(4).InnerText = list2[64 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(209 + j).ChildNodes.Item(5).InnerText = list2[64 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （八）省级以下创业园房
                    for (int j = 0; j < 7; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(209 + j).ChildNodes.Item(2).InnerText = list2[64 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(209 + j).ChildNodes.Item(3).InnerText = list2[64 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(209 + j).ChildNodes.Item(4).InnerText = list2[64 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(209 + j).ChildNodes.Item(5).InnerText = list2[64 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （九）省级以下农科园区
                    // Grid rows 216 to 222 take saved rows 93 to 99, an offset of 123.
                    for (int j = 0; j < 7; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(216 + j).ChildNodes.Item(2).InnerText = list2[93 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(216 + j).ChildNodes.Item(3).InnerText = list2[93 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(216 + j).ChildNodes.Item(4).InnerText = list2[93 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(216 + j).ChildNodes.Item(5).InnerText = list2[93 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （十）省级以下高新区
                    // Grid rows 223 to 237 take saved rows 115 to 129. For example, j = 14 writes
                    // grid row 237 from saved row 129.
                    for (int j = 0; j < 15; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(223 + j).ChildNodes.Item(2).InnerText = list2[115 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(223 + j).ChildNodes.Item(3).InnerText = list2[115 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(223 + j).ChildNodes.Item(4).InnerText = list2[115 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(223 + j).ChildNodes.Item(5).InnerText = list2[115 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （十一）省级以下经济技术开发区
                    // A single pass: grid row 237 takes saved row 131.
                    for (int j = 0; j < 1; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(237 + j).ChildNodes.Item(2).InnerText = list2[131 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(237 + j).ChildNodes.Item(3).InnerText = list2[131 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(237 + j).ChildNodes.Item(4).InnerText = list2[131 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(237 + j).ChildNodes.Item(5).InnerText = list2[131 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （十二）省级以下边境经济合作区
                    //第1行 第1列
                    for (int j = 0; j < 1; j++)
                    {
                        // A single pass: grid row 238 takes saved row 145.
                        node.ChildNodes.Item(238 + j).ChildNodes.Item(2).InnerText = list2[145 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(238 + j).ChildNodes.Item(3).InnerText = list2[145 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(238 + j).ChildNodes.Item(4).InnerText = list2[145 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(238 + j).ChildNodes.Item(5).InnerText = list2[145 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （十三）省级以下示范区
                    // Grid rows 239 to 255 take saved rows 173 to 189. For example, j = 16 writes
                    // grid row 255 from saved row 189.
                    for (int j = 0; j < 17; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(239 + j).ChildNodes.Item(2).InnerText = list2[173 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(239 + j).ChildNodes.Item(3).InnerText = list2[173 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(239 + j).ChildNodes.Item(4).InnerText = list2[173 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(239 + j).ChildNodes.Item(5).InnerText = list2[173 + j].LJ2.ToString();
                    }
                    #endregion

                    #region （十四）工业退税贡献企业
                    // This final block reads the highest saved index, 193, into grid row 259,
                    // which sets the minimum sizes of both the saved list and the grid.
                    for (int j = 0; j < 4; j++)
                    {
                        //第1行 第1列
                        node.ChildNodes.Item(256 + j).ChildNodes.Item(2).InnerText = list2[190 + j].BQ1.ToString();
                        //第1行 第2列
                        node.ChildNodes.Item(256 + j).ChildNodes.Item(3).InnerText = list2[190 + j].LJ1.ToString();
                        //第1行 第3列
                        node.ChildNodes.Item(256 + j).ChildNodes.Item(4).InnerText = list2[190 + j].BQ2.ToString();
                        //第1行 第4列
                        node.ChildNodes.Item(256 + j).ChildNodes.Item(5).InnerText = list2[190 + j].LJ2.ToString();
                    }
                    #endregion

                    #endregion
                    #endregion

                    #region 八、当期实现的主体税种地方收入
                    //第1行 第1列
                    node.ChildNodes.Item(14).ChildNodes.Item(2).InnerText = list2[45].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(14).ChildNodes.Item(3).InnerText = list2[45].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(14).ChildNodes.Item(4).InnerText = list2[45].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(14).ChildNodes.Item(5).InnerText = list2[45].LJ2.ToString();

                    //第1行 第1列
                    node.ChildNodes.Item(236).ChildNodes.Item(2).InnerText = list2[129].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(236).ChildNodes.Item(3).InnerText = list2[129].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(236).ChildNodes.Item(4).InnerText = list2[129].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(236).ChildNodes.Item(5).InnerText = list2[129].LJ2.ToString();

                    #region 增值税
                    //第1行 第1列
                    node.ChildNodes.Item(76).ChildNodes.Item(2).InnerText = list2[131].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(76).ChildNodes.Item(3).InnerText = list2[131].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(76).ChildNodes.Item(4).InnerText = list2[131].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(76).ChildNodes.Item(5).InnerText = list2[131].LJ2.ToString();
                    #endregion

                    #region 消费税
                    //第1行 第1列
                    node.ChildNodes.Item(77).ChildNodes.Item(2).InnerText = list2[132].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(77).ChildNodes.Item(3).InnerText = list2[132].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(77).ChildNodes.Item(4).InnerText = list2[132].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(77).ChildNodes.Item(5).InnerText = list2[132].LJ2.ToString();
                    #endregion

                    #region 企业所得税
                    //第1行 第1列
                    node.ChildNodes.Item(78).ChildNodes.Item(2).InnerText = list2[133].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(78).ChildNodes.Item(3).InnerText = list2[133].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(78).ChildNodes.Item(4).InnerText = list2[133].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(78).ChildNodes.Item(5).InnerText = list2[133].LJ2.ToString();
                    #endregion

                    #region 个人所得税
                    //第1行 第1列
                    node.ChildNodes.Item(79).ChildNodes.Item(2).InnerText = list2[134].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(79).ChildNodes.Item(3).InnerText = list2[134].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(79).ChildNodes.Item(4).InnerText = list2[134].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(79).ChildNodes.Item(5).InnerText = list2[134].LJ2.ToString();
                    #endregion

                    #region 城市维护建设税
                    //第1行 第1列
                    node.ChildNodes.Item(237).ChildNodes.Item(2).InnerText = list2[135].BQ1.ToString();
                    //第1行 第2列
                    node.ChildNodes.Item(237).ChildNodes.Item(3).InnerText = list2[135].LJ1.ToString();
                    //第1行 第3列
                    node.ChildNodes.Item(237).ChildNodes.Item(4).InnerText = list2[135].BQ2.ToString();
                    //第1行 第4列
                    node.ChildNodes.Item(237).ChildNodes.Item(5).InnerText = list2[135].LJ2.ToString();
                    #endregion

                    #endregion
                    #endregion

                    //当前系统时间
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy01/nsrxxFormVO");
                    // node last pointed at the grid, so it is reassigned before the header is
                    // written once more with the same company, date and month-range values as
                    // before the grid.
                    node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                    node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                    node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                    node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;
                }
                else
                {
                    // Reaching this throw means the basic-information section was already filled,
                    // but the exception leaves GetBwData without a return value, so nothing
                    // partial is sent.
                    throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源企业税收信息表！");
                }

                //2017重点税源企业主要产品与税收信息表
                OD_BB_BSY model3 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 803, skssLJ);
                // When the product form was not selected for filing, its whole section is dropped
                // from the message, so a missing saved form is not an error there. When it was
                // selected but not saved, building fails.
                bool pand = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Declare().IfExistsBxxSel(803, skssLJ);
                // When the product form is selected, a null model3 is an error; when it is not
                // selected, model3 is never read and only the section removal below runs.
                if (pand)
                {
                    if (model3 != null)
                    {
                        #region 报表头部信息

                        // The product form's header takes the same five fields as the other forms,
                        // in the same child order.
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy02/nsrxxFormVO");
                        node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                        node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                        node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                        node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;

                        #endregion

                        #region 具体报表数据部分

                        // Both lists are read under the same header BXH: this one holds the
                        // current-month rows and the next one the cumulative rows, and the grid is
                        // sized from their two counts.
                        List<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY> OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_BY().GetModelList("BXH=" + model3.BXH);
                        List<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ> OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ().GetModelList("BXH=" + model3.BXH);
                        //重点税源企业主要产品与税收信息表
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy02/zdsygyqyzycpyssxxGrid");
                        // The loop runs once per current-month row but clones only when j > 0, so
                        // N rows add N − 1 copies. With an empty list nothing is cloned and the
                        // fill loop below does nothing, leaving the layout's rows with their file
                        // text.
                        for (int j = 0; j < OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count; j++)
                        {
                            if (j > 0)
                            {
                                // Each clone of the first row goes in front of it, so the original
                                // template rows keep their relative order. With 3 current-month
                                // rows and 2 cumulative rows, this loop adds 2 copies at the top,
                                // leaving the cumulative template row at index 3.
                                node.InsertBefore(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                        }

                        // All cloning happens before any fill, so each copy carries only the
                        // layout file's text. If the current-month list is empty, the index is 0
                        // and the cumulative copies are made of the first row instead.
                        for (int j = 0; j < OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1.Count; j++)
                        {
                            if (j > 0)
                            {
                                // The cumulative template row sits at index equal to the
                                // current-month count. Cloning it in place grows that block. For
                                // example, with a current-month count of 3 and 2 cumulative rows,
                                // rows 3 and 4 become cumulative.
                                node.InsertBefore(node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count).Clone(), node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count));
                            }
                        }

                        #region 第一行开始
                        #region 第一种报表开始  当月
                        // Grid row j is the j-th current-month row, which relies on the cloning
                        // above having placed N rows at the top of the grid.
                        for (int j = 0; j < OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count; j++)
                        {                            
                            if (OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].CPMCDM.ToString() != "" && OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].CPMCDM.ToString() != null)
                            {
                                string[] cpmc = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].CPMCDM.ToString().Split(' ');
                                // Only the part before the first space of the product value goes
                                // to column 0; an empty value leaves column 0 with the layout's
                                // text.
                                node.ChildNodes.Item(j).ChildNodes.Item(0).InnerText = cpmc[0];
                            }
                            //计量单位
                            node.ChildNodes.Item(j).ChildNodes.Item(1).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].JLDW.ToString(); ;
                            //期初产品库存 期初产品库存本年 

                            node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].QCCPKCLBN.ToString();
                            //期初产品库存 期初产品库存上年 
                            node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].QCCPKCLSN.ToString();
                            //本期产品产量 本期产品产量本年 
                            node.ChildNodes.Item(j).ChildNodes.Item(4).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].BQCPCLBN.ToString();
                            //本期产品产量 本期产品产量上年 
                            node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].BQCPCLSN.ToString();
                            //本期产品销量 本期产品销量本年 
                            node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].BQCPXLBN.ToString();
                            //本期产品销量 本期产品销量上年 
                            node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].BQCPXLSN.ToString();
                            //产品销售价格 产品销售价格本年 
                            node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].CPXSJGBN.ToString();
                            //产品销售价格 产品销售价格上年 
                            node.ChildNodes.Item(j).ChildNodes.Item(9).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].CPXSJGSN.ToString();
                            //销售收入 销售收入本年 
                            node.ChildNodes.Item(j).ChildNodes.Item(10).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].XSSRBN.ToString();
                            //销售收入 销售收入上年 
                            node.ChildNodes.Item(j).ChildNodes.Item(11).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].XSSRSN.ToString();
                            //出口收入 出口收入本年 
                            node.ChildNodes.Item(j).ChildNodes.Item(12).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].CKXSSRBN.ToString();
                            //出口收入 出口收入上年 
                            node.ChildNodes.Item(j).ChildNodes.Item(13).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].CKXSSRSN.ToString();
                            //盟“市级开发区”收入 盟市级开发区收入本年 
                            node.ChildNodes.Item(j).ChildNodes.Item(14).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].MSXSSRBN.ToString();
                            //盟“市级开发区”收入 盟市级开发区收入上年 
                            node.ChildNodes.Item(j).ChildNodes.Item(15).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].MSXSSRSN.ToString();
                            //盟旗级开发区收入 盟旗级开发区收入本年 
                            node.ChildNodes.Item(j).ChildNodes.Item(16).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].YNSSSRBN.ToString();
                            //盟旗级开发区收入 盟旗级开发区收入上年 
                            node.ChildNodes.Item(j).ChildNodes.Item(17).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].YNSSSRSN.ToString();
                            //期末产品库存 期末产品库存本年 
                            node.ChildNodes.Item(j).ChildNodes.Item(18).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].QMCPKCLBN.ToString();
                            //期末产品库存 期末产品库存上年
                            node.ChildNodes.Item(j).ChildNodes.Item(19).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1[j].QMCPKCLSN.ToString();

                            // Column 20 tags the row's block: "1" marks the current-month rows
                            // written above, and "2" marks the cumulative rows.
                            node.ChildNodes.Item(j).ChildNodes.Item(20).InnerText = "1";
                        }
                        #endregion

                        #region 第二报表当年
                        // Cumulative rows are written after the current-month rows, at positions
                        // starting from the current-month count.
                        for (int j = 0; j < OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1.Count; j++)
                        {

                            if (OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].CPMCDM.ToString() != "" && OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].CPMCDM.ToString() != null)
                            {
                                string[] cpmc = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].CPMCDM.ToString().Split(' ');
                                // For example, with 3 current-month rows, cumulative row j = 1
                                // lands at grid row 4.
                                node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(0).InnerText = cpmc[0];
                            }
                            //计量单位
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(1).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].JLDW.ToString(); ;
                            //期初产品库存 期初产品库存本年 

                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(2).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].QCCPKCLBN.ToString();
                            //期初产品库存 期初产品库存上年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(3).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].QCCPKCLSN.ToString();
                            //本期产品产量 本期产品产量本年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(4).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].BQCPCLBN.ToString();
                            //本期产品产量 本期产品产量上年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(5).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].BQCPCLSN.ToString();
                            //本期产品销量 本期产品销量本年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(6).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].BQCPXLBN.ToString();
                            //本期产品销量 本期产品销量上年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(7).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].BQCPXLSN.ToString();
                            //产品销售价格 产品销售价格本年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(8).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].CPXSJGBN.ToString();
                            //产品销售价格 产品销售价格上年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(9).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].CPXSJGSN.ToString();
                            //销售收入 销售收入本年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(10).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].XSSRBN.ToString();
                            //销售收入 销售收入上年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(11).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].XSSRSN.ToString();
                            //出口收入 出口收入本年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(12).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].CKXSSRBN.ToString();
                            //出口收入 出口收入上年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(13).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].CKXSSRSN.ToString();
                            //盟“市级开发区”收入 盟市级开发区收入本年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(14).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].MSXSSRBN.ToString();
                            //盟“市级开发区”收入 盟市级开发区收入上年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(15).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].MSXSSRSN.ToString();
                            //盟旗级开发区收入 盟旗级开发区收入本年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(16).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].YNSSSRBN.ToString();
                            //盟旗级开发区收入 盟旗级开发区收入上年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(17).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].YNSSSRSN.ToString();
                            //期末产品库存 期末产品库存本年 
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(18).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].QMCPKCLBN.ToString();
                            //期末产品库存 期末产品库存上年
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(19).InnerText = OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ1[j].QMCPKCLSN.ToString();

                            // The cumulative rows start right after the current-month block, so
                            // their node index is offset by the current-month count.
                            node.ChildNodes.Item(OD_ZDSY_ZDSYQYZYCPYSSXXB_BY1.Count + j).ChildNodes.Item(20).InnerText = "2";

                        }
                        #endregion 
                        #endregion
                        #endregion

                    }
                    else
                    {
                        // This throw is reached only when the product form was selected, so an
                        // unselected and unsaved product form never stops the build.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源企业主要产品与税收信息表！");
                    }
                }
                else
                {
                    // The product section is detached from taxML so that no empty template rows
                    // are sent.
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
                    XmlNode node1;
                    // node1 is read by its full path so that it is the zdsy02 element directly
                    // under taxML, the only position from which RemoveChild on node can detach it.
                    node1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy02");

                    // XmlNode.RemoveChild throws ArgumentException when node1 is not a child of
                    // node, so the layout must keep zdsy02 directly under taxML.
                    node.RemoveChild(node1);
                }

                #region 这里开始去掉或生成 报表三二种企业财务报表
                // The financial form is stored per quarter, so it is fetched with the season
                // string whatever inMSY is.
                OD_BB_BSY model4 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 804, OD_SB_Date.SeasonString);
                // The clock is read again here, so the month test uses the time at this point
                // rather than the value used for the layout choice.
                currTime = DateTime.Now;
                // The "MM" format gives a two-digit month, which is why the tests compare against
                // strings such as "01" rather than numbers.
                string nian = currTime.ToString("MM");
                // The quarterly financial form goes only into messages built in the first month of
                // a quarter (January, April, July, October). In any other month, its section is
                // removed from the template.
                if (nian == "01" || nian == "04" || nian == "07" || nian == "10")
                {
                    // model4 is fetched in every month but only read in these four. In a
                    // quarter-first month a null model4 throws; in any other month the section is
                    // removed whether or not the form was saved.
                    if (model4 != null)
                    {
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy03/nsrxxFormVO");
                        node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                        node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                        node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                        node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;

                        // The loop and the fixed rows index this list up to saved row 33, so it
                        // must hold at least 34 rows; the grid must hold at least 38 rows.
                        List<OD_ZDSY_ZDSYQYCWXXB> YD_ZDSY_ZDSYQYCWXXBs = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + model4.BXH);
                        //重点税源企业财务基本情况报表 
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy03/zdsyqycwxxjbbGrid");
                        // The 38 grid rows do not map one-to-one onto the saved rows. The
                        // right-hand columns (5 to 8) are drawn from shifted or fixed saved rows,
                        // while the left-hand columns (2 and 3) use the same index.
                        for (int j = 0; j < 38; j++)
                        {
                            #region 第8行开始最
                            // Grid rows 0 to 6 copy all six values from the saved row of the same
                            // index. Grid rows 30 to 33 match none of the branches in this loop
                            // and keep the layout's text.
                            if (j < 7)
                            {
                                //本年累计 资产总计期初
                                node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].YLJ1.ToString();
                                //本年累计 资产总计期末
                                node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].YLJ2.ToString();
                                //第三季度 负债合计期初
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].NC1.ToString();
                                //第三季度 负债合计期末
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].QM1.ToString();
                                //本季度 主营业务收入
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].NC2.ToString();
                                //本季度 利润总额
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].QM2.ToString();
                            }
                            #endregion

                            #region 第17行开始最
                            // For grid rows 7 to 16, the right-hand values come from the next
                            // saved row. For example, grid row 7 takes them from saved row 8.
                            if (j > 6 && j < 17)
                            {
                                // For grid rows 7 to 16 the left-hand pair still comes from saved
                                // row j; only the right-hand side reads the next saved row.
                                node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].YLJ1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].YLJ2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 1].NC1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 1].QM1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 1].NC2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 1].QM2.ToString();
                            }
                            #endregion

                            #region 第19行开始最
                            // For grid rows 17 and 18, the right side is shifted by two. Grid row
                            // 17 reads saved row 19.
                            if (j > 16 && j < 19)
                            {
                                // Grid row 18 reads saved row 20 for its right-hand values, the
                                // last row shifted by two.
                                node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].YLJ1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].YLJ2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 2].NC1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 2].QM1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 2].NC2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 2].QM2.ToString();
                            }
                            #endregion

                            #region 第20行开始最
                            // Grid row 19 breaks the shift pattern: its left-hand pair uses saved
                            // row 19, but its right side jumps to saved row 22, so saved row 21's
                            // right-hand values reach the grid only through grid row 36.
                            if (j == 19)
                            {
                                node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].YLJ1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j].YLJ2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[22].NC1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[22].QM1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[22].NC2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[22].QM2.ToString();
                            }
                            #endregion

                            #region 第24行开始最
                            // For grid rows 20 to 29, only the right-hand columns are filled,
                            // shifted by three. Grid row 20 reads saved row 23.
                            if (j > 19 && j < 30)
                            {
                                //第三季度 负债合计期初
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 3].NC1.ToString();
                                //第三季度 负债合计期末
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 3].QM1.ToString();
                                //本季度 主营业务收入
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 3].NC2.ToString();
                                //本季度 利润总额
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[j + 3].QM2.ToString();
                            }
                            #endregion

                            #region 第35行开始最
                            // Grid rows 34 to 37 take their right-hand values from fixed saved
                            // rows: 7, 18, 21 and 33.
                            if (j == 34)
                            {
                                // Saved row 7's right-hand values are skipped by the shifted rows
                                // above, where grid row 7 reads saved row 8, so they are sent here
                                // instead.
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[7].NC1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[7].QM1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[7].NC2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[7].QM2.ToString();
                            }
                            #endregion            

                            #region 第36行开始最
                            if (j == 35)
                            {
                                // Saved row 18's right-hand values are likewise skipped by the
                                // shift, since grid row 17 reads saved row 19, and they appear
                                // here at grid row 35.
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[18].NC1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[18].QM1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[18].NC2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[18].QM2.ToString();
                            }
                            #endregion

                            #region 第37行开始最
                            if (j == 36)
                            {
                                // Saved row 21's right-hand values fall in the gap between grid
                                // row 18, which reads saved row 20, and grid row 19, which reads
                                // saved row 22; they appear here at grid row 36.
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[21].NC1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[21].QM1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[21].NC2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[21].QM2.ToString();
                            }
                            #endregion

                            #region 第38行开始最
                            if (j == 37)
                            {
                                // Saved row 33, the highest index read in this section, sends its
                                // right-hand values to grid row 37; grid row 29 reads saved row
                                // 32, the last shifted one.
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = YD_ZDSY_ZDSYQYCWXXBs[33].NC1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(6).InnerText = YD_ZDSY_ZDSYQYCWXXBs[33].QM1.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(7).InnerText = YD_ZDSY_ZDSYQYCWXXBs[33].NC2.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(8).InnerText = YD_ZDSY_ZDSYQYCWXXBs[33].QM2.ToString();
                            }
                            #endregion                                
                        }
                        #endregion
                    }
                    else
                    {
                        // Reached only in a quarter-first month, since outside those months this
                        // form is never required.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源企业财务信息表！");
                    }
                }
                else
                {
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
                    XmlNode node1;
                    node1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy03");
                    // Removing zdsy03 drops the financial section's header and grid together, so
                    // no empty financial form is sent outside quarter-first months.
                    node.RemoveChild(node1);
                }

                #region 这里开始去掉或生成 报表五  二种企业财务报表
                // Unlike the financial form, the survey is looked up with skssLJ, so it follows
                // the period chosen from inMSY.
                OD_BB_BSY model5 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 805, skssLJ);
                // pand1 decides only outside quarter-end months; in those months the survey is
                // built from model5 whatever the selection says.
                bool pand1 = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Declare().IfExistsBxxSel(805, skssLJ);
                currTime = DateTime.Now;
                // The month is taken from characters 5 and 6 of a yyyy-MM-dd string. For example,
                // "2019-03-15" gives "03".
                string nian1 = currTime.ToString("yyyy-MM-dd").Substring(5, 2).ToString();
                // In the old layout, the climate survey is built in the last month of a quarter.
                // In other months, it is built only if the survey was selected for filing;
                // otherwise its section is removed.
                if (nian1 == "03" || nian1 == "06" || nian1 == "09" || nian1 == "12")
                {
                    // In a quarter-end month a null model5 throws even when the survey was not
                    // selected.
                    if (model5 != null)
                    {
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/nsrxxFormVO");
                        node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                        node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                        node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                        node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;

                        List<OD_ZDSY_ZDSYQYJQDCWJB> list5 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYJQDCWJB().GetModelList("BXH=" + model5.BXH);
                        //重点税源企业季度调查表 
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/zdsyqyjqdcwjjbbGrid");
                        // Survey answers in the first grid are stored as choice codes and
                        // converted by zh. Saved rows 8 and 9 go to grid rows 28 and 29. Saved
                        // rows 10 to 19 fill grid rows 8 to 17, and saved rows 20 to 25 fill grid
                        // rows 22 to 27.
                        node.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = zh(list5[0].YYC.ToString());
                        // Saved rows 0 to 7 fill grid rows 0 to 7 one to one, each converted by zh
                        // before it is written.
                        node.ChildNodes.Item(1).ChildNodes.Item(2).InnerText = zh(list5[1].YYC.ToString());
                        node.ChildNodes.Item(2).ChildNodes.Item(2).InnerText = zh(list5[2].YYC.ToString());
                        node.ChildNodes.Item(3).ChildNodes.Item(2).InnerText = zh(list5[3].YYC.ToString());
                        node.ChildNodes.Item(4).ChildNodes.Item(2).InnerText = zh(list5[4].YYC.ToString());
                        node.ChildNodes.Item(5).ChildNodes.Item(2).InnerText = zh(list5[5].YYC.ToString());
                        node.ChildNodes.Item(6).ChildNodes.Item(2).InnerText = zh(list5[6].YYC.ToString());
                        node.ChildNodes.Item(7).ChildNodes.Item(2).InnerText = zh(list5[7].YYC.ToString());
                        // Saved rows 8 and 9 jump to the end of the grid, rows 28 and 29, before
                        // the sequence resumes at grid row 8 with saved row 10.
                        node.ChildNodes.Item(28).ChildNodes.Item(2).InnerText = zh(list5[8].YYC.ToString());
                        node.ChildNodes.Item(29).ChildNodes.Item(2).InnerText = zh(list5[9].YYC.ToString());
                        node.ChildNodes.Item(8).ChildNodes.Item(2).InnerText = zh(list5[10].YYC.ToString());
                        node.ChildNodes.Item(9).ChildNodes.Item(2).InnerText = zh(list5[11].YYC.ToString());
                        node.ChildNodes.Item(10).ChildNodes.Item(2).InnerText = zh(list5[12].YYC.ToString());
                        node.ChildNodes.Item(11).ChildNodes.Item(2).InnerText = zh(list5[13].YYC.ToString());
                        node.ChildNodes.Item(12).ChildNodes.Item(2).InnerText = zh(list5[14].YYC.ToString());
                        node.ChildNodes.Item(13).ChildNodes.Item(2).InnerText = zh(list5[15].YYC.ToString());
                        node.ChildNodes.Item(14).ChildNodes.Item(2).InnerText = zh(list5[16].YYC.ToString());
                        node.ChildNodes.Item(15).ChildNodes.Item(2).InnerText = zh(list5[17].YYC.ToString());
                        node.ChildNodes.Item(16).ChildNodes.Item(2).InnerText = zh(list5[18].YYC.ToString());
                        node.ChildNodes.Item(17).ChildNodes.Item(2).InnerText = zh(list5[19].YYC.ToString());
                        // Grid rows 18 to 21 are skipped and keep the layout's text; saved row 20
                        // continues at grid row 22.
                        node.ChildNodes.Item(22).ChildNodes.Item(2).InnerText = zh(list5[20].YYC.ToString());
                        node.ChildNodes.Item(23).ChildNodes.Item(2).InnerText = zh(list5[21].YYC.ToString());
                        node.ChildNodes.Item(24).ChildNodes.Item(2).InnerText = zh(list5[22].YYC.ToString());
                        node.ChildNodes.Item(25).ChildNodes.Item(2).InnerText = zh(list5[23].YYC.ToString());
                        node.ChildNodes.Item(26).ChildNodes.Item(2).InnerText = zh(list5[24].YYC.ToString());
                        // Saved row 25 is the last one converted by zh; saved rows 26 onward feed
                        // the second grid as raw text.
                        node.ChildNodes.Item(27).ChildNodes.Item(2).InnerText = zh(list5[25].YYC.ToString());

                        //重点税源企业季度调查表 
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/zdsyqyjqqnycGrid");
                        // Eight passes over the second grid, where pass 5 matches neither
                        // condition and writes nothing.
                        for (int j = 0; j < 8; j++)
                        {
                            // Grid row 5 is left as the template has it. Grid rows 6 and 7 read
                            // saved rows 31 and 32, so the list must hold at least 33 rows.
                            if (j < 5)
                            {
                                // Grid rows 0 to 4 read saved rows 26 to 30, writing YYC, SNTQ,
                                // QNYC and QNSJ as raw text into columns 2 to 5.
                                node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = list5[26 + j].YYC.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = list5[26 + j].SNTQ.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(4).InnerText = list5[26 + j].QNYC.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = list5[26 + j].QNSJ.ToString();
                            }
                            if (j > 5)
                            {
                                // For j = 6 the index is 31 and for j = 7 it is 32, so saved row
                                // 31 follows saved row 30 directly in the list even though grid
                                // row 5 sits between them.
                                node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = list5[25 + j].YYC.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = list5[25 + j].SNTQ.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(4).InnerText = list5[25 + j].QNYC.ToString();
                                node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = list5[25 + j].QNSJ.ToString();
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源景气调查表！");
                    }
                }
                else
                {
                    // Outside quarter-end months the survey is built only when selected. The fill
                    // below repeats the quarter-end fill line for line, so any mapping change must
                    // be made in both places.
                    if (pand1)
                    {
                        // Here a null model5 throws only because the survey was selected; an
                        // unselected survey goes to the removal branch instead.
                        if (model5 != null)
                        {
                            node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/nsrxxFormVO");
                            node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                            node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                            node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                            node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                            node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;

                            List<OD_ZDSY_ZDSYQYJQDCWJB> list5 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_ZDSYQYJQDCWJB().GetModelList("BXH=" + model5.BXH);
                            //重点税源企业季度调查表 
                            node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/zdsyqyjqdcwjjbbGrid");
                            // Same conversions and row placement as in the quarter-end fill: saved
                            // rows 8 and 9 go to grid rows 28 and 29, and grid rows 18 to 21 are
                            // skipped.
                            node.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = zh(list5[0].YYC.ToString());
                            node.ChildNodes.Item(1).ChildNodes.Item(2).InnerText = zh(list5[1].YYC.ToString());
                            node.ChildNodes.Item(2).ChildNodes.Item(2).InnerText = zh(list5[2].YYC.ToString());
                            node.ChildNodes.Item(3).ChildNodes.Item(2).InnerText = zh(list5[3].YYC.ToString());
                            node.ChildNodes.Item(4).ChildNodes.Item(2).InnerText = zh(list5[4].YYC.ToString());
                            node.ChildNodes.Item(5).ChildNodes.Item(2).InnerText = zh(list5[5].YYC.ToString());
                            node.ChildNodes.Item(6).ChildNodes.Item(2).InnerText = zh(list5[6].YYC.ToString());
                            node.ChildNodes.Item(7).ChildNodes.Item(2).InnerText = zh(list5[7].YYC.ToString());
                            node.ChildNodes.Item(28).ChildNodes.Item(2).InnerText = zh(list5[8].YYC.ToString());
                            node.ChildNodes.Item(29).ChildNodes.Item(2).InnerText = zh(list5[9].YYC.ToString());
                            node.ChildNodes.Item(8).ChildNodes.Item(2).InnerText = zh(list5[10].YYC.ToString());
                            node.ChildNodes.Item(9).ChildNodes.Item(2).InnerText = zh(list5[11].YYC.ToString());
                            node.ChildNodes.Item(10).ChildNodes.Item(2).InnerText = zh(list5[12].YYC.ToString());
                            node.ChildNodes.Item(11).ChildNodes.Item(2).InnerText = zh(list5[13].YYC.ToString());
                            node.ChildNodes.Item(12).ChildNodes.Item(2).InnerText = zh(list5[14].YYC.ToString());
                            node.ChildNodes.Item(13).ChildNodes.Item(2).InnerText = zh(list5[15].YYC.ToString());
                            node.ChildNodes.Item(14).ChildNodes.Item(2).InnerText = zh(list5[16].YYC.ToString());
                            node.ChildNodes.Item(15).ChildNodes.Item(2).InnerText = zh(list5[17].YYC.ToString());
                            node.ChildNodes.Item(16).ChildNodes.Item(2).InnerText = zh(list5[18].YYC.ToString());
                            node.ChildNodes.Item(17).ChildNodes.Item(2).InnerText = zh(list5[19].YYC.ToString());
                            node.ChildNodes.Item(22).ChildNodes.Item(2).InnerText = zh(list5[20].YYC.ToString());
                            node.ChildNodes.Item(23).ChildNodes.Item(2).InnerText = zh(list5[21].YYC.ToString());
                            node.ChildNodes.Item(24).ChildNodes.Item(2).InnerText = zh(list5[22].YYC.ToString());
                            node.ChildNodes.Item(25).ChildNodes.Item(2).InnerText = zh(list5[23].YYC.ToString());
                            node.ChildNodes.Item(26).ChildNodes.Item(2).InnerText = zh(list5[24].YYC.ToString());
                            node.ChildNodes.Item(27).ChildNodes.Item(2).InnerText = zh(list5[25].YYC.ToString());

                            //重点税源企业季度调查表 
                            node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/zdsyqyjqqnycGrid");
                            // Same split around grid row 5 as in the quarter-end fill, reading
                            // saved rows 26 to 32.
                            for (int j = 0; j < 8; j++)
                            {
                                if (j < 5)
                                {
                                    node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = list5[26 + j].YYC.ToString();
                                    node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = list5[26 + j].SNTQ.ToString();
                                    node.ChildNodes.Item(j).ChildNodes.Item(4).InnerText = list5[26 + j].QNYC.ToString();
                                    node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = list5[26 + j].QNSJ.ToString();
                                }
                                if (j > 5)
                                {
                                    node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = list5[25 + j].YYC.ToString();
                                    node.ChildNodes.Item(j).ChildNodes.Item(3).InnerText = list5[25 + j].SNTQ.ToString();
                                    node.ChildNodes.Item(j).ChildNodes.Item(4).InnerText = list5[25 + j].QNYC.ToString();
                                    node.ChildNodes.Item(j).ChildNodes.Item(5).InnerText = list5[25 + j].QNSJ.ToString();
                                }
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源景气调查表！");
                        }
                    }
                    else
                    {
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
                        XmlNode node1;
                        node1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05");

                        // Removal happens only when the month is not a quarter end and the survey
                        // was not selected.
                        node.RemoveChild(node1);
                    }
                }
                #endregion
                #endregion
            }
            else
            {
                #region 2019年报
                // The newer layout file is loaded into the same xmldoc. Most of its grids are
                // grown by cloning a first row, but the financial grid is indexed up to row 38
                // without cloning, so the file must already hold those rows.
                xmldoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\zdsynew.xml"));

                //2019重点税源企业基本信息表
                OD_BB_BSY model1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 815, skssLJ);
                // The same null rule applies: without a saved basic-information header the build
                // stops before any later form is looked up.
                if (model1 != null)
                {
                    // Each saved item becomes one grid row, so the number of rows sent follows the
                    // number of items saved under this header.
                    List<OD_ZDSY_2019JBXXB> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_2019JBXXB().GetModelList("BXH=" + model1.BXH);
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy00/zdsyqyjbxxbGrid");
                    // The grid grows to exactly one row per saved item. Each new row is a deep
                    // copy of the first, appended before it is filled, so row j always exists.
                    for (int j = 0; j < list.Count; j++)
                    {
                        // Clones are appended at the end, so item j maps to row j only while the
                        // layout grid starts with a single row; extra rows in the file would be
                        // filled first and the clones would follow them.
                        if (j != 0)
                        {
                            CloneNode(node);
                        }
                        // For j > 0, row is the copy just appended, which starts as a deep copy of
                        // row 0 after row 0 was already filled.
                        XmlNode row = node.ChildNodes.Item(j);
                        //序号
                        row.ChildNodes.Item(0).InnerText = (j + 1).ToString();
                        // Columns 1 and 2 are cleared because each copy was made from a filled row
                        // 0; without clearing, a row skipped by the empty checks below would send
                        // row 0's value. Column 3 is cleared at the end for the same reason.
                        row.ChildNodes.Item(1).InnerText = "";
                        row.ChildNodes.Item(2).InnerText = "";
                        // ToString is applied once and the resulting string is used by every
                        // branch of the switch.
                        string jbxx = list[j].JBXX.ToString();
                        // Values saved as "code name" pairs are split on the first space. These
                        // rows send the code part.
                        switch (j)
                        {
                            // These row positions are fixed by the layout; adding a saved item
                            // before them shifts every position, and the wrong part of a value
                            // would then be sent.
                            case 2:
                            case 3:
                            case 9:
                            case 12:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                            case 18:
                            case 20:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 26:
                            case 28:
                            case 29:
                            case 35:
                            case 36:
                                //代码 名称 取代码
                                if (jbxx != "" && jbxx != null)
                                {
                                    // For example, a stored "12 Some name" at row 2 sends "12". An
                                    // empty value leaves column 2 with the empty text set above.
                                    row.ChildNodes.Item(2).InnerText = jbxx.Split(' ')[0];
                                }
                                break;
                            // These rows send the name part, which is the text after the first
                            // space. A value without a space makes index 1 throw
                            // IndexOutOfRangeException.
                            case 13:
                            case 19:
                            case 27:
                                //代码 名称 取名称
                                if (jbxx != "" && jbxx != null)
                                {
                                    // For example, a stored "12 Some name" at row 13 sends "Some",
                                    // only the second word, because Split cuts at every space.
                                    row.ChildNodes.Item(2).InnerText = jbxx.Split(' ')[1];
                                }
                                break;
                            // All other rows are sent exactly as saved.
                            default:
                                // Default rows are written even when empty, which matches the
                                // cleared cell anyway.
                                row.ChildNodes.Item(2).InnerText = jbxx;
                                break;
                        }
                        // Column 3 is cleared last so that no copied text from row 0 remains in
                        // it.
                        row.ChildNodes.Item(3).InnerText = "";
                    }
                }
                else
                {
                    // Same throw pattern as the old layout, with the message naming the
                    // basic-information form.
                    throw new Exception("你有选择要申报的报表没有保存！\r\n2019年重点税源企业基本信息表！");
                }

                //2019重点税源企业税收信息表
                OD_BB_BSY model2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 816, skssLJ);
                if (model2 != null)
                {
                    // The tax information grid is sized from this list, one row per saved row,
                    // instead of the fixed positions of the old layout.
                    List<OD_ZDSY_2019SSXXB> list2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_2019SSXXB().GetModelList("BXH=" + model2.BXH);

                    // The header here has six fields; the first five carry the same values as in
                    // the old layout.
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy01/nsrxxFormVO");
                    node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                    node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                    node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                    node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;
                    // The new layout has a sixth header field, which is left empty.
                    node.ChildNodes.Item(5).InnerText = "";

                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy01/zdsyqyssxxybbGrid");
                    // Grown the same way as the basic-information grid. All six columns of each
                    // row are overwritten, so copies of the filled row 0 carry nothing over.
                    for (int j = 0; j < list2.Count; j++)
                    {
                        if (j != 0)
                        {
                            CloneNode(node);
                        }
                        XmlNode row = node.ChildNodes.Item(j);
                        // Row numbers in this grid start at 3. For example, the first saved row is
                        // numbered 3.
                        row.ChildNodes.Item(0).InnerText = (j + 3).ToString();
                        // Column 1 is cleared because each copy was made from a filled row 0.
                        row.ChildNodes.Item(1).InnerText = "";
                        row.ChildNodes.Item(2).InnerText = list2[j].BQ1.ToString();
                        row.ChildNodes.Item(3).InnerText = list2[j].LJ1.ToString();
                        row.ChildNodes.Item(4).InnerText = list2[j].BQ2.ToString();
                        row.ChildNodes.Item(5).InnerText = list2[j].LJ2.ToString();
                    }
                }
                else
                {
                    // Reaching this throw means the basic-information grid was already filled, but
                    // the exception discards the whole document.
                    throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源企业税收信息表！");
                }

                //2019重点税源企业主要产品与税收信息表
                OD_BB_BSY model3 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 817, skssLJ);
                // pand decides whether the product section is built or removed; model3 is looked
                // up either way.
                bool pand = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Declare().IfExistsBxxSel(817, skssLJ);
                if (pand)
                {
                    if (model3 != null)
                    {
                        // Current-month and cumulative rows come from two lists under the same
                        // header BXH, and both lists set the grid size.
                        List<OD_ZDSY_2019ZYCPYSSXXB_BY> byList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_2019ZYCPYSSXXB_BY().GetModelList("BXH=" + model3.BXH);
                        List<OD_ZDSY_2019ZYCPYSSXXB_LJ> ljList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_2019ZYCPYSSXXB_LJ().GetModelList("BXH=" + model3.BXH);

                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy02/nsrxxFormVO");
                        node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                        node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                        node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                        node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;
                        // The sixth header field is cleared here as well.
                        node.ChildNodes.Item(5).InnerText = "";

                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy02/zdsygyqyzycpyssxxGrid");
                        // As in the old layout, N current-month rows add N − 1 copies at the top
                        // of the grid.
                        for (int j = 0; j < byList.Count; j++)
                        {
                            if (j > 0)
                            {
                                node.InsertBefore(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                        }

                        for (int j = 0; j < ljList.Count; j++)
                        {
                            // Unlike the current-month loop, every cumulative row is cloned here,
                            // with no skip for the first. With 2 current-month rows and 3
                            // cumulative rows, this gives 1 + 1 + 3 = 5 rows. The cumulative rows
                            // then fill indices 2 to 4.
                            node.InsertBefore(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                        }

                        #region 当月
                        // Grid row j receives current-month row j; all copies were made before
                        // this loop, so each starts with the layout's text.
                        for (int j = 0; j < byList.Count; j++)
                        {
                            // row is fetched once per pass and reused for every column write.
                            XmlNode row = node.ChildNodes.Item(j);
                            row.ChildNodes.Item(0).InnerText = (j + 1).ToString();
                            // Column 1 marks the block: "1" for current month, "2" for cumulative.
                            // The sequence number in column 0 runs on across both blocks.
                            row.ChildNodes.Item(1).InnerText = "1";
                            // Only the part before the first space of the product value goes to
                            // column 2; an empty value leaves the layout's text there.
                            if (byList[j].CPMCDM.ToString() != "" && byList[j].CPMCDM.ToString() != null)
                            {
                                string[] cpmc = byList[j].CPMCDM.ToString().Split(' ');
                                row.ChildNodes.Item(2).InnerText = cpmc[0];
                            }
                            //计量单位
                            row.ChildNodes.Item(3).InnerText = byList[j].JLDW.ToString();
                            row.ChildNodes.Item(4).InnerText = byList[j].QCCPKCLBN.ToString();
                            row.ChildNodes.Item(5).InnerText = byList[j].QCCPKCLSN.ToString();
                            row.ChildNodes.Item(6).InnerText = byList[j].BQCPCLBN.ToString();
                            row.ChildNodes.Item(7).InnerText = byList[j].BQCPCLSN.ToString();
                            row.ChildNodes.Item(8).InnerText = byList[j].BQCPXLBN.ToString();
                            row.ChildNodes.Item(9).InnerText = byList[j].BQCPXLSN.ToString();
                            row.ChildNodes.Item(10).InnerText = byList[j].CPXSJGBN.ToString();
                            row.ChildNodes.Item(11).InnerText = byList[j].CPXSJGSN.ToString();
                            row.ChildNodes.Item(12).InnerText = byList[j].XSSRBN.ToString();
                            row.ChildNodes.Item(13).InnerText = byList[j].XSSRSN.ToString();
                            row.ChildNodes.Item(14).InnerText = byList[j].CKXSSRBN.ToString();
                            row.ChildNodes.Item(15).InnerText = byList[j].CKXSSRSN.ToString();
                            row.ChildNodes.Item(16).InnerText = byList[j].MSXSSRBN.ToString();
                            row.ChildNodes.Item(17).InnerText = byList[j].MSXSSRSN.ToString();
                            row.ChildNodes.Item(18).InnerText = byList[j].YNSSSRBN.ToString();
                            row.ChildNodes.Item(19).InnerText = byList[j].YNSSSRSN.ToString();
                            row.ChildNodes.Item(20).InnerText = byList[j].QMCPKCLBN.ToString();
                            row.ChildNodes.Item(21).InnerText = byList[j].QMCPKCLSN.ToString();
                        }
                        #endregion

                        #region 当年
                        for (int j = 0; j < ljList.Count; j++)
                        {
                            // Cumulative rows follow the current-month block. With 2 current-month
                            // rows, cumulative row j = 0 is grid row 2.
                            XmlNode row = node.ChildNodes.Item(byList.Count + j);
                            // Numbering continues from the current-month block. For example, with
                            // 2 current-month rows, the first cumulative row is numbered 3.
                            row.ChildNodes.Item(0).InnerText = (byList.Count + j + 1).ToString();
                            // The block marker moves to column 1 here, where the old layout placed
                            // it in column 20.
                            row.ChildNodes.Item(1).InnerText = "2";
                            // Same code-part rule as for the current-month rows.
                            if (ljList[j].CPMCDM.ToString() != "" && ljList[j].CPMCDM.ToString() != null)
                            {
                                string[] cpmc = ljList[j].CPMCDM.ToString().Split(' ');
                                row.ChildNodes.Item(2).InnerText = cpmc[0];
                            }
                            //计量单位
                            row.ChildNodes.Item(3).InnerText = ljList[j].JLDW.ToString();
                            row.ChildNodes.Item(4).InnerText = ljList[j].QCCPKCLBN.ToString();
                            row.ChildNodes.Item(5).InnerText = ljList[j].QCCPKCLSN.ToString();
                            row.ChildNodes.Item(6).InnerText = ljList[j].BQCPCLBN.ToString();
                            row.ChildNodes.Item(7).InnerText = ljList[j].BQCPCLSN.ToString();
                            row.ChildNodes.Item(8).InnerText = ljList[j].BQCPXLBN.ToString();
                            row.ChildNodes.Item(9).InnerText = ljList[j].BQCPXLSN.ToString();
                            row.ChildNodes.Item(10).InnerText = ljList[j].CPXSJGBN.ToString();
                            row.ChildNodes.Item(11).InnerText = ljList[j].CPXSJGSN.ToString();
                            row.ChildNodes.Item(12).InnerText = ljList[j].XSSRBN.ToString();
                            row.ChildNodes.Item(13).InnerText = ljList[j].XSSRSN.ToString();
                            row.ChildNodes.Item(14).InnerText = ljList[j].CKXSSRBN.ToString();
                            row.ChildNodes.Item(15).InnerText = ljList[j].CKXSSRSN.ToString();
                            row.ChildNodes.Item(16).InnerText = ljList[j].MSXSSRBN.ToString();
                            row.ChildNodes.Item(17).InnerText = ljList[j].MSXSSRSN.ToString();
                            row.ChildNodes.Item(18).InnerText = ljList[j].YNSSSRBN.ToString();
                            row.ChildNodes.Item(19).InnerText = ljList[j].YNSSSRSN.ToString();
                            row.ChildNodes.Item(20).InnerText = ljList[j].QMCPKCLBN.ToString();
                            row.ChildNodes.Item(21).InnerText = ljList[j].QMCPKCLSN.ToString();
                        }
                        #endregion
                    }
                    else
                    {
                        // Reached only when the product form was selected but its header was not
                        // found.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源企业主要产品与税收信息表！");
                    }
                }
                else
                {
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
                    XmlNode node1;
                    node1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy02");
                    // Removing zdsy02 drops the whole product section when it was not selected.
                    node.RemoveChild(node1);
                }

                //2019重点税源企业财务信息表
                OD_BB_BSY model4 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 818, OD_SB_Date.SeasonString);
                currTime = DateTime.Now;
                string nian = currTime.ToString("MM");
                // The same quarter-first months decide whether the financial section is built or
                // removed.
                if (nian == "01" || nian == "04" || nian == "07" || nian == "10")
                {
                    // In a quarter-first month a null model4 throws; in other months model4 is
                    // never read.
                    if (model4 != null)
                    {
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy03/nsrxxFormVO");
                        node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                        node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                        node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                        node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;

                        // The loop and the fixed rows below index this list up to saved row 34.
                        List<OD_ZDSY_2019CWXXB> cwxxList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_2019CWXXB().GetModelList("BXH=" + model4.BXH);
                        // This grid is not cloned, so the layout must already hold at least 39
                        // rows for the writes up to row 38.
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy03/zdsyqycwxxjbbGrid");
                        // The saved list must hold at least 35 rows, because the loop and the
                        // fixed rows below index it directly. A shorter list throws
                        // ArgumentOutOfRangeException.
                        for (int j = 0; j < 35; j++)
                        {
                            // Rows come straight from the layout here, since this grid is not
                            // grown.
                            XmlNode row = node.ChildNodes.Item(j);
                            // Grid rows 0 to 6 copy six values from the saved row of the same
                            // index.
                            if (j < 7)
                            {
                                row.ChildNodes.Item(2).InnerText = cwxxList[j].YLJ1.ToString();
                                row.ChildNodes.Item(3).InnerText = cwxxList[j].YLJ2.ToString();
                                row.ChildNodes.Item(5).InnerText = cwxxList[j].NC1.ToString();
                                row.ChildNodes.Item(6).InnerText = cwxxList[j].QM1.ToString();
                                row.ChildNodes.Item(7).InnerText = cwxxList[j].NC2.ToString();
                                row.ChildNodes.Item(8).InnerText = cwxxList[j].QM2.ToString();
                            }
                            // Grid rows 7 to 16 read their right-hand values from saved row j + 1,
                            // as in the old layout.
                            if (j > 6 && j < 17)
                            {
                                row.ChildNodes.Item(2).InnerText = cwxxList[j].YLJ1.ToString();
                                row.ChildNodes.Item(3).InnerText = cwxxList[j].YLJ2.ToString();
                                row.ChildNodes.Item(5).InnerText = cwxxList[j + 1].NC1.ToString();
                                row.ChildNodes.Item(6).InnerText = cwxxList[j + 1].QM1.ToString();
                                row.ChildNodes.Item(7).InnerText = cwxxList[j + 1].NC2.ToString();
                                row.ChildNodes.Item(8).InnerText = cwxxList[j + 1].QM2.ToString();
                            }
                            // Grid rows 17 and 18 read their right-hand values from saved row j +
                            // 2.
                            if (j > 16 && j < 19)
                            {
                                row.ChildNodes.Item(2).InnerText = cwxxList[j].YLJ1.ToString();
                                row.ChildNodes.Item(3).InnerText = cwxxList[j].YLJ2.ToString();
                                row.ChildNodes.Item(5).InnerText = cwxxList[j + 2].NC1.ToString();
                                row.ChildNodes.Item(6).InnerText = cwxxList[j + 2].QM1.ToString();
                                row.ChildNodes.Item(7).InnerText = cwxxList[j + 2].NC2.ToString();
                                row.ChildNodes.Item(8).InnerText = cwxxList[j + 2].QM2.ToString();
                            }
                            // Grid row 19 reads its right-hand values from saved row 22, as in the
                            // old layout.
                            if (j == 19)
                            {
                                row.ChildNodes.Item(2).InnerText = cwxxList[j].YLJ1.ToString();
                                row.ChildNodes.Item(3).InnerText = cwxxList[j].YLJ2.ToString();
                                row.ChildNodes.Item(5).InnerText = cwxxList[22].NC1.ToString();
                                row.ChildNodes.Item(6).InnerText = cwxxList[22].QM1.ToString();
                                row.ChildNodes.Item(7).InnerText = cwxxList[22].NC2.ToString();
                                row.ChildNodes.Item(8).InnerText = cwxxList[22].QM2.ToString();
                            }
                            if (j > 19 && j < 30)
                            {
                                // From grid row 22 on, the right-hand offset grows from three to
                                // four. Grid row 21 reads saved row 24, while grid row 22 reads
                                // saved row 26.
                                int k = j > 21 ? j + 4 : j + 3;
                                // For example, j = 29 gives k = 33, the last shifted saved row.
                                row.ChildNodes.Item(5).InnerText = cwxxList[k].NC1.ToString();
                                row.ChildNodes.Item(6).InnerText = cwxxList[k].QM1.ToString();
                                row.ChildNodes.Item(7).InnerText = cwxxList[k].NC2.ToString();
                                row.ChildNodes.Item(8).InnerText = cwxxList[k].QM2.ToString();
                            }
                            // Grid row 34 sends saved row 7's right-hand values, which the shifted
                            // rows skip; grid rows 30 to 33 match no branch and keep the layout's
                            // text.
                            if (j == 34)
                            {
                                row.ChildNodes.Item(5).InnerText = cwxxList[7].NC1.ToString();
                                row.ChildNodes.Item(6).InnerText = cwxxList[7].QM1.ToString();
                                row.ChildNodes.Item(7).InnerText = cwxxList[7].NC2.ToString();
                                row.ChildNodes.Item(8).InnerText = cwxxList[7].QM2.ToString();
                            }
                        }

                        // Grid rows 35 to 38 lie outside the 35-row loop. Their right-hand columns
                        // come from fixed saved rows: 18, 21, 34 and 25.
                        node.ChildNodes.Item(35).ChildNodes.Item(5).InnerText = cwxxList[18].NC1.ToString();
                        node.ChildNodes.Item(35).ChildNodes.Item(6).InnerText = cwxxList[18].QM1.ToString();
                        node.ChildNodes.Item(35).ChildNodes.Item(7).InnerText = cwxxList[18].NC2.ToString();
                        node.ChildNodes.Item(35).ChildNodes.Item(8).InnerText = cwxxList[18].QM2.ToString();

                        // Saved row 21 falls between the rows read by grid rows 18 and 19, so its
                        // right-hand values are sent here at grid row 36.
                        node.ChildNodes.Item(36).ChildNodes.Item(5).InnerText = cwxxList[21].NC1.ToString();
                        node.ChildNodes.Item(36).ChildNodes.Item(6).InnerText = cwxxList[21].QM1.ToString();
                        node.ChildNodes.Item(36).ChildNodes.Item(7).InnerText = cwxxList[21].NC2.ToString();
                        node.ChildNodes.Item(36).ChildNodes.Item(8).InnerText = cwxxList[21].QM2.ToString();

                        // Saved row 34 is the highest index read in this section and goes to grid
                        // row 37.
                        node.ChildNodes.Item(37).ChildNodes.Item(5).InnerText = cwxxList[34].NC1.ToString();
                        node.ChildNodes.Item(37).ChildNodes.Item(6).InnerText = cwxxList[34].QM1.ToString();
                        node.ChildNodes.Item(37).ChildNodes.Item(7).InnerText = cwxxList[34].NC2.ToString();
                        node.ChildNodes.Item(37).ChildNodes.Item(8).InnerText = cwxxList[34].QM2.ToString();

                        // Saved row 25 is skipped where the offset grows from three to four, grid
                        // row 21 reading saved row 24 and grid row 22 reading saved row 26, so it
                        // is sent here.
                        node.ChildNodes.Item(38).ChildNodes.Item(5).InnerText = cwxxList[25].NC1.ToString();
                        node.ChildNodes.Item(38).ChildNodes.Item(6).InnerText = cwxxList[25].QM1.ToString();
                        node.ChildNodes.Item(38).ChildNodes.Item(7).InnerText = cwxxList[25].NC2.ToString();
                        node.ChildNodes.Item(38).ChildNodes.Item(8).InnerText = cwxxList[25].QM2.ToString();
                    }
                    else
                    {
                        // Reached only in a quarter-first month, when the financial header was not
                        // found.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源企业财务信息表！");
                    }
                }
                else
                {
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
                    XmlNode node1;
                    node1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy03");
                    // Removing zdsy03 drops the financial section outside quarter-first months.
                    node.RemoveChild(node1);
                }

                //2019重点税源景气调查表
                OD_BB_BSY model5 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 819, skssLJ);
                // pand1 is one of the conditions of the single test below, alongside the
                // quarter-end months.
                bool pand1 = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Declare().IfExistsBxxSel(819, skssLJ);
                currTime = DateTime.Now;
                // Characters 5 and 6 of a "yyyy-MM-dd" string give the two-digit month, the same
                // value the "MM" format gives.
                string nian1 = currTime.ToString("yyyy-MM-dd").Substring(5, 2);
                // The new layout merges the two old cases: the survey is included in a quarter-end
                // month or whenever it was selected.
                if (nian1 == "03" || nian1 == "06" || nian1 == "09" || nian1 == "12" || pand1)
                {
                    // A null model5 throws whenever the survey is due or selected.
                    if (model5 != null)
                    {
                        // The two grids below read saved rows 0 to 33, so the list must hold at
                        // least 34 rows.
                        List<OD_ZDSY_2019JQDCWJB> list5 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZDSY_2019JQDCWJB().GetModelList("BXH=" + model5.BXH);

                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/nsrxxFormVO");
                        node.ChildNodes.Item(0).InnerText = curComp.NSRSBH;
                        node.ChildNodes.Item(1).InnerText = curComp.NSRMC;
                        node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                        node.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;

                        // The first survey grid is rebuilt from a single row instead of fixed
                        // positions.
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/zdsyqyjqdcwjjbbGrid");
                        // All 26 answer rows are built by cloning the single template row.
                        // Sequence numbers start at 1.
                        for (int j = 0; j < 26; j++)
                        {
                            // Copies are appended after row 0 was filled. Only columns 0 and 2 are
                            // rewritten, so the other columns of each copy keep row 0's content,
                            // which this loop never changes.
                            if (j > 0)
                            {
                                CloneNode(node);
                            }
                            node.ChildNodes.Item(j).ChildNodes.Item(0).InnerText = (j + 1).ToString();
                            // For example, a stored "1" is sent as "2", and a stored "-1" as empty
                            // text.
                            node.ChildNodes.Item(j).ChildNodes.Item(2).InnerText = zh(list5[j].YYC.ToString());
                        }

                        // The second survey grid is grown the same way, eight rows in all.
                        node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05/zdsyqyjqqnycGrid");
                        for (int j = 0; j < 8; j++)
                        {
                            // Clones are appended, so row j is the copy just added for j > 0.
                            if (j > 0)
                            {
                                CloneNode(node);
                            }
                            XmlNode row = node.ChildNodes.Item(j);
                            row.ChildNodes.Item(0).InnerText = (j + 1).ToString();
                            // Column 1 is cleared so that no text from row 0 carries into a copy.
                            row.ChildNodes.Item(1).InnerText = "";
                            // The second grid continues in the saved list at row 26. With 8 rows,
                            // this reaches saved row 33.
                            row.ChildNodes.Item(2).InnerText = list5[26 + j].YYC.ToString();
                            // The second column is read from SJWC here, where the old layout read
                            // SNTQ.
                            row.ChildNodes.Item(3).InnerText = list5[26 + j].SJWC.ToString();
                            row.ChildNodes.Item(4).InnerText = list5[26 + j].QNYC.ToString();
                            row.ChildNodes.Item(5).InnerText = list5[26 + j].QNSJ.ToString();
                        }
                    }
                    else
                    {
                        // Reached when the survey is due or selected but its header was not found.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n重点税源景气调查表！");
                    }
                }
                else
                {
                    node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
                    XmlNode node1;
                    node1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdsy05");
                    // Removing zdsy05 drops the survey when it is neither due nor selected.
                    node.RemoveChild(node1);
                }
                #endregion
            }
            #endregion


            #region xmldoc to StringData
            //组装续传数据。
            string strData = xmldoc.InnerXml;
            // The filled document goes into the envelope as escaped text rather than as child
            // elements, so the envelope template's own markup stays well-formed around it. The
            // angle brackets must be replaced before the text is inserted into the envelope.
            strData = strData.Replace("&", "&amp;");
            // Ampersands were replaced first. Doing them after this line would turn each "&lt;"
            // into "&amp;lt;"; for example, "a<b" now becomes "a&lt;b".
            strData = strData.Replace("<", "&lt;");
            strData = strData.Replace(">", "&gt;");

            //组装{bw}之前的数据，ReportRequest
            XmlDocument ManyxmlRptRequest = new XmlDocument();

            // The envelope template carries the placeholders that are replaced below, including
            // the one that receives the report body.
            ManyxmlRptRequest.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\zdsytop.xml"));
            // The envelope is loaded as XML and read back as text, so the placeholders are
            // replaced by plain string substitution, which replaces every occurrence of each
            // marker.
            string tmpXml = ManyxmlRptRequest.InnerXml;
            // The report body is inserted before the header placeholders are replaced. The
            // registration number, tax id and name then fill the envelope's marked slots.
            tmpXml = tmpXml.Replace("---bw---", strData);//加入报文
            // The registration number and tax id go in without escaping, unlike the name on the
            // last replacement.
            tmpXml = tmpXml.Replace("---djxh---", curComp.FxDjxh);//加入登记序号
            tmpXml = tmpXml.Replace("---nsrsbh---", curComp.NSRSBH);//加入纳税人识别号
            // SecurityElement.Escape replaces ampersands, angle brackets, quotes and apostrophes
            // in the name; for example, "A&B" is inserted as "A&amp;B".
            tmpXml = tmpXml.Replace("---nsrsmc---", System.Security.SecurityElement.Escape(curComp.NSRMC));//加纳税人名称

            // The result is text, not an XmlDocument; the report body inside it is escaped text
            // that a reader must unescape to get the report XML back.
            return tmpXml;
            
            #endregion
        }

        /// <summary>
        /// Stored choice codes are converted to the values the message expects: "-1" becomes empty,
        /// and "0", "1" and "2" become "1", "2" and "3". Any other value becomes empty.
        /// </summary>
        private string zh(string p)
        {
            // Comparisons are exact string matches, so values such as " 1" or "01" match no branch
            // and become empty.
            if (p == "-1")
            {
                return string.Empty;
            }
            else if (p == "0")
            {
                // For example, a stored "0" is sent as "1".
                return "1"; ;
            }
            else if (p == "1")
            {
                return "2";
            }
            else if (p == "2")
            {
                return "3";
            }
            // Any unlisted code, including "3", returns the empty string, the same as "-1".
            return "";
        }

        /// <summary>
        /// Appends a deep copy of the grid's first row. The first child must be a row template
        /// whose cells are overwritten afterwards; otherwise it carries the template's values.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            // AppendChild adds the copy at the end, so repeated calls grow the grid after its
            // existing rows. CloneNode(true) copies all descendants, including text already
            // written into the first row. Item(0) is null for an empty grid, and the call then
            // throws NullReferenceException.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        /// <summary>
        /// Appends a deep copy of the second child. The grid must have at least two children.
        /// </summary>
        private void CloneNode1(XmlNode subxmlnode)
        {
            // Same as CloneNode but copies the second row. Item(1) is null when the grid has fewer
            // than two children, and the call then throws NullReferenceException.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true));
        }
    }
}
