/*
 * Fills a VAT filing template with the period's saved forms and returns the XML text. One of two
 * template files is loaded by taxpayer category. For each form, the method fetches the saved form
 * record by taxpayer number, form code and period, reads its detail rows by the record's BXH, and
 * writes them into template nodes at fixed child positions, cloning template lines where a grid
 * needs more. Optional sheets are checked with IfExistsBxxSel: a sheet that is selected but not
 * saved throws, and an unselected sheet is removed. Sections the filing never carries are removed
 * before WriteSBFS runs and the document text is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class SB_PackData_ZZNew : ISB_PackData
    {

        #region ISB_PackData 成员

        /// <summary>
        /// Builds the VAT filing message as XML text for the taxpayer category stored in
        /// PublicInfo.Sys_Comp.NSRLB. A general taxpayer gets template 00041, a small-scale
        /// taxpayer gets template 00045, and any other category returns an empty string. Saved rows
        /// are written into the template by position, so every row index and child index below
        /// depends on the template's element order and on the order in which GetModelList returns
        /// the rows.
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> FilesList = new List<string>();
            string btcn = string.Empty;
            // One XmlDocument serves the whole call. Each taxpayer case loads a template into it,
            // which replaces any content, and the default case never touches it.
            XmlDocument doc = new XmlDocument();
            string fileName = string.Empty;
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // G_XmlPath only feeds the file names added to FilesList. The templates are read from
            // the OnlineDeclare\SBMBG3 folder under the same start-up path, not from this folder.
            string G_XmlPath = Application.StartupPath + "\\Temp_OD_SB";
            // Both period strings start empty and are set only for monthly and quarterly filings.
            // Every general-taxpayer sheet header below copies them into its children 2 and 3.
            string constant_MonthStart = "";
            string constant_MonthEnd = "";

            // btcn is the period key passed to every GetModel and IfExistsBxxSel call. The start
            // and end strings fill the period fields in each sheet header. For a yearly filing the
            // two period strings stay empty, so the headers get empty period fields.
            if (inMSY == EnumMonthSeasonYear.月申报)
            {
                // MonthString must match the period string used when the forms were saved.
                // GetModel looks a form up by taxpayer number, form code and this string, so a
                // form saved under another period comes back as null and is handled as not saved.
                btcn = OD_SB_Date.MonthString;
                constant_MonthStart = OD_SB_Date.MonthStartString;
                constant_MonthEnd = OD_SB_Date.MonthEndString;
            }
            else if (inMSY == EnumMonthSeasonYear.季度申报)
            {
                // For a quarterly filing, the season strings supply both the lookup key and the
                // header period bounds.
                btcn = OD_SB_Date.SeasonString;
                constant_MonthStart = OD_SB_Date.SeasonStartString;
                constant_MonthEnd = OD_SB_Date.SeasonEndString;
            }
            else
            {
                // SB_PackData_Bw.GetSkssq fills the year start and end, but this yearly branch
                // sets only the lookup key.
                btcn = OD_SB_Date.YearString;
            }

            // These node variables are shared by all sections and reassigned before each use.
            // node3 and node4 hold a parent and the child removed from it, and node1 and node2
            // hold the two grids of a branch transfer sheet.
            XmlNode xmlNodeList = null;
            XmlNode node = null;
            XmlNode xmlNodeList2 = null;
            XmlNode node1 = null;
            XmlNode node2 = null;
            XmlNode node3 = null;
            XmlNode node4 = null;
            // iTotalCount is reused with different meanings. In the forms 103, 108 and 109 blocks
            // it is a template line count, and in the agricultural attachment and allocation
            // sheets it is a saved-row count.
            int iTotalCount;
            // str and str2 hold the name of the exemption item being written, str for the
            // reduction grid and str2 for the exemption grid. Both taxpayer paths reuse them.
            string str;
            string str2;
            // The switch runs on the company's taxpayer category. The method returns from inside
            // each case, so nothing runs after the switch.
            switch (PublicInfo.Sys_Comp.NSRLB)
            {
                // NSRLB is compared as an int with the enum values 1 and 2, so any other stored
                // value goes to default.
                case (int)EnumNSRLB.增值税一般纳税人:
                    // The template is loaded fresh on every call. Every sheet that is not filled
                    // or removed below keeps whatever the template file already holds.
                    doc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\TaxMLBw_HXZG_SB_00041_Request_V1.0.xml"));
                    //主表*******
                    OD_BB_BSY xsb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, btcn);
                    // The main form is written only when form 100 has been saved for this period.
                    // If it is missing, its template section stays in the message unfilled, and no
                    // error is raised.
                    if (xsb != null)
                    {

                        // Header children are addressed by position: 0 taxpayer number, 1 name, 2
                        // and 3 the period bounds. If the template reorders them, values land in
                        // the wrong fields with no error. A missing child makes Item return null,
                        // and the assignment then throws.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zb/sbbhead");
                        node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                        node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                        node.ChildNodes.Item(2).InnerText = constant_MonthStart;
                        node.ChildNodes.Item(3).InnerText = constant_MonthEnd;
                        // Child 4 of the header is skipped, so it keeps the template's value.
                        // Child 5 gets today's date in yyyy-MM-dd form.
                        node.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                        XmlNode node5 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zb/slxxForm");
                        // zbGrid holds four column groups, reached as ChildNodes[0] to [3]. Each
                        // group is a list of cells for consecutive lines of the main form, so the
                        // template must keep these groups as its first four children, in this
                        // order.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zb/zbGrid");
                        IOD_ZZ_ZB Biz_ZB = BLLInstance.CreateOD_ZZ_ZB();
                        // For example, with 40 saved rows, row 0 goes to child 2 and row 39 to
                        // child 41 of every group, so each group needs at least 42 children.
                        List<OD_ZZ_ZB> modelList = Biz_ZB.GetModelList("BXH=" + xsb.BXH);

                        // Saved row i goes into child i + 2 of each of the four column groups. The
                        // template's first two children in each group are not data cells. If there
                        // are more saved rows than template cells, Item returns null and the
                        // assignment throws.
                        for (int i = 0; i < modelList.Count; i++)
                        {
                            // 一般项目 本月数
                            node.ChildNodes[0].ChildNodes.Item(i + 2).InnerText = modelList[i].YBBYS.ToString();
                            // 一般项目 本年累计
                            node.ChildNodes[1].ChildNodes.Item(i + 2).InnerText = modelList[i].YBBNLJ.ToString();
                            // 即征即退项目 本月数
                            node.ChildNodes[2].ChildNodes.Item(i + 2).InnerText = modelList[i].JZJTBYS.ToString();
                            // 即征即退项目 本年累计
                            node.ChildNodes[3].ChildNodes.Item(i + 2).InnerText = modelList[i].JZJTBNLJ.ToString();
                        }
                    }
                    //附表一本期销售情况明细
                    OD_BB_BSY BQDKJXSEMXGY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, btcn);
                    // Schedule one (form 101) is filled row by row with fixed indexes, so it needs
                    // at least 23 saved rows. Fewer rows throw ArgumentOutOfRangeException.
                    if (BQDKJXSEMXGY != null)
                    {
                        // This header sets only children 0 to 3. Unlike the main form, no filing
                        // date is written, so any later header child keeps its template text.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr01_bqxsqkmxb/sbbhead");
                        node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                        node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                        node.ChildNodes.Item(2).InnerText = constant_MonthStart;
                        node.ChildNodes.Item(3).InnerText = constant_MonthEnd;

                        // Each child of bqxsqkmxbGrid is one line of schedule one, and each
                        // grandchild is one cell. Cells 0 and 1 are never written in this block,
                        // so whatever the template holds there stays as is.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr01_bqxsqkmxb/bqxsqkmxbGrid");
                        IOD_ZZ_FLZL1 Biz_ZZ_FLZL1 = BLLInstance.CreateOD_ZZ_FLZL1();
                        // Saved rows are read by index up to 22, so the order GetModelList returns
                        // must match the line order this block expects. A reordered result writes
                        // figures under the wrong lines without any error, and rows after index 22
                        // are ignored.
                        List<OD_ZZ_FLZL1> modelLists = Biz_ZZ_FLZL1.GetModelList("BXH=" + BQDKJXSEMXGY.BXH);
                        int iCount = 0;

                        // For the first grid row, cells 2 to 11 get the sales amount and tax for
                        // each invoice type, the inspection adjustment, and the totals. The
                        // deduction columns that follow in other rows are not written here.
                        iCount = 0;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].NSJCTZ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].NSJCTZ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].HJ_YNSE.ToString();

                        iCount = 1;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].NSJCTZ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].NSJCTZ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(12).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(13).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(14).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(15).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        // Row 2 is skipped in its own slot. Its data is written into grid row 22
                        // further down.
                        iCount = 2;

                        iCount = 3;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].NSJCTZ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].NSJCTZ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(12).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(13).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(14).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(15).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        iCount = 4;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].NSJCTZ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].NSJCTZ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(12).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(13).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(14).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(15).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        // Rows 5 and 16 are subtotal rows, and only their total sales and total
                        // tax are written.
                        iCount = 5;
                        //合计
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].HJ_YNSE.ToString();

                        // Rows 6 and 17 carry only totals and deduction columns, so their values
                        // start at cell 2 rather than at the invoice-type columns.
                        iCount = 6;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        // Rows 7 and 10 are left as the template has them.
                        iCount = 7;

                        // From row 8 on, the inspection adjustment columns are absent. The totals
                        // move to cells 8 and 9, and the deduction values move to cells 10 to 13.
                        iCount = 8;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].HJ_YNSE.ToString();

                        iCount = 9;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(12).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(13).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        iCount = 10;

                        iCount = 11;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].HJ_YNSE.ToString();

                        iCount = 12;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(12).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(13).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        iCount = 13;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(12).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(13).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        iCount = 14;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(12).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(13).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        iCount = 15;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(12).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(13).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        iCount = 16;
                        //合计
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].HJ_YNSE.ToString();

                        iCount = 17;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].HJ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].KCH_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].KCH_YNSE.ToString();

                        // Rows 18 to 21 list only other-invoice and no-invoice sales, with no tax
                        // cells, so their column positions shift again.
                        iCount = 18;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].HJ_XSE.ToString();

                        iCount = 19;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].KCH_XSE.ToString();

                        iCount = 20;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].HJ_XSE.ToString();

                        iCount = 21;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[iCount].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[iCount].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[iCount].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[iCount].JSHJ.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[iCount].YSFWKCXMBJSJKCJE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[iCount].KCH_XSE.ToString();

                        // Grid row 22 takes saved row 2, not row 22. This places the row at the
                        // end of the XML grid.
                        iCount = 22;
                        node.ChildNodes.Item(iCount).ChildNodes.Item(2).InnerText = modelLists[2].KJSKZZSZYFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(3).InnerText = modelLists[2].KJSKZZSZYFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(4).InnerText = modelLists[2].KJQTFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(5).InnerText = modelLists[2].KJQTFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(6).InnerText = modelLists[2].WKJFP_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(7).InnerText = modelLists[2].WKJFP_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(8).InnerText = modelLists[2].NSJCTZ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(9).InnerText = modelLists[2].NSJCTZ_YNSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(10).InnerText = modelLists[2].HJ_XSE.ToString();
                        node.ChildNodes.Item(iCount).ChildNodes.Item(11).InnerText = modelLists[2].HJ_YNSE.ToString();
                    }

                    //附表二本期进项税额明细
                    OD_BB_BSY BQJXSEMX = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, btcn);
                    // Schedule two (form 102) grows the grid by cloning the first row. Grid row i
                    // ends up holding saved row i.
                    if (BQJXSEMX != null)
                    {
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr02_bqjxsemxb/sbbhead");
                        node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                        node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                        node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                        node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                        // The grid is looked up once. Clones appended later are children of this
                        // same node, so ChildNodes.Item(i) finds them in the same pass without
                        // another lookup.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr02_bqjxsemxb/bqjxsemxbGrid");
                        // The number of lines produced follows the number of saved rows, not the
                        // number of captions. For example, 40 saved rows give 40 lines even though
                        // only 37 captions exist.
                        List<OD_ZZ_FLZL2> lstFLZL2 = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + BQJXSEMX.BXH);
                        // These are the row captions written into cells 1 and 2, matched to the
                        // saved row by index. Rows past the end of this array keep the caption the
                        // clone copied from row 0.
                        string[] jxseRowNames = new string[]
                        {
                            "（一）认证相符的增值税专用发票",
                            "中：本期认证相符且本期申报抵扣",
                            "前期认证相符且本期申报抵扣",
                            "（二）其他扣税凭证",
                            "其中：海关进口增值税专用缴款书",
                            "农产品收购发票或者销售发票",
                            "扣代缴税收缴款凭证",
                            "加计扣除农产品进项税额",
                            "其他",
                            "（三）本期用于购建不动产的扣税凭证",
                            "（四）本期用于抵扣的旅客运输服务扣税凭证",
                            "（五）外贸企业进项税额抵扣证明",
                            "当期申报抵扣进项税额合计",
                            "本期进项税转出额",
                            "其中：免税项目用",
                            "集体福利、个人消费",
                            "非正常损失",
                            "简易计税方法征税项目用",
                            "免抵退税办法不得抵扣的进项税额",
                            "纳税检查调减进项税额",
                            "红字专用发票通知单注明的进项税额",
                            "上期留抵税额抵减欠税",
                            "上期留抵税额退税",
                            "其他应作进项税额转出的情形",
                            "（一）认证相符的税控增值税专用发票",
                            "期初已认证相符但未申报抵扣",
                            "本期认证相符且本期未申报抵扣",
                            "期末已认证相符但未申报抵扣",
                            "其中：按照税法规定不允许抵扣",
                            "（二）其他扣税凭证",
                            "其中：海关进口增值税专用缴款书",
                            "农产品收购发票或者销售发票",
                            "代扣代缴税收缴款凭证",
                            "其他",
                            "行名称不能为空",
                            "本期认证相符的税控增值税专用发票",
                            "代扣代缴税额"
                        };

                        // Each pass first makes sure line i exists, then writes its line number,
                        // amounts and caption. The grid is therefore built and filled in a single
                        // forward pass, and line i is complete before line i + 1 is created.
                        for (int i = 0; i < lstFLZL2.Count; i++)
                        {
                            // Each clone is appended at the end, so once the append runs, grid row
                            // i exists. The template must start with exactly one row. Any extra
                            // template rows would be overwritten, and leftover rows would stay in
                            // the message.
                            if (i > 0)
                            {
                                node.AppendChild(node.ChildNodes.Item(0).CloneNode(true));
                            }
                            //栏次
                            string rowNo = "";
                            // Saved rows 0 to 6 get row numbers 1 to 7, and saved row 7 gets 37.
                            // After that, row i gets i, so for example i = 8 gives 8 and i = 9
                            // gives 9.
                            if (i == 7)
                            {
                                rowNo = "37";
                            }
                            else if (i < 7)
                            {
                                rowNo = (i + 1).ToString();
                            }
                            else if (i > 7)
                            {
                                rowNo = i.ToString();
                            }
                            // The line number goes into both cell 0 and cell 3, and the caption
                            // below goes into both cells 1 and 2, so each line carries each of
                            // these values twice.
                            node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = rowNo;
                            node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = rowNo;
                            // Cells 4 to 6 take FS, JE and SE from saved row i. These three are
                            // written for every row, including rows past the end of the caption
                            // list.
                            node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstFLZL2[i].FS.ToString();//份数
                            node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstFLZL2[i].JE.ToString();//金额
                            node.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstFLZL2[i].SE.ToString();//税额
                            if (i < jxseRowNames.Length)
                            {
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = jxseRowNames[i];
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = jxseRowNames[i];
                            }
                        }
                    }

                    //附表3应税服务扣除项目明细表
                    OD_BB_BSY FLSYSFWKCXMMXG = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, btcn);

                    // Schedule three (form 103) is sent only when the user selected it for this
                    // period. If it is selected but not saved, the method throws. If it is not
                    // selected, its section is removed from the message.
                    bool BxxSel103 = false;
                    // A new OD_SB_Declare is built for each check, so every sheet's selection is
                    // read separately and nothing is carried between checks.
                    BxxSel103 = new OD_SB_Declare().IfExistsBxxSel(103, btcn);

                    if (BxxSel103)
                    {
                        // The saved form was fetched before the selection test, so the lookup runs
                        // even when the sheet is then removed as not selected.
                        if (FLSYSFWKCXMMXG != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr03_ysfwkcxmmx/sbbhead");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr03_ysfwkcxmmx/ysfwkcxmmxGrid");
                            // iTotalCount is read here but not used in this block.
                            iTotalCount = node.ChildNodes.Count;
                            // Only saved rows 0 to 7 are read. Rows after index 7 are ignored, and
                            // fewer than 8 rows throw at the first missing index, after part of
                            // the grid has been written.
                            List<OD_ZZ_FLZL3> lstFLZL3 = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH=" + FLSYSFWKCXMMXG.BXH);

                            // The grid order differs from the saved order. Grid rows 0 to 2 take
                            // saved rows 0 to 2, grid rows 3 to 5 take saved rows 5 to 7, and grid
                            // rows 6 and 7 take saved rows 3 and 4. At least 8 saved rows are
                            // needed.
                            node.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = lstFLZL3[0].QCYE.ToString();//期初余额
                            node.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = lstFLZL3[0].QMYE.ToString();//期末余额
                            node.ChildNodes.Item(0).ChildNodes.Item(4).InnerText = lstFLZL3[0].MSXSE.ToString();//免税销售额
                            node.ChildNodes.Item(0).ChildNodes.Item(5).InnerText = lstFLZL3[0].BQYKCJE.ToString();
                            node.ChildNodes.Item(0).ChildNodes.Item(6).InnerText = lstFLZL3[0].BQSJKCJE.ToString();
                            // Each line writes cells 2 to 7 as QCYE, QMYE, MSXSE, BQYKCJE,
                            // BQSJKCJE and BQFSE, so in this layout the closing balance comes
                            // before the current-period figures. Cells 0 and 1 are never written
                            // and keep their template text.
                            node.ChildNodes.Item(0).ChildNodes.Item(7).InnerText = lstFLZL3[0].BQFSE.ToString();

                            node.ChildNodes.Item(1).ChildNodes.Item(2).InnerText = lstFLZL3[1].QCYE.ToString();//期初余额
                            node.ChildNodes.Item(1).ChildNodes.Item(3).InnerText = lstFLZL3[1].QMYE.ToString();//期末余额
                            node.ChildNodes.Item(1).ChildNodes.Item(4).InnerText = lstFLZL3[1].MSXSE.ToString();//免税销售额
                            node.ChildNodes.Item(1).ChildNodes.Item(5).InnerText = lstFLZL3[1].BQYKCJE.ToString();
                            node.ChildNodes.Item(1).ChildNodes.Item(6).InnerText = lstFLZL3[1].BQSJKCJE.ToString();
                            node.ChildNodes.Item(1).ChildNodes.Item(7).InnerText = lstFLZL3[1].BQFSE.ToString();

                            node.ChildNodes.Item(2).ChildNodes.Item(2).InnerText = lstFLZL3[2].QCYE.ToString();
                            node.ChildNodes.Item(2).ChildNodes.Item(3).InnerText = lstFLZL3[2].QMYE.ToString();
                            node.ChildNodes.Item(2).ChildNodes.Item(4).InnerText = lstFLZL3[2].MSXSE.ToString();
                            node.ChildNodes.Item(2).ChildNodes.Item(5).InnerText = lstFLZL3[2].BQYKCJE.ToString();
                            node.ChildNodes.Item(2).ChildNodes.Item(6).InnerText = lstFLZL3[2].BQSJKCJE.ToString();
                            node.ChildNodes.Item(2).ChildNodes.Item(7).InnerText = lstFLZL3[2].BQFSE.ToString();

                            node.ChildNodes.Item(3).ChildNodes.Item(2).InnerText = lstFLZL3[5].QCYE.ToString();//期初余额
                            node.ChildNodes.Item(3).ChildNodes.Item(3).InnerText = lstFLZL3[5].QMYE.ToString();//期末余额
                            node.ChildNodes.Item(3).ChildNodes.Item(4).InnerText = lstFLZL3[5].MSXSE.ToString();//免税销售额
                            node.ChildNodes.Item(3).ChildNodes.Item(5).InnerText = lstFLZL3[5].BQYKCJE.ToString();
                            node.ChildNodes.Item(3).ChildNodes.Item(6).InnerText = lstFLZL3[5].BQSJKCJE.ToString();
                            node.ChildNodes.Item(3).ChildNodes.Item(7).InnerText = lstFLZL3[5].BQFSE.ToString();

                            node.ChildNodes.Item(4).ChildNodes.Item(2).InnerText = lstFLZL3[6].QCYE.ToString();
                            node.ChildNodes.Item(4).ChildNodes.Item(3).InnerText = lstFLZL3[6].QMYE.ToString();
                            node.ChildNodes.Item(4).ChildNodes.Item(4).InnerText = lstFLZL3[6].MSXSE.ToString();
                            node.ChildNodes.Item(4).ChildNodes.Item(5).InnerText = lstFLZL3[6].BQYKCJE.ToString();
                            node.ChildNodes.Item(4).ChildNodes.Item(6).InnerText = lstFLZL3[6].BQSJKCJE.ToString();
                            node.ChildNodes.Item(4).ChildNodes.Item(7).InnerText = lstFLZL3[6].BQFSE.ToString();

                            node.ChildNodes.Item(5).ChildNodes.Item(2).InnerText = lstFLZL3[7].QCYE.ToString();
                            node.ChildNodes.Item(5).ChildNodes.Item(3).InnerText = lstFLZL3[7].QMYE.ToString();
                            node.ChildNodes.Item(5).ChildNodes.Item(4).InnerText = lstFLZL3[7].MSXSE.ToString();
                            node.ChildNodes.Item(5).ChildNodes.Item(5).InnerText = lstFLZL3[7].BQYKCJE.ToString();
                            node.ChildNodes.Item(5).ChildNodes.Item(6).InnerText = lstFLZL3[7].BQSJKCJE.ToString();
                            node.ChildNodes.Item(5).ChildNodes.Item(7).InnerText = lstFLZL3[7].BQFSE.ToString();

                            node.ChildNodes.Item(6).ChildNodes.Item(2).InnerText = lstFLZL3[3].QCYE.ToString();
                            node.ChildNodes.Item(6).ChildNodes.Item(3).InnerText = lstFLZL3[3].QMYE.ToString();
                            node.ChildNodes.Item(6).ChildNodes.Item(4).InnerText = lstFLZL3[3].MSXSE.ToString();
                            node.ChildNodes.Item(6).ChildNodes.Item(5).InnerText = lstFLZL3[3].BQYKCJE.ToString();
                            node.ChildNodes.Item(6).ChildNodes.Item(6).InnerText = lstFLZL3[3].BQSJKCJE.ToString();
                            node.ChildNodes.Item(6).ChildNodes.Item(7).InnerText = lstFLZL3[3].BQFSE.ToString();

                            node.ChildNodes.Item(7).ChildNodes.Item(2).InnerText = lstFLZL3[4].QCYE.ToString();
                            node.ChildNodes.Item(7).ChildNodes.Item(3).InnerText = lstFLZL3[4].QMYE.ToString();
                            node.ChildNodes.Item(7).ChildNodes.Item(4).InnerText = lstFLZL3[4].MSXSE.ToString();
                            node.ChildNodes.Item(7).ChildNodes.Item(5).InnerText = lstFLZL3[4].BQYKCJE.ToString();
                            node.ChildNodes.Item(7).ChildNodes.Item(6).InnerText = lstFLZL3[4].BQSJKCJE.ToString();
                            node.ChildNodes.Item(7).ChildNodes.Item(7).InnerText = lstFLZL3[4].BQFSE.ToString();
                        }
                        else
                        {
                            // doc is local, so throwing here discards every section already
                            // filled. The caller receives only the exception and no partial
                            // message.
                            throw new Exception("你有选择要申报的报表没有保存！\r\n增值税附表三！");
                        }
                    }
                    else
                    {
                        // Removing the unselected section keeps it out of the filed message.
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr03_ysfwkcxmmx");
                        // RemoveChild needs node4 to be a direct child of node3. If the template
                        // nests the section anywhere else, this throws ArgumentException instead
                        // of removing it.
                        node3.RemoveChild(node4);
                    }

                    //附表四税额抵减情况表
                    OD_BB_BSY SEDJQKB = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, btcn);
                    // Schedule four (form 104) is not checked against the selection. If it is
                    // missing, the section stays in the message unfilled, and no error is raised.
                    if (SEDJQKB != null)
                    {
                        //报表头
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr04_bqjxsemxb/sbbhead");
                        node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                        node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                        node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                        node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                        // This bqjxsemxbGrid sits under zzssyyybnsr04_bqjxsemxb, so it is a
                        // different node from the grid of the same name in schedule two. The full
                        // path keeps the two apart.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr04_bqjxsemxb/bqjxsemxbGrid");
                        List<OD_ZZ_FLZL4> lstFLZL4 = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH=" + SEDJQKB.BXH);
                        // Both tables are read with the same form key. Rows after index 4 in the
                        // first list and after index 2 in the second are not written.
                        List<OD_ZZ_FLZL4_2SEDJQKB> lstFLZL4_2SEDJQKB = BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().GetModelList("BXH=" + SEDJQKB.BXH);


                        // Grid rows 0 to 4 take five tax-credit rows from lstFLZL4.
                        for (int i = 0; i < 5; i++)
                        {
                            //期初余额
                            node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstFLZL4[i].QCYE.ToString();
                            //本期应抵减税额
                            node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstFLZL4[i].BQYDJSE.ToString();
                            //本期实际抵减税额
                            node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstFLZL4[i].BQSJDJSE.ToString();
                            //本期发生额
                            node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstFLZL4[i].BQFSE.ToString();
                            //期末余额
                            node.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstFLZL4[i].QMYE.ToString();
                        }
                        // Grid rows 5 to 7 take three rows from the second table, which has
                        // different columns. Each list needs at least as many rows as its loop
                        // reads.
                        for (int i = 0; i < 3; i++)
                        {
                            node.ChildNodes.Item(i + 5).ChildNodes.Item(2).InnerText = lstFLZL4_2SEDJQKB[i].QCYE.ToString();//期初余额
                            node.ChildNodes.Item(i + 5).ChildNodes.Item(3).InnerText = lstFLZL4_2SEDJQKB[i].BQFSE.ToString();
                            node.ChildNodes.Item(i + 5).ChildNodes.Item(4).InnerText = lstFLZL4_2SEDJQKB[i].QMYE.ToString();
                            node.ChildNodes.Item(i + 5).ChildNodes.Item(5).InnerText = lstFLZL4_2SEDJQKB[i].BQTJE.ToString();
                            node.ChildNodes.Item(i + 5).ChildNodes.Item(6).InnerText = lstFLZL4_2SEDJQKB[i].BQKDJE.ToString();
                            node.ChildNodes.Item(i + 5).ChildNodes.Item(7).InnerText = lstFLZL4_2SEDJQKB[i].BQSJDJE.ToString();
                        }

                    }

                    //固定资产进项税额抵扣情况表
                    OD_BB_BSY gdzcjxsedkqkb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 105, btcn);
                    // The fixed-asset sheet (form 105) is filled here but removed unconditionally
                    // near the end of this case, so these values never reach the message.
                    if (gdzcjxsedkqkb != null)
                    {
                        //报表头
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_gdzcjxsedkqkb/sbbheadVO");
                        node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                        node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                        node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                        node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_gdzcjxsedkqkb/gdzcjxsedkqkbformVO");
                        // This needs at least two saved rows. Row 0 fills cells 0 and 1 and row 1
                        // fills cells 2 and 3, each as JXSE then JXSELJ. Because this runs before
                        // the section is removed, too few rows still throw here even though the
                        // values are discarded.
                        List<OD_ZZ_GDZCB> lstGdzcb = BLLInstance.CreateOD_ZZ_GDZCB().GetModelList("BXH=" + gdzcjxsedkqkb.BXH);
                        node.ChildNodes.Item(0).InnerText = lstGdzcb[0].JXSE.ToString();
                        node.ChildNodes.Item(1).InnerText = lstGdzcb[0].JXSELJ.ToString();
                        node.ChildNodes.Item(2).InnerText = lstGdzcb[1].JXSE.ToString();
                        node.ChildNodes.Item(3).InnerText = lstGdzcb[1].JXSELJ.ToString();
                    }

                    //附表五不动产分期抵扣计算表
                    OD_BB_BSY xgmxmysb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 115, btcn);
                    // Form 115 fills the real-estate instalment sheet, which is also removed
                    // unconditionally near the end of this case.
                    if (xgmxmysb != null)
                    {
                        //报表头
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr05_bdcfqdkjsb/sbbhead");
                        node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                        node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                        node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                        node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                        // The path goes down to the lb VO node under the grid, so its children are
                        // the cells themselves and there is no line level to step through.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr05_bdcfqdkjsb/bdcfqdkjsbGrid/bdcfqdkjsbGridlbVO");
                        List<OD_ZZ_FLZL5Ygz> lstZZ_FLZL5Ygz = BLLInstance.CreateOD_ZZ_FLZL5Ygz().GetModelList("BXH=" + xgmxmysb.BXH);
                        // Only saved row 0 is used, for cells 2 to 7, and cells 0 and 1 keep their
                        // template text. With no saved rows, the index throws here even though
                        // this section is removed later.
                        node.ChildNodes.Item(2).InnerText = lstZZ_FLZL5Ygz[0].QCDDK.ToString();
                        node.ChildNodes.Item(3).InnerText = lstZZ_FLZL5Ygz[0].BQKDK.ToString();
                        node.ChildNodes.Item(4).InnerText = lstZZ_FLZL5Ygz[0].BQZRDDK.ToString();
                        node.ChildNodes.Item(5).InnerText = lstZZ_FLZL5Ygz[0].BQZCDDK.ToString();
                        node.ChildNodes.Item(6).InnerText = lstZZ_FLZL5Ygz[0].BQJXZJ.ToString();
                        node.ChildNodes.Item(7).InnerText = lstZZ_FLZL5Ygz[0].QMDDK.ToString();
                    }
                    //本期抵扣进项税额结构明细
                    OD_BB_BSY JXSEZZ = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 116, btcn);
                    // Form 116 fills the input tax structure sheet, which is also removed
                    // unconditionally before the message is returned.
                    if (JXSEZZ != null)
                    {
                        //报表头
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_bqdkjxsejgmxb/sbbhead");
                        // The header node fetched in the line above is replaced before it is used,
                        // so this header is not filled.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_bqdkjxsejgmxb/bqdkjxsejgmxbGrid");
                        // Grid line i takes saved row i, with JE in cell 2 and SE in cell 3. More
                        // saved rows than template lines make Item return null and the write
                        // throws, again before the section is removed.
                        List<OD_ZZ_Jxjgmxb> lstOD_ZZ_Jxjgmxb = BLLInstance.CreateOD_ZZ_Jxjgmxb().GetModelList("BXH=" + JXSEZZ.BXH);
                        for (int i = 0; i < lstOD_ZZ_Jxjgmxb.Count; i++)
                        {
                            node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstOD_ZZ_Jxjgmxb[i].JE.ToString();
                            node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstOD_ZZ_Jxjgmxb[i].SE.ToString();
                        }
                    }
                    //成品油购销存情况明细表
                    OD_BB_BSY cpygxcqkmx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 108, btcn);

                    // The refined-oil sheet (form 108) follows the same rule: if selected, it must
                    // be saved; if not selected, it is removed.
                    bool BxxSel = false;
                    BxxSel = new OD_SB_Declare().IfExistsBxxSel(108, btcn);
                    if (BxxSel)
                    {
                        if (cpygxcqkmx != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_cpygxcqkmxb/sbbheadVO");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_cpygxcqkmxb/cpygxcqkmxbGrid");
                            // iTotalCount is the number of rows the template starts with. A row is
                            // cloned only after those rows are used up.
                            iTotalCount = node.ChildNodes.Count;
                            List<OD_ZZ_CPYGXCMX> lstZZ_CPYGXCMX = BLLInstance.CreateOD_ZZ_CPYGXCMX().GetModelList("BXH=" + cpygxcqkmx.BXH);

                            // The last saved row is not written, so Count - 1 rows are filled.
                            // With one saved row, no grid row is written.
                            for (int i = 0; i < lstZZ_CPYGXCMX.Count - 1; i++)
                            {

                                if (iTotalCount <= i)
                                {
                                    node.AppendChild(node.ChildNodes.Item(0).CloneNode(true));
                                }

                                // Cell 0 takes a 1-based sequence number computed here, not a
                                // stored value, so line i is numbered i + 1.
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString(); //序号
                                // Cells 1 to 18 are grouped by field prefix: QMKC in 1 to 4,
                                // BQCKFYS in 5 to 8, BQCKYS in 9 and 10, BQRK in 11 to 14 and QCKC
                                // in 15 to 18. Each group gives amounts before quantities.
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CPYGXCMX[i].QMKCDCJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CPYGXCMX[i].QMKCZGJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CPYGXCMX[i].QMKCDCSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CPYGXCMX[i].QMKCZGSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CPYGXCMX[i].BQCKFYSDCJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_CPYGXCMX[i].BQCKFYSZYJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lstZZ_CPYGXCMX[i].BQCKFYSDCSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lstZZ_CPYGXCMX[i].BQCKFYSZYSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lstZZ_CPYGXCMX[i].BQCKYSJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lstZZ_CPYGXCMX[i].BQCKYSSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lstZZ_CPYGXCMX[i].BQRKDCJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lstZZ_CPYGXCMX[i].BQRKZGJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lstZZ_CPYGXCMX[i].BQRKDCSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = lstZZ_CPYGXCMX[i].BQRKZGSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = lstZZ_CPYGXCMX[i].QCKCDCJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = lstZZ_CPYGXCMX[i].QCKCZGJE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = lstZZ_CPYGXCMX[i].QCKCDCSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(18).InnerText = lstZZ_CPYGXCMX[i].QCKCZGSL.ToString();
                                // The product name is translated into the category code the
                                // message expects. A name not listed here is written unchanged.
                                String bxx = lstZZ_CPYGXCMX[i].YPXHMC.ToString();
                                // The name is matched by exact, case-sensitive equality, so a name
                                // with extra spaces or a different spelling falls through and is
                                // written as stored. Each branch tests a different literal, so the
                                // order of the chain does not change the result.
                                if (bxx == "含铅汽油")
                                {
                                    bxx = "A10";
                                }
                                else if (bxx == "无铅汽油")
                                {
                                    bxx = "A20";
                                }
                                else if (bxx == "90#无铅汽油")
                                {
                                    bxx = "A21";
                                }
                                else if (bxx == "93#无铅汽油")
                                {
                                    bxx = "A22";
                                }
                                else if (bxx == "97#无铅汽油")
                                {
                                    bxx = "A23";
                                }
                                else if (bxx == "98#无铅汽油")
                                {
                                    bxx = "A24";
                                }
                                else if (bxx == "其他无铅汽油")
                                {
                                    bxx = "A99";
                                }
                                else if (bxx == "10#柴油")
                                {
                                    bxx = "B11";
                                }
                                else if (bxx == "5#柴油")
                                {
                                    bxx = "B12";
                                }
                                else if (bxx == "0#柴油")
                                {
                                    bxx = "B13";
                                }
                                else if (bxx == "-10#柴油")
                                {
                                    bxx = "B21";
                                }
                                else if (bxx == "-20#柴油")
                                {
                                    bxx = "B22";
                                }
                                else if (bxx == "-35#柴油")
                                {
                                    bxx = "B23";
                                }
                                else if (bxx == "-50#柴油")
                                {
                                    bxx = "B24";
                                }
                                else if (bxx == "生物柴油")
                                {
                                    bxx = "B25";
                                }
                                else if (bxx == "其他柴油")
                                {
                                    bxx = "B99";
                                }
                                else if (bxx == "石脑油")
                                {
                                    bxx = "400";
                                }
                                else if (bxx == "溶剂油")
                                {
                                    bxx = "500";
                                }
                                else if (bxx == "润滑油")
                                {
                                    bxx = "600";
                                }
                                else if (bxx == "燃料油")
                                {
                                    bxx = "700";
                                }
                                else if (bxx == "航空煤油")
                                {
                                    bxx = "800";
                                }
                                else if (bxx == "92#无铅汽油")
                                {
                                    bxx = "A25";
                                }
                                else if (bxx == "95#无铅汽油")
                                {
                                    bxx = "A26";
                                }
                                // Cell 19 gets either the mapped code or the raw name. For
                                // example, 93#无铅汽油 becomes A22 and 生物柴油 becomes B25.
                                node.ChildNodes.Item(i).ChildNodes.Item(19).InnerText = bxx;//应税消费品类型
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n增值税成品油购销存明细表！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_cpygxcqkmxb");
                        node3.RemoveChild(node4);
                    }
                    //增值税预收发票抵扣清单
                    OD_BB_BSY yszzsfpdkqd = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 109, btcn);

                    bool yszzsyfpdkmxb1 = false;
                    yszzsyfpdkmxb1 = new OD_SB_Declare().IfExistsBxxSel(109, btcn);
                    if (yszzsyfpdkmxb1)
                    {
                        // Form 109 follows the same selection rule as forms 103 and 108: it is
                        // required when selected and removed when not.
                        if (yszzsfpdkqd != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsysfpdkqd/sbbhead");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsysfpdkqd/dkqdGrid");

                            iTotalCount = node.ChildNodes.Count;
                            List<OD_ZZ_YSFP> lstZZ_YSFP = BLLInstance.CreateOD_ZZ_YSFP().GetModelList("BXH=" + yszzsfpdkqd.BXH);

                            // Unlike the form 108 grid, every saved row is written here, including
                            // the last, so 3 saved rows give lines numbered 1 to 3.
                            for (int i = 0; i < lstZZ_YSFP.Count; i++)
                            {
                                if (i >= iTotalCount)
                                {
                                    node.AppendChild(node.ChildNodes.Item(0).CloneNode(true));
                                }

                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_YSFP[i].Fpzl.ToString();
                                // Cells 2 to 7 are always cleared. Only the invoice type and the
                                // amounts come from the saved rows.
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "";
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "";
                                node.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "";
                                node.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = "";
                                // Cells 8 to 10 take Kpje, Yfje and Jxse, the only amounts this
                                // sheet sends.
                                node.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lstZZ_YSFP[i].Kpje.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lstZZ_YSFP[i].Yfje.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lstZZ_YSFP[i].Jxse.ToString();
                            }

                        }
                        else
                        {

                            // The section is removed before the exception is thrown, but the throw
                            // abandons the document, so the removal has no effect on any output.
                            node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                            node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsysfpdkqd");
                            node3.RemoveChild(node4);
                            throw new Exception("你有选择要申报的报表没有保存！\r\n增值税成品油购销存明细表！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsysfpdkqd");
                        node3.RemoveChild(node4);
                    }
                    OD_BB_BSY dkdjstlsdkqd = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 110, btcn);
                    // Form 110 is handled like forms 103, 108 and 109: it is fetched first, then
                    // required when selected and removed when not.
                    bool BxxSel210 = new OD_SB_Declare().IfExistsBxxSel(110, btcn);
                    if (BxxSel210)
                    {
                        if (dkdjstlsdkqd != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dkdjsstyjksdkqd/sbbheadVO");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dkdjsstyjksdkqd/dkdjsstyjksdkqdGrid");
                            // For example, 4 saved rows run the loop for i = 0 to 2. Clones are
                            // appended at i = 1 and i = 2, giving three lines from a one-line
                            // template, and saved row 3 is not written.
                            List<OD_ZZ_FLZL5> lstZZ_FLZL5 = BLLInstance.CreateOD_ZZ_FLZL5().GetModelList("BXH=" + dkdjstlsdkqd.BXH);

                            // The last saved row is not written. From i = 1 on, each pass appends
                            // a clone before writing, so grid row i exists when it is filled.
                            for (int i = 0; i < lstZZ_FLZL5.Count - 1; i++)
                            {

                                if (i >= 1)
                                {
                                    node.AppendChild(node.ChildNodes.Item(0).CloneNode(true));
                                }

                                // Cell 0 takes SE, and cells 1 to 5 take DKDJPZBH, DKDJXM, ZSJGMC,
                                // KJRMC and KJRNSRSBH. No line number is written for this grid.
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_FLZL5[i].SE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_FLZL5[i].DKDJPZBH.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_FLZL5[i].DKDJXM.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_FLZL5[i].ZSJGMC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_FLZL5[i].KJRMC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_FLZL5[i].KJRNSRSBH.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n增值税附表五！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dkdjsstyjksdkqd");
                        node3.RemoveChild(node4);
                    }


                    //减免税申报明细表
                    OD_BB_BSY jmssbmx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, btcn);
                    // The exemption detail sheet (form 114) splits its rows by the section the form
                    // saved them under (JmType): 0 the tax-reduction rows, 1 the tax-exemption rows.
                    if (jmssbmx != null)
                    {

                        IOD_ZZ_Com_Jmmxb Biz_OD_ZZ_Com_Jmmxb = BLLInstance.CreateOD_ZZ_Com_Jmmxb();
                        List<OD_ZZ_Com_Jmmxb> modelList = Biz_OD_ZZ_Com_Jmmxb.GetModelList("BXH=" + jmssbmx.BXH);
                        List<OD_ZZ_Com_Jmmxb> Data = modelList.FindAll(p => (p.JmType == 0)).ToList();
                        // Every row was read with the same BXH filter, so ordering by BXH compares
                        // equal keys. LINQ's OrderBy is stable, so each list keeps the order
                        // GetModelList returned.
                        List<OD_ZZ_Com_Jmmxb> modelLists = Data.OrderBy(p => p.BXH).ToList();
                        List<OD_ZZ_Com_Jmmxb> Datas = modelList.FindAll(p => (p.JmType == 1)).ToList();
                        List<OD_ZZ_Com_Jmmxb> modelListss = Datas.OrderBy(q => q.BXH).ToList();
                        // The whole sheet is dropped when the second reduction row has no name,
                        // the second exemption row has a zero opening balance, and the third
                        // exemption row has no name. This needs at least 2 reduction rows and 3
                        // exemption rows, or indexing throws.
                        if (string.IsNullOrEmpty(modelLists[1].JmxzMC) && modelListss[1].QCYE == 0 && string.IsNullOrEmpty(modelListss[2].JmxzMC))
                        {
                            // Removing the section here skips both grids. Only the else branch
                            // below touches them.
                            node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                            node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsjmssbmxb");
                            node3.RemoveChild(node4);
                        }
                        else
                        {
                            xmlNodeList = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsjmssbmxb/zzsjmssbmxbjsxmGrid");
                            // One clone of the first row is inserted at the front for each named
                            // row among the first Count - 1 rows.
                            for (int i = 0; i < modelLists.Count - 1; i++)
                            {
                                // For example, with 5 reduction rows named on rows 0, 1 and 3, the
                                // loop checks rows 0 to 3 and adds three clones, giving 4 lines
                                // from a one-line template.
                                if (modelLists[i].JmxzMC.ToString() != "")
                                {
                                    xmlNodeList.InsertBefore(xmlNodeList.ChildNodes[0].Clone(), xmlNodeList.ChildNodes[0]);
                                }
                            }
                            // The while loop then tops the grid up to at least one line per saved
                            // row, so in the example above the 4 lines become 5.
                            while (xmlNodeList.ChildNodes.Count < modelLists.Count)
                            {
                                xmlNodeList.InsertBefore(xmlNodeList.ChildNodes[0].Clone(), xmlNodeList.ChildNodes[0]);
                            }
                            // The row number written is 1-based. From the second grid row on, the
                            // name is cut to at most its first 10 characters.
                            for (int i = modelLists.Count; i >= 1; i--)
                            {
                                xmlNodeList.ChildNodes[i - 1].ChildNodes[0].InnerText = (i).ToString();
                                xmlNodeList.ChildNodes[i - 1].ChildNodes[2].InnerText = modelLists[i - 1].QCYE.ToString();
                                xmlNodeList.ChildNodes[i - 1].ChildNodes[3].InnerText = modelLists[i - 1].BQFSE.ToString();
                                xmlNodeList.ChildNodes[i - 1].ChildNodes[4].InnerText = modelLists[i - 1].BQYDJSE.ToString();
                                xmlNodeList.ChildNodes[i - 1].ChildNodes[5].InnerText = modelLists[i - 1].BQSJDJSE.ToString();
                                xmlNodeList.ChildNodes[i - 1].ChildNodes[6].InnerText = modelLists[i - 1].QMYE.ToString();
                                if ((i + 1) > 2)
                                {
                                    str = modelLists[i - 1].JmxzMC.ToString();
                                    if (str != "")
                                    {
                                        // For example, a 14-character name is cut to its first 10
                                        // characters, and a 6-character name is written whole.
                                        xmlNodeList.ChildNodes[i - 1].ChildNodes[1].InnerText = str.Substring(0, Math.Min(10, str.Length));
                                    }
                                    else
                                    {
                                        xmlNodeList.ChildNodes[i - 1].ChildNodes[1].InnerText = str;
                                        // An unnamed row is removed right after it is filled.
                                        // Rows are filled from the last, so removal leaves the
                                        // rows still to be filled in place.
                                        doc.GetElementsByTagName("zzsjmssbmxbjsxmGrid").Item(0).RemoveChild(doc.GetElementsByTagName("zzsjmssbmxbjsxmGrid").Item(0).ChildNodes.Item(i - 1));
                                    }
                                }
                            }
                            xmlNodeList2 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsjmssbmxb/zzsjmssbmxbmsxmGrid");
                            // The exemption grid keeps its first three template rows. Clones of
                            // row 2 are inserted right after it for each named row among the first
                            // Count - 3 rows.
                            for (int i = 0; i < modelListss.Count - 3; i++)
                            {
                                // For example, with 6 exemption rows, the loop checks rows 0 to 2
                                // and adds a clone for each named one. The while loop below then
                                // tops the grid up to 6 lines.
                                if (modelListss[i].JmxzMC.ToString() != "")
                                {
                                    xmlNodeList2.InsertAfter(xmlNodeList2.ChildNodes[2].Clone(), xmlNodeList2.ChildNodes[2]);
                                }
                            }
                            while (xmlNodeList2.ChildNodes.Count < modelListss.Count)
                            {
                                xmlNodeList2.InsertAfter(xmlNodeList2.ChildNodes[2].Clone(), xmlNodeList2.ChildNodes[2]);
                            }
                            for (int i = modelListss.Count - 1; i >= 0; i--)
                            {
                                // Filling runs from the last line to the first, so removing line i
                                // below leaves the lower lines, which are still to be filled, at
                                // their indexes.
                                xmlNodeList2.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlNodeList2.ChildNodes[i].ChildNodes[2].InnerText = modelListss[i].QCYE.ToString();
                                xmlNodeList2.ChildNodes[i].ChildNodes[3].InnerText = modelListss[i].BQFSE.ToString();
                                xmlNodeList2.ChildNodes[i].ChildNodes[4].InnerText = modelListss[i].BQYDJSE.ToString();
                                xmlNodeList2.ChildNodes[i].ChildNodes[5].InnerText = modelListss[i].BQSJDJSE.ToString();
                                xmlNodeList2.ChildNodes[i].ChildNodes[6].InnerText = modelListss[i].QMYE.ToString();
                                // Only rows after the first three get the name from the data. The
                                // first three keep their template captions.
                                if ((i + 1) > 3)
                                {
                                    str2 = modelListss[i].JmxzMC.ToString();
                                    if (str2 != "")
                                    {
                                        xmlNodeList2.ChildNodes[i].ChildNodes[1].InnerText = str2.Substring(0, Math.Min(10, str2.Length));
                                    }
                                    else
                                    {
                                        xmlNodeList2.ChildNodes[i].ChildNodes[1].InnerText = str2;
                                        xmlNodeList2.RemoveChild(xmlNodeList2.ChildNodes.Item(i));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A missing form 114 removes the whole exemption section, with no
                        // selection check.
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsjmssbmxb");
                        node3.RemoveChild(node4);
                    }

                    // This section is always removed, on every path of this case.
                    node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                    node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_ygzsffxcsmxb");
                    node3.RemoveChild(node4);

                    #region 电信企业分支机构增值税汇总纳税信息传递单
                    // Each branch transfer sheet below (codes 7003 to 7008) follows the same rule:
                    // if selected, it must be saved; if not selected, it is removed.
                    OD_BB_BSY dhqyfzjgzzshznsxxcdd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, btcn);
                    // Form 7004 is checked before form 7003 below. Because the first throw ends
                    // the call, block order decides which unsaved sheet the error names when
                    // several are selected but not saved.
                    bool BxxSel7004 = new OD_SB_Declare().IfExistsBxxSel(7004, btcn);
                    if (BxxSel7004)
                    {
                        if (dhqyfzjgzzshznsxxcdd != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dxqyfzjgzzshznsxxcdd/sbbheadVO");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            // DX1 feeds the prepayment grid and DX2 the input-tax grid. Both are
                            // read with the form's key before either grid is touched.
                            List<OD_ZZ_CDD_DX1> lstZZ_CDD_DX1 = BLLInstance.CreateOD_ZZ_CDD_DX1().GetModelList("BXH=" + dhqyfzjgzzshznsxxcdd.BXH);
                            List<OD_ZZ_CDD_DX2> lstZZ_CDD_DX2 = BLLInstance.CreateOD_ZZ_CDD_DX2().GetModelList("BXH=" + dhqyfzjgzzshznsxxcdd.BXH);

                            node1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dxqyfzjgzzshznsxxcdd/dxyjnzzsqkGrid");
                            // The telecom prepayment grid is filled in place with no cloning. The
                            // template must already hold one row for each saved row.
                            for (int i = 0; i < lstZZ_CDD_DX1.Count; i++)
                            {
                                // Cells 0 to 9 take LC, XMMC, XSE, YSK, YZL, YJSE, CBXSE, SYSL,
                                // CBSE and BZ, so the line number in cell 0 comes from the saved
                                // row.
                                node1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_DX1[i].LC.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_DX1[i].XMMC.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_DX1[i].XSE.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_DX1[i].YSK.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_DX1[i].YZL.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_DX1[i].YJSE.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_CDD_DX1[i].CBXSE.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lstZZ_CDD_DX1[i].SYSL.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lstZZ_CDD_DX1[i].CBSE.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lstZZ_CDD_DX1[i].BZ.ToString();
                            }

                            node2 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dxqyfzjgzzshznsxxcdd/qdjxseqkGrid");
                            // Count - 2 clones plus the template row give Count - 1 grid rows.
                            // These match the Count - 1 rows the next loop fills, and the last
                            // saved row is not written.
                            for (int i = 0; i < lstZZ_CDD_DX2.Count - 2; i++)
                            {
                                node2.InsertAfter(node2.ChildNodes.Item(0).Clone(), node2.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_DX2.Count - 1; i++)
                            {
                                // Cells 0 to 6 take LC, RZ, SKSB, JXSE, JE, PZZLMC and BZ.
                                node2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_DX2[i].LC.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_DX2[i].RZ.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_DX2[i].SKSB.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_DX2[i].JXSE.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_DX2[i].JE.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_DX2[i].PZZLMC.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_CDD_DX2[i].BZ.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n电信企业分支机构增值税汇总纳税信息传递单！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dxqyfzjgzzshznsxxcdd");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region 电力企业增值税销项税额和进项税额传递单
                    OD_BB_BSY dlqyzzsxxsehjxsecdd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, btcn);
                    bool BxxSel7003 = new OD_SB_Declare().IfExistsBxxSel(7003, btcn);
                    if (BxxSel7003)
                    {
                        if (dlqyzzsxxsehjxsecdd != null)
                        {
                            // All four tables are read before anything is written. DL2 and DL3
                            // fill the two grids and their totals, and DL1 and DL4 each supply
                            // only their first row to the summary form.
                            List<OD_ZZ_CDD_DL1> lstZZ_CDD_DL1 = BLLInstance.CreateOD_ZZ_CDD_DL1().GetModelList("BXH=" + dlqyzzsxxsehjxsecdd.BXH);
                            List<OD_ZZ_CDD_DL2> lstZZ_CDD_DL2 = BLLInstance.CreateOD_ZZ_CDD_DL2().GetModelList("BXH=" + dlqyzzsxxsehjxsecdd.BXH);
                            List<OD_ZZ_CDD_DL3> lstZZ_CDD_DL3 = BLLInstance.CreateOD_ZZ_CDD_DL3().GetModelList("BXH=" + dlqyzzsxxsehjxsecdd.BXH);
                            List<OD_ZZ_CDD_DL4> lstZZ_CDD_DL4 = BLLInstance.CreateOD_ZZ_CDD_DL4().GetModelList("BXH=" + dlqyzzsxxsehjxsecdd.BXH);

                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd/sbbhead");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd/xxGrid");
                            // Count - 1 clones are inserted after row 0, so the grid ends with
                            // exactly Count rows for the sales table.
                            for (int i = 0; i < lstZZ_CDD_DL2.Count - 1; i++)
                            {
                                node.InsertAfter(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_DL2.Count; i++)
                            {
                                // Cells 0 to 6 take LC, XSDL, DJ, SDSR, QZBZSEJWFY, YSJWFY and
                                // DESLHZSL.
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_DL2[i].LC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_DL2[i].XSDL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_DL2[i].DJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_DL2[i].SDSR.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_DL2[i].QZBZSEJWFY.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_DL2[i].YSJWFY.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_CDD_DL2[i].DESLHZSL.ToString();
                            }

                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd/jxGrid");
                            // jxGrid grows the same way, one line per DL3 row. Cells 0 to 5 take
                            // LC, BQFSJX, FSHWY, FZCSS, ZR and BQSJDKJX.
                            for (int i = 0; i < lstZZ_CDD_DL3.Count - 1; i++)
                            {
                                node.InsertAfter(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_DL3.Count; i++)
                            {
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_DL3[i].LC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_DL3[i].BQFSJX.ToString();//本期发生进项
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_DL3[i].FSHWY.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_DL3[i].FZCSS.ToString();//非正常损失
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_DL3[i].ZR.ToString();//转入固定资产、无形资产、不动产
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_DL3[i].BQSJDKJX.ToString();//本期实际抵扣进项
                            }

                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd/skzsForm");

                            // The summary form repeats the column totals of the two grids, each
                            // summed as a double. For example, sales volumes of 100 and 250 give
                            // 350 in cell 2.
                            double skzsForm1 = 0;
                            // Each total covers every DL2 row, the same rows written to xxGrid, so
                            // the summary matches the grid. With no rows, a total stays 0.
                            for (int i = 0; i < lstZZ_CDD_DL2.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL2[i].XSDL;
                                skzsForm1 += iTemp;
                            }
                            double skzsForm2 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL2.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL2[i].DJ;
                                skzsForm2 += iTemp;
                            }
                            double skzsForm3 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL2.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL2[i].SDSR;
                                skzsForm3 += iTemp;
                            }
                            double skzsForm4 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL2.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL2[i].QZBZSEJWFY;
                                skzsForm4 += iTemp;
                            }
                            double skzsForm5 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL2.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL2[i].YSJWFY;
                                skzsForm5 += iTemp;
                            }
                            double skzsForm6 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL2.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL2[i].DESLHZSL;
                                skzsForm6 += iTemp;
                            }
                            // Totals 7 to 11 sum the DL3 columns written to jxGrid and go to
                            // summary cells 8 to 12.
                            double skzsForm7 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL3.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL3[i].BQFSJX;
                                skzsForm7 += iTemp;
                            }
                            double skzsForm8 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL3.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL3[i].FSHWY;
                                skzsForm8 += iTemp;
                            }
                            double skzsForm9 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL3.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL3[i].FZCSS;
                                skzsForm9 += iTemp;
                            }
                            double skzsForm10 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL3.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL3[i].ZR;
                                skzsForm10 += iTemp;
                            }
                            double skzsForm11 = 0;
                            for (int i = 0; i < lstZZ_CDD_DL3.Count; i++)
                            {
                                double iTemp = (double)lstZZ_CDD_DL3[i].BQSJDKJX;
                                skzsForm11 += iTemp;
                            }

                            // Cell 0 of the summary form is always cleared. Cell 1 comes from the
                            // first row of table one, and cells 13 to 16 come from the first row
                            // of table four.
                            node.ChildNodes.Item(0).InnerText = "";
                            // Only DL1 row 0 is read. With no DL1 rows, this throws after both
                            // grids have been filled, and the throw discards the document.
                            node.ChildNodes.Item(1).InnerText = lstZZ_CDD_DL1[0].SLSDLJT.ToString();
                            node.ChildNodes.Item(2).InnerText = skzsForm1.ToString();
                            node.ChildNodes.Item(3).InnerText = skzsForm2.ToString();
                            node.ChildNodes.Item(4).InnerText = skzsForm3.ToString();
                            node.ChildNodes.Item(5).InnerText = skzsForm4.ToString();
                            node.ChildNodes.Item(6).InnerText = skzsForm5.ToString();
                            node.ChildNodes.Item(7).InnerText = skzsForm6.ToString();
                            node.ChildNodes.Item(8).InnerText = skzsForm7.ToString();
                            node.ChildNodes.Item(9).InnerText = skzsForm8.ToString();
                            node.ChildNodes.Item(10).InnerText = skzsForm9.ToString();
                            node.ChildNodes.Item(11).InnerText = skzsForm10.ToString();
                            node.ChildNodes.Item(12).InnerText = skzsForm11.ToString();


                            // Cells 13 to 16 take BQYJZZS, BQYJZZSH, BQQJZZS and BNLJJNZZS from
                            // DL4 row 0, which must exist.
                            node.ChildNodes.Item(13).InnerText = lstZZ_CDD_DL4[0].BQYJZZS.ToString();
                            node.ChildNodes.Item(14).InnerText = lstZZ_CDD_DL4[0].BQYJZZSH.ToString();
                            node.ChildNodes.Item(15).InnerText = lstZZ_CDD_DL4[0].BQQJZZS.ToString();
                            node.ChildNodes.Item(16).InnerText = lstZZ_CDD_DL4[0].BNLJJNZZS.ToString();
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n电力企业增值税销项税额和进项税额传递单！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region 航空运输企业分支机构传递单
                    OD_BB_BSY hqysqyfzjgcdd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7005, btcn);
                    bool BxxSel7005 = new OD_SB_Declare().IfExistsBxxSel(7005, btcn);
                    if (BxxSel7005)
                    {
                        if (hqysqyfzjgcdd != null)
                        {
                            // HK1 fills the prepayment grid and HK2 the input-tax grid. Both are
                            // read before the header is written.
                            List<OD_ZZ_CDD_HK1> lstZZ_CDD_HK1 = BLLInstance.CreateOD_ZZ_CDD_HK1().GetModelList("BXH=" + hqysqyfzjgcdd.BXH);
                            List<OD_ZZ_CDD_HK2> lstZZ_CDD_HK2 = BLLInstance.CreateOD_ZZ_CDD_HK2().GetModelList("BXH=" + hqysqyfzjgcdd.BXH);

                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/hqysqyfzjgcdd/sbbhead");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            node1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/hqysqyfzjgcdd/yjnzzsqkGrid");
                            for (int i = 0; i < lstZZ_CDD_HK1.Count - 1; i++)
                            {
                                node1.InsertAfter(node1.ChildNodes.Item(0).Clone(), node1.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_HK1.Count; i++)
                            {
                                // In the airline prepayment grid, the last saved row uses its own
                                // item name and an empty remark. Rows 0 to 2 get fixed item names
                                // instead. Any middle row from index 3 up to the second-to-last is
                                // left as cloned.
                                if (i == lstZZ_CDD_HK1.Count - 1)
                                {
                                    // The last-row test comes first. With 2 saved rows, row 1
                                    // takes this branch, so the 有形 caption is never written. With
                                    // 1 row, row 0 takes it, so 交通 is not written.
                                    node1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_HK1[i].ZSXM.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_HK1[i].XSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_HK1[i].YZL.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_HK1[i].YJSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_HK1[i].BJSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "";  //备注
                                }
                                else if (i == 0)
                                {
                                    // In every branch, cells 1 to 4 take XSE, YZL, YJSE and BJSE.
                                    // Only cell 0 and the remark in cell 5 differ between
                                    // branches.
                                    node1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "交通";
                                    node1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_HK1[i].XSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_HK1[i].YZL.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_HK1[i].YJSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_HK1[i].BJSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_HK1[i].BZ.ToString();  //备注
                                }
                                else if (i == 1)
                                {
                                    node1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "有形";
                                    node1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_HK1[i].XSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_HK1[i].YZL.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_HK1[i].YJSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_HK1[i].BJSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_HK1[i].BZ.ToString();  //备注
                                }
                                else if (i == 2)
                                {
                                    node1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "其他";
                                    node1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_HK1[i].XSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_HK1[i].YZL.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_HK1[i].YJSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_HK1[i].BJSE.ToString();
                                    node1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_HK1[i].BZ.ToString();  //备注
                                }
                            }

                            node2 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/hqysqyfzjgcdd/qdjxseqkGrid");
                            for (int i = 0; i < lstZZ_CDD_HK2.Count - 1; i++)
                            {
                                node2.InsertAfter(node2.ChildNodes.Item(0).Clone(), node2.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_HK2.Count; i++)
                            {
                                // The first cell of each airline input-tax row is always cleared.
                                node2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "";
                                // Cells 1 to 5 take FPDM, JE, JXSE, RZ and BZ.
                                node2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_HK2[i].FPDM.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_HK2[i].JE.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_HK2[i].JXSE.ToString();

                                node2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_HK2[i].RZ.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_HK2[i].BZ.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n航空运输企业分支机构传递单！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/hqysqyfzjgcdd");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region 汇总纳税企业通用传递单
                    OD_BB_BSY hznsqytycdd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, btcn);
                    bool BxxSel7006 = new OD_SB_Declare().IfExistsBxxSel(7006, btcn);
                    if (BxxSel7006)
                    {
                        if (hznsqytycdd != null)
                        {
                            // HZ1 supplies only the form block, HZ2 the sales grid and HZ3 the
                            // input grid.
                            List<OD_ZZ_CDD_HZ1> lstZZ_CDD_HZ1 = BLLInstance.CreateOD_ZZ_CDD_HZ1().GetModelList("BXH=" + hznsqytycdd.BXH);
                            List<OD_ZZ_CDD_HZ2> lstZZ_CDD_HZ2 = BLLInstance.CreateOD_ZZ_CDD_HZ2().GetModelList("BXH=" + hznsqytycdd.BXH);
                            List<OD_ZZ_CDD_HZ3> lstZZ_CDD_HZ3 = BLLInstance.CreateOD_ZZ_CDD_HZ3().GetModelList("BXH=" + hznsqytycdd.BXH);

                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/sbbhead");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            node1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/hznsqytycddxxGrid");
                            for (int i = 0; i < lstZZ_CDD_HZ2.Count - 1; i++)
                            {
                                node1.InsertAfter(node1.ChildNodes.Item(0).Clone(), node1.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_HZ2.Count; i++)
                            {
                                // Cells 0 to 7 take LC, YJSK, FPSK, YNSE, YZL, YSXSSR, YSXM and
                                // YSXMDM.
                                node1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_HZ2[i].LC.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_HZ2[i].YJSK.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_HZ2[i].FPSK.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_HZ2[i].YNSE.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_HZ2[i].YZL.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_HZ2[i].YSXSSR.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_CDD_HZ2[i].YSXM.ToString();
                                node1.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lstZZ_CDD_HZ2[i].YSXMDM.ToString();
                            }

                            node2 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/hznsqytycddjxGrid");
                            for (int i = 0; i < lstZZ_CDD_HZ3.Count - 1; i++)
                            {
                                node2.InsertAfter(node2.ChildNodes.Item(0).Clone(), node2.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_HZ3.Count; i++)
                            {
                                // Cells 0 to 6 take LC, BQFSJX, MSHWY, FZCSS, QT, XJ and BQSJDKE,
                                // one line per HZ3 row.
                                node2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_HZ3[i].LC.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_HZ3[i].BQFSJX.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_HZ3[i].MSHWY.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_HZ3[i].FZCSS.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_HZ3[i].QT.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_HZ3[i].XJ.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_CDD_HZ3[i].BQSJDKE.ToString();
                            }

                            // The legal representative, phone, address, bank and account come from
                            // the first row of HZ1.
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/hznsqytycddForm");
                            // HZ1 must have at least one row, or this throws after both grids have
                            // been filled.
                            node.ChildNodes.Item(0).InnerText = lstZZ_CDD_HZ1[0].FDDBRXM.ToString();
                            node.ChildNodes.Item(1).InnerText = lstZZ_CDD_HZ1[0].LXDH.ToString();
                            node.ChildNodes.Item(2).InnerText = lstZZ_CDD_HZ1[0].YYDZ.ToString();
                            node.ChildNodes.Item(3).InnerText = lstZZ_CDD_HZ1[0].KHYH.ToString();
                            node.ChildNodes.Item(4).InnerText = lstZZ_CDD_HZ1[0].YHZH.ToString();
                            node.ChildNodes.Item(5).InnerText = lstZZ_CDD_HZ1[0].DUHM.ToString();

                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/slxx");
                            // Child 0 of the slxx node is left as the template has it. Children 1
                            // and 2 get the tax office code and today's date.
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
                            node.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n汇总纳税企业通用传递单！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region 邮政企业分支机构增值税汇总纳税信息传递单
                    OD_BB_BSY yzqyfzjgzzszhznsxxcdd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7008, btcn);
                    bool BxxSel7008 = new OD_SB_Declare().IfExistsBxxSel(7008, btcn);
                    if (BxxSel7008)
                    {
                        if (yzqyfzjgzzszhznsxxcdd != null)
                        {
                            // YZ1 feeds the flat prepayment form by fixed indexes, and YZ2 feeds
                            // the input-tax grid.
                            List<OD_ZZ_CDD_YZ1> lstZZ_CDD_YZ1 = BLLInstance.CreateOD_ZZ_CDD_YZ1().GetModelList("BXH=" + yzqyfzjgzzszhznsxxcdd.BXH);
                            List<OD_ZZ_CDD_YZ2> lstZZ_CDD_YZ2 = BLLInstance.CreateOD_ZZ_CDD_YZ2().GetModelList("BXH=" + yzqyfzjgzzszhznsxxcdd.BXH);

                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_yzqyfzjgzzshznsxxcdd/sbbheadVO");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间
                            //增值税预缴情况
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_yzqyfzjgzzshznsxxcdd/zzsybnsrsb_yjnzzsqkForm");
                            // The postal prepayment form is one flat list of 50 cells filled from
                            // fixed saved rows (9, 7, 6, 5, 4, 2 and 1). For rows 2 and 1 the
                            // column order is reversed. Row 3 and row 8 are not used, and at least
                            // 10 rows are needed.
                            node.ChildNodes.Item(0).InnerText = lstZZ_CDD_YZ1[9].XSE.ToString();
                            // Saved rows 7, 6, 5 and 4 each take eight cells in the order BZ, YDK,
                            // XSE, YZL, YJSE, CBXSE, SYSL, CBSE. Row 7 fills cells 1 to 8, row 6
                            // cells 9 to 16, row 5 cells 17 to 24 and row 4 cells 25 to 32.
                            node.ChildNodes.Item(1).InnerText = lstZZ_CDD_YZ1[7].BZ.ToString();
                            node.ChildNodes.Item(2).InnerText = lstZZ_CDD_YZ1[7].YDK.ToString();
                            node.ChildNodes.Item(3).InnerText = lstZZ_CDD_YZ1[7].XSE.ToString();
                            node.ChildNodes.Item(4).InnerText = lstZZ_CDD_YZ1[7].YZL.ToString();
                            node.ChildNodes.Item(5).InnerText = lstZZ_CDD_YZ1[7].YJSE.ToString();
                            node.ChildNodes.Item(6).InnerText = lstZZ_CDD_YZ1[7].CBXSE.ToString();
                            node.ChildNodes.Item(7).InnerText = lstZZ_CDD_YZ1[7].SYSL.ToString();
                            node.ChildNodes.Item(8).InnerText = lstZZ_CDD_YZ1[7].CBSE.ToString();
                            node.ChildNodes.Item(9).InnerText = lstZZ_CDD_YZ1[6].BZ.ToString();
                            node.ChildNodes.Item(10).InnerText = lstZZ_CDD_YZ1[6].YDK.ToString();
                            node.ChildNodes.Item(11).InnerText = lstZZ_CDD_YZ1[6].XSE.ToString();
                            node.ChildNodes.Item(12).InnerText = lstZZ_CDD_YZ1[6].YZL.ToString();
                            node.ChildNodes.Item(13).InnerText = lstZZ_CDD_YZ1[6].YJSE.ToString();
                            node.ChildNodes.Item(14).InnerText = lstZZ_CDD_YZ1[6].CBXSE.ToString();
                            node.ChildNodes.Item(15).InnerText = lstZZ_CDD_YZ1[6].SYSL.ToString();
                            node.ChildNodes.Item(16).InnerText = lstZZ_CDD_YZ1[6].CBSE.ToString();
                            node.ChildNodes.Item(17).InnerText = lstZZ_CDD_YZ1[5].BZ.ToString();
                            node.ChildNodes.Item(18).InnerText = lstZZ_CDD_YZ1[5].YDK.ToString();
                            node.ChildNodes.Item(19).InnerText = lstZZ_CDD_YZ1[5].XSE.ToString();
                            node.ChildNodes.Item(20).InnerText = lstZZ_CDD_YZ1[5].YZL.ToString();
                            node.ChildNodes.Item(21).InnerText = lstZZ_CDD_YZ1[5].YJSE.ToString();
                            node.ChildNodes.Item(22).InnerText = lstZZ_CDD_YZ1[5].CBXSE.ToString();
                            node.ChildNodes.Item(23).InnerText = lstZZ_CDD_YZ1[5].SYSL.ToString();
                            node.ChildNodes.Item(24).InnerText = lstZZ_CDD_YZ1[5].CBSE.ToString();
                            node.ChildNodes.Item(25).InnerText = lstZZ_CDD_YZ1[4].BZ.ToString();
                            node.ChildNodes.Item(26).InnerText = lstZZ_CDD_YZ1[4].YDK.ToString();
                            node.ChildNodes.Item(27).InnerText = lstZZ_CDD_YZ1[4].XSE.ToString();
                            node.ChildNodes.Item(28).InnerText = lstZZ_CDD_YZ1[4].YZL.ToString();
                            node.ChildNodes.Item(29).InnerText = lstZZ_CDD_YZ1[4].YJSE.ToString();
                            node.ChildNodes.Item(30).InnerText = lstZZ_CDD_YZ1[4].CBXSE.ToString();
                            node.ChildNodes.Item(31).InnerText = lstZZ_CDD_YZ1[4].SYSL.ToString();
                            node.ChildNodes.Item(32).InnerText = lstZZ_CDD_YZ1[4].CBSE.ToString();
                            // Rows 2 and 1 keep BZ first, then run CBSE, SYSL, CBXSE, YJSE, YZL,
                            // YDK and XSE. Row 2 fills cells 33 to 40 and row 1 cells 41 to 48.
                            node.ChildNodes.Item(33).InnerText = lstZZ_CDD_YZ1[2].BZ.ToString();
                            node.ChildNodes.Item(34).InnerText = lstZZ_CDD_YZ1[2].CBSE.ToString();
                            node.ChildNodes.Item(35).InnerText = lstZZ_CDD_YZ1[2].SYSL.ToString();
                            node.ChildNodes.Item(36).InnerText = lstZZ_CDD_YZ1[2].CBXSE.ToString();
                            node.ChildNodes.Item(37).InnerText = lstZZ_CDD_YZ1[2].YJSE.ToString();
                            node.ChildNodes.Item(38).InnerText = lstZZ_CDD_YZ1[2].YZL.ToString();
                            node.ChildNodes.Item(39).InnerText = lstZZ_CDD_YZ1[2].YDK.ToString();
                            node.ChildNodes.Item(40).InnerText = lstZZ_CDD_YZ1[2].XSE.ToString();
                            node.ChildNodes.Item(41).InnerText = lstZZ_CDD_YZ1[1].BZ.ToString();
                            node.ChildNodes.Item(42).InnerText = lstZZ_CDD_YZ1[1].CBSE.ToString();
                            node.ChildNodes.Item(43).InnerText = lstZZ_CDD_YZ1[1].SYSL.ToString();
                            node.ChildNodes.Item(44).InnerText = lstZZ_CDD_YZ1[1].CBXSE.ToString();
                            node.ChildNodes.Item(45).InnerText = lstZZ_CDD_YZ1[1].YJSE.ToString();
                            node.ChildNodes.Item(46).InnerText = lstZZ_CDD_YZ1[1].YZL.ToString();
                            node.ChildNodes.Item(47).InnerText = lstZZ_CDD_YZ1[1].YDK.ToString();
                            node.ChildNodes.Item(48).InnerText = lstZZ_CDD_YZ1[1].XSE.ToString();
                            // The last cell takes the tax office code from the company profile
                            // rather than from a saved row.
                            node.ChildNodes.Item(49).InnerText = PublicInfo.Sys_Comp.FxZgswjDm;

                            //清单进项税额情况
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_yzqyfzjgzzshznsxxcdd/zzsybnsrsb_qdjxseqkGrid");
                            // As in the telecom sheet, Count - 1 rows are filled and the last
                            // saved row is left out.
                            for (int i = 0; i < lstZZ_CDD_YZ2.Count - 2; i++)
                            {
                                // For example, 5 YZ2 rows give 3 clones and 4 lines, filled from
                                // rows 0 to 3.
                                node.InsertAfter(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_YZ2.Count - 1; i++)
                            {
                                // Cells 0 to 5 take LC, PZZL, JE, JXSE, RZ and BZ.
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_YZ2[i].LC.ToString();  //栏次
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_YZ2[i].PZZL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_YZ2[i].JE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_YZ2[i].JXSE.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_YZ2[i].RZ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_CDD_YZ2[i].BZ.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n 邮政企业分支机构增值税汇总纳税信息传递单！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_yzqyfzjgzzshznsxxcdd");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region 铁道运输企业分支机构增值税汇总纳税信息传递单
                    OD_BB_BSY tlysqyfzjgzzshznsxxcdd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7007, btcn);
                    bool BxxSel7007 = new OD_SB_Declare().IfExistsBxxSel(7007, btcn);
                    if (BxxSel7007)
                    {
                        if (tlysqyfzjgzzshznsxxcdd != null)
                        {
                            // TL1 supplies two fixed rows to the prepayment list, and TL2 feeds
                            // the input-tax grid.
                            List<OD_ZZ_CDD_TL1> lstZZ_CDD_TL1 = BLLInstance.CreateOD_ZZ_CDD_TL1().GetModelList("BXH=" + tlysqyfzjgzzshznsxxcdd.BXH);
                            List<OD_ZZ_CDD_TL2> lstZZ_CDD_TL2 = BLLInstance.CreateOD_ZZ_CDD_TL2().GetModelList("BXH=" + tlysqyfzjgzzshznsxxcdd.BXH);

                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_tlysqyfzjgzzshznsxxcdd/sbbheadVO");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            //增值税预缴情况
                            node1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_tlysqyfzjgzzshznsxxcdd/yjnzzsqkGrid/yjnzzskGridlb");
                            // The railway prepayment cells 0 to 13 hold two saved rows of seven
                            // values each.
                            node1.ChildNodes.Item(0).InnerText = lstZZ_CDD_TL1[0].TLJSJJ.ToString();
                            // Each block of seven cells runs TLJSJJ, CBSE, SL, CBXSE, YJSE, YZL
                            // and XSE. Row 0 fills cells 0 to 6 and row 1 fills cells 7 to 13, so
                            // at least two rows are needed and rows after index 1 are not read.
                            node1.ChildNodes.Item(1).InnerText = lstZZ_CDD_TL1[0].CBSE.ToString();
                            node1.ChildNodes.Item(2).InnerText = lstZZ_CDD_TL1[0].SL.ToString();
                            node1.ChildNodes.Item(3).InnerText = lstZZ_CDD_TL1[0].CBXSE.ToString();
                            node1.ChildNodes.Item(4).InnerText = lstZZ_CDD_TL1[0].YJSE.ToString();
                            node1.ChildNodes.Item(5).InnerText = lstZZ_CDD_TL1[0].YZL.ToString();
                            node1.ChildNodes.Item(6).InnerText = lstZZ_CDD_TL1[0].XSE.ToString();
                            node1.ChildNodes.Item(7).InnerText = lstZZ_CDD_TL1[1].TLJSJJ.ToString();
                            node1.ChildNodes.Item(8).InnerText = lstZZ_CDD_TL1[1].CBSE.ToString();
                            node1.ChildNodes.Item(9).InnerText = lstZZ_CDD_TL1[1].SL.ToString();
                            node1.ChildNodes.Item(10).InnerText = lstZZ_CDD_TL1[1].CBXSE.ToString();
                            node1.ChildNodes.Item(11).InnerText = lstZZ_CDD_TL1[1].YJSE.ToString();
                            node1.ChildNodes.Item(12).InnerText = lstZZ_CDD_TL1[1].YZL.ToString();
                            node1.ChildNodes.Item(13).InnerText = lstZZ_CDD_TL1[1].XSE.ToString();

                            //清单进项税额情况
                            node2 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_tlysqyfzjgzzshznsxxcdd/qdjxseqkGrid");
                            // Unlike the telecom and postal sheets, every TL2 row is written, one
                            // line each.
                            for (int i = 0; i < lstZZ_CDD_TL2.Count - 1; i++)
                            {
                                node2.InsertAfter(node2.ChildNodes.Item(0).Clone(), node2.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < lstZZ_CDD_TL2.Count; i++)
                            {
                                // Cells 0 to 4 take FPDM, JE, RZ, JXSE and BZ.
                                node2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_CDD_TL2[i].FPDM.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_CDD_TL2[i].JE.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_CDD_TL2[i].RZ.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_CDD_TL2[i].JXSE.ToString();
                                node2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_CDD_TL2[i].BZ.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n铁路运输企业分支机构增值税汇总纳税信息传递单！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_tlysqyfzjgzzshznsxxcdd");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region E12  附件1:农产品核定扣除增值税进项税额计算表(汇总表) ZZSYBNSRSB_NCPHDKZZSJXSEJSB
                    OD_BB_BSY ncphdkczzsjxsejsb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 125, btcn);
                    // Forms 125 to 129 below each follow the same rule: required when selected and
                    // removed when not.
                    bool BxxSel125 = new OD_SB_Declare().IfExistsBxxSel(125, btcn);
                    if (BxxSel125)
                    {
                        if (ncphdkczzsjxsejsb != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_ncphdkczzsjxsejsb/sbbheadVO");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            // The path ends at the lb VO node, so its children are the eight cells
                            // themselves, and at least four saved rows are needed.
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_ncphdkczzsjxsejsb/ncphdkczzsjxsejsbGrid/ncphdkczzsjxsejsbGridlbVO");
                            List<OD_ZZ_Hdkcsbbfj1> lstZZ_Hdkcsbbfj1 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj1().GetModelList("BXH=" + ncphdkczzsjxsejsb.BXH);
                            // The agricultural summary cells take saved rows 3, 2, 1 and 0 in that
                            // order, as a remark and a tax value for each.
                            node.ChildNodes.Item(0).InnerText = lstZZ_Hdkcsbbfj1[3].BZ.ToString();
                            node.ChildNodes.Item(1).InnerText = lstZZ_Hdkcsbbfj1[3].DQYXDKNCPZZSJXSE.ToString();
                            node.ChildNodes.Item(2).InnerText = lstZZ_Hdkcsbbfj1[2].BZ.ToString();
                            node.ChildNodes.Item(3).InnerText = lstZZ_Hdkcsbbfj1[2].DQYXDKNCPZZSJXSE.ToString();
                            node.ChildNodes.Item(4).InnerText = lstZZ_Hdkcsbbfj1[1].BZ.ToString();
                            node.ChildNodes.Item(5).InnerText = lstZZ_Hdkcsbbfj1[1].DQYXDKNCPZZSJXSE.ToString();
                            node.ChildNodes.Item(6).InnerText = lstZZ_Hdkcsbbfj1[0].BZ.ToString();
                            node.ChildNodes.Item(7).InnerText = lstZZ_Hdkcsbbfj1[0].DQYXDKNCPZZSJXSE.ToString();
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n附件1农产品核定扣除增值税进项税额计算表（汇总表）！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_ncphdkczzsjxsejsb");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region E8  附件2：投入产出法核定农产品增值税进项税额计算表
                    OD_BB_BSY nhdntscfzsnww = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 126, btcn);
                    bool BxxSel126 = new OD_SB_Declare().IfExistsBxxSel(126, btcn);
                    if (BxxSel126)
                    {
                        if (nhdntscfzsnww != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hqysqyfzjgcdd/sbbhead");
                            // The header and grid come from zzssyyybnsr_hqysqyfzjgcdd, which is
                            // also the section removed when form 126 is not selected.
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hqysqyfzjgcdd/trccfhdncpzzsjxseGrid");
                            List<OD_ZZ_Hdkcsbbfj2> lstZZ_Hdkcsbbfj2 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj2().GetModelList("BXH=" + nhdntscfzsnww.BXH.ToString());
                            // Here iTotalCount is the saved-row count. The clone loop runs Count -
                            // 2 times and the fill loop Count - 1 times, so with 5 rows three
                            // clones give 4 lines for rows 0 to 3, and row 4 is not written.
                            iTotalCount = lstZZ_Hdkcsbbfj2.Count;
                            //行
                            for (int i = 1; i < iTotalCount - 1; i++)
                            {
                                node.InsertAfter(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < iTotalCount - 1; i++)
                            {
                                // Cells 0 to 11 take LC, CPMC, HYNCPMC, HDDXHSL, QCKCNCPSL,
                                // QCPJSJ, DQGJNCPSL, DQMJ, PJGMDJ, DQXSHWSL, KCL and
                                // DQYXDKNCPJXSE.
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_Hdkcsbbfj2[i].LC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_Hdkcsbbfj2[i].CPMC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_Hdkcsbbfj2[i].HYNCPMC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_Hdkcsbbfj2[i].HDDXHSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_Hdkcsbbfj2[i].QCKCNCPSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_Hdkcsbbfj2[i].QCPJSJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_Hdkcsbbfj2[i].DQGJNCPSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lstZZ_Hdkcsbbfj2[i].DQMJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lstZZ_Hdkcsbbfj2[i].PJGMDJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lstZZ_Hdkcsbbfj2[i].DQXSHWSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lstZZ_Hdkcsbbfj2[i].KCL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lstZZ_Hdkcsbbfj2[i].DQYXDKNCPJXSE.ToString();
                            }

                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n 附件2投入产出法核定农产品增值税进项税额计算表！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hqysqyfzjgcdd");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region E9 附件3：成本法核定农产品增值税进项税额计算表  ZZSSYYYBNSR_CBFHDCCPZZSJXSEJSB
                    OD_BB_BSY chdscpzzsjxsejsb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 127, btcn);
                    bool BxxSel127 = new OD_SB_Declare().IfExistsBxxSel(127, btcn);
                    if (BxxSel127)
                    {
                        if (chdscpzzsjxsejsb != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_cbfhdccpzzsjxsejsb/sbbheadVO");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_cbfhdccpzzsjxsejsb/zzsybnsrsb_cbfhdccpzzsjxsejsbbwGrid");
                            List<OD_ZZ_Hdkcsbbfj3> lstZZ_Hdkcsbbfj3 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj3().GetModelList("BXH=" + chdscpzzsjxsejsb.BXH.ToString());
                            // The counting is the same as for form 126: Count - 2 clones and Count
                            // - 1 filled lines, so the last saved row is not written.
                            iTotalCount = lstZZ_Hdkcsbbfj3.Count;
                            for (int i = 1; i < iTotalCount - 1; i++)
                            {
                                node.InsertAfter(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < iTotalCount - 1; i++)
                            {
                                // The cost-method grid is written with columns in reverse order.
                                // Cell 5 holds the row number and cell 0 holds the input tax.
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_Hdkcsbbfj3[i].LC.ToString();
                                // Cells 4 to 1 take CPMC, KCL, DQZYYWCB and NCPHYL, continuing the
                                // reverse order between the row number in cell 5 and the tax in
                                // cell 0.
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_Hdkcsbbfj3[i].CPMC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_Hdkcsbbfj3[i].KCL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_Hdkcsbbfj3[i].DQZYYWCB.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_Hdkcsbbfj3[i].NCPHYL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_Hdkcsbbfj3[i].DQYXDLNCPJXSE.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n附件3成本法核定农产品增值税进项税额计算表！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_cbfhdccpzzsjxsejsb");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region E11 附件4：购进农产品直接销售核定农产品增值税进项税额计算表 ZZSSYYYBNSR_GJNCPZJXSHDNCPZZSJXSEJSB
                    OD_BB_BSY gjncpzjxshdncpzzsjxsejsbpz = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 128, btcn);
                    bool blGjncpzjxshdncpzzsjxsejsb = new OD_SB_Declare().IfExistsBxxSel(128, btcn);
                    if (blGjncpzjxshdncpzzsjxsejsb)
                    {
                        if (gjncpzjxshdncpzzsjxsejsbpz != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpzjxshdncpzzsjxsejsb/sbbhead");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpzjxshdncpzzsjxsejsb/gjncpzjxshdncpzzsjxseGrid");
                            List<OD_ZZ_Hdkcsbbfj4> lstZZ_Hdkcsbbfj4 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj4().GetModelList("BXH=" + gjncpzjxshdncpzzsjxsejsbpz.BXH.ToString());
                            // The counting is the same again. For example, 3 saved rows give one
                            // clone and 2 lines, for rows 0 and 1.
                            iTotalCount = lstZZ_Hdkcsbbfj4.Count;
                            for (int i = 1; i < iTotalCount - 1; i++)
                            {
                                node.InsertAfter(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < iTotalCount - 1; i++)
                            {
                                // Cells 0 to 12 take LC, CPMC, DQXSNCPSL, SHSL, NCPGJSL, SHL,
                                // QCKCNCPSL, QCPJMJ, DQGJNCPSL, DQMJ, NCPPJGMDJ, KCL and
                                // DQYXDKNCPJXSE.
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_Hdkcsbbfj4[i].LC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_Hdkcsbbfj4[i].CPMC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_Hdkcsbbfj4[i].DQXSNCPSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_Hdkcsbbfj4[i].SHSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_Hdkcsbbfj4[i].NCPGJSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_Hdkcsbbfj4[i].SHL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_Hdkcsbbfj4[i].QCKCNCPSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lstZZ_Hdkcsbbfj4[i].QCPJMJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lstZZ_Hdkcsbbfj4[i].DQGJNCPSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lstZZ_Hdkcsbbfj4[i].DQMJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lstZZ_Hdkcsbbfj4[i].NCPPJGMDJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lstZZ_Hdkcsbbfj4[i].KCL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lstZZ_Hdkcsbbfj4[i].DQYXDKNCPJXSE.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n 附件4购进农产品直接销售核定农产品增值税进项税额计算表！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpzjxshdncpzzsjxsejsb");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    #region E10  附件5：购进农产品用于生产经营且不构成货物实体核定农产品增值税进项税额计算表   ZZSSYYYBNSR_GJNCPYYSCJYQBGCHWSTHDNCPZZSJXSEJSB
                    OD_BB_BSY gjncpyyscjyqbgchwsthdncpzzsjxsejsb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 129, btcn);
                    bool BxxSel129 = new OD_SB_Declare().IfExistsBxxSel(129, btcn);
                    if (BxxSel129)
                    {
                        if (gjncpyyscjyqbgchwsthdncpzzsjxsejsb != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpyyscjyqbgchwsthdncpzzsjxsejsb/sbbhead");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpyyscjyqbgchwsthdncpzzsjxsejsb/gjncpyyscjyqbgchwsthdncpzzsjxsejsbGrid");
                            List<OD_ZZ_Hdkcsbbfj5> lstZZ_Hdkcsbbfj5 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj5().GetModelList("BXH=" + gjncpyyscjyqbgchwsthdncpzzsjxsejsb.BXH.ToString());
                            // The counting is the same as for forms 126 to 128. With 2 saved rows,
                            // no clone is made and only row 0 is written.
                            iTotalCount = lstZZ_Hdkcsbbfj5.Count;
                            //行
                            for (int i = 1; i < iTotalCount - 1; i++)
                            {
                                node.InsertAfter(node.ChildNodes.Item(0).Clone(), node.ChildNodes.Item(0));
                            }
                            for (int i = 0; i < iTotalCount - 1; i++)
                            {
                                // Cells 0 to 10 take LC, CPMC, HYNCPMC, DQHYNCPSL, QCKCNCPSL,
                                // QCPJMJ, DQGJNCPSL, DQMJ, NCPPJGMDJ, KCL and DQYXDKNCPJXSE.
                                node.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lstZZ_Hdkcsbbfj5[i].LC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lstZZ_Hdkcsbbfj5[i].CPMC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lstZZ_Hdkcsbbfj5[i].HYNCPMC.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lstZZ_Hdkcsbbfj5[i].DQHYNCPSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lstZZ_Hdkcsbbfj5[i].QCKCNCPSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lstZZ_Hdkcsbbfj5[i].QCPJMJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lstZZ_Hdkcsbbfj5[i].DQGJNCPSL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lstZZ_Hdkcsbbfj5[i].DQMJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lstZZ_Hdkcsbbfj5[i].NCPPJGMDJ.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lstZZ_Hdkcsbbfj5[i].KCL.ToString();
                                node.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lstZZ_Hdkcsbbfj5[i].DQYXDKNCPJXSE.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n 附件5购进农产品用于生产经营且不构成货物实体核定农产品增值税进项税额计算表！");
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpyyscjyqbgchwsthdncpzzsjxsejsb");
                        node3.RemoveChild(node4);
                    }
                    #endregion

                    //汇总纳税企业增值税分配表
                    OD_BB_BSY ZGZZSFPB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, btcn);

                    bool BxxSel118 = new OD_SB_Declare().IfExistsBxxSel(118, btcn);
                    if (BxxSel118)
                    {
                        if (ZGZZSFPB != null)
                        {
                            //报表头
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/sbbhead");
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称
                            node.ChildNodes.Item(2).InnerText = constant_MonthStart;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = constant_MonthEnd;  //税款所属结束时间

                            // slxx gets ZGSWRY_DM, FxZgswjDm and today's date in children 0 to 2,
                            // all taken from the company profile and the clock rather than from
                            // saved rows.
                            xmlNodeList = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/slxx");
                            xmlNodeList.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.ZGSWRY_DM;
                            xmlNodeList.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
                            xmlNodeList.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                            //纳税人信息
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/hznsqyzzsfpbForm");
                            // The head-office form mixes the company profile from Sys_Comp with
                            // the first saved row. Cells 9, 14 and 19 are skipped and keep their
                            // template values.
                            List<OD_ZZ_Hznsqyfpb1> lstOD_ZZ_Hznsqyfpb1_1 = BLLInstance.CreateOD_ZZ_Hznsqyfpb1().GetModelList("BXH=" + ZGZZSFPB.BXH.ToString());
                            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRMC;
                            node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm;
                            node.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.YYDZ;
                            node.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.KHYH;
                            node.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.KHZH;
                            node.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.FxScjydlxdh;

                            // Cells 6 to 8 take ZJGNSRSBH, YBTSE and ZFJGXSE from saved row 0,
                            // which must exist.
                            node.ChildNodes.Item(6).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGNSRSBH.ToString();
                            node.ChildNodes.Item(7).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].YBTSE.ToString();
                            node.ChildNodes.Item(8).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZFJGXSE.ToString();

                            //进项税额分配比例与分配税额
                            //总机构
                            node.ChildNodes.Item(10).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYBHWJLWXSSR.ToString();
                            node.ChildNodes.Item(11).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYBHWJLWJZJTXSSR.ToString();
                            node.ChildNodes.Item(12).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYSFWXSSR.ToString();
                            node.ChildNodes.Item(13).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYSFWJZJTXSSR.ToString();

                            // Cells 10 to 13, 15 to 18 and 20 to 23 are three groups of four in
                            // the same category order, ending in XSSR, FPBL and FPSE in turn.
                            node.ChildNodes.Item(15).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYBHWJLWFPBL.ToString();
                            node.ChildNodes.Item(16).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYBHWJLWJZJTFPBL.ToString();
                            node.ChildNodes.Item(17).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYSFWFPBL.ToString();
                            node.ChildNodes.Item(18).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYSFWJZJTFPBL.ToString();

                            node.ChildNodes.Item(20).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYBHWJLWFPSE.ToString();
                            node.ChildNodes.Item(21).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYBHWJLWJZJTFPSE.ToString();
                            node.ChildNodes.Item(22).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYSFWFPSE.ToString();
                            node.ChildNodes.Item(23).InnerText = lstOD_ZZ_Hznsqyfpb1_1[0].ZJGYSFWJZJTFPSE.ToString();
                            //分支机构信息
                            List<OD_ZZ_Hznsqyfpb2> lstOD_ZZ_Hznsqyfpb1_2 = BLLInstance.CreateOD_ZZ_Hznsqyfpb2().GetModelList("BXH=" + ZGZZSFPB.BXH.ToString());
                            // node now points at the section itself. Its child at index 1 is used
                            // as the branch grid, so that child's position in the template decides
                            // which node is filled.
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb");
                            iTotalCount = lstOD_ZZ_Hznsqyfpb1_2.Count;
                            // The branch rows are the second child of the section. Count - 2
                            // clones are inserted ahead of row 0, giving Count - 1 rows, and the
                            // last saved branch row is not written.
                            for (int i = 1; i < lstOD_ZZ_Hznsqyfpb1_2.Count - 1; i++)
                            {
                                node.ChildNodes.Item(1).InsertBefore(node.ChildNodes.Item(1).ChildNodes.Item(0).Clone(), node.ChildNodes.Item(1).ChildNodes.Item(0));
                            }
                            for (int i = 1; i < lstOD_ZZ_Hznsqyfpb1_2.Count; i++)
                            {
                                // Branch cells 2, 7 and 12 are not written and keep their template
                                // text. The other cells follow the head-office order XSSR, FPBL,
                                // FPSE.
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(0).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGNSRSBH.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(1).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGMC.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(3).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYBHWJLWXSSR.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(4).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYBHWJLWJZJTXSSR.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(5).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYSFWXSSR.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(6).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYSFWJZJTXSSR.ToString();

                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(8).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYBHWJLWFPBL.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(9).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYBHWJLWJZJTFPBL.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(10).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYSFWFPBL.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(11).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYSFWJZJTFPBL.ToString();

                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(13).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYBHWJLWFPSE.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(14).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYBHWJLWJZJTFPSE.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(15).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYSFWFPSE.ToString();
                                node.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(16).InnerText = lstOD_ZZ_Hznsqyfpb1_2[i - 1].FZJGYSFWJZJTFPSE.ToString();
                            }
                        }
                        else
                        {
                            throw new Exception("你有选择要申报的报表没有保存！\r\n汇总纳税企业增值税分配表！");
                        }
                    }
                    else
                    {
                        // When the sheet is not selected, only its four children are removed. The
                        // empty zzssyyybnsr_hznsqyzzsfpb element stays in the message.
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/sbbhead");
                        XmlNode node5 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/hznsqyzzsfpbGrid");
                        XmlNode node6 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/hznsqyzzsfpbForm");
                        XmlNode node7 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/slxx");
                        node3.RemoveChild(node4);
                        node3.RemoveChild(node5);
                        node3.RemoveChild(node6);
                        node3.RemoveChild(node7);
                    }

                    // These five sections are always dropped from the general-taxpayer message,
                    // including any of them filled above.
                    node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                    node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsfjssb");
                    node3.RemoveChild(node4);
                    node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                    node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsybnsrbqynseayskmfjb");
                    node3.RemoveChild(node4);
                    node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                    node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_bqdkjxsejgmxb");
                    node3.RemoveChild(node4);
                    node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                    node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_gdzcjxsedkqkb");
                    node3.RemoveChild(node4);
                    node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO");
                    node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr05_bdcfqdkjsb");
                    node3.RemoveChild(node4);

                    // WriteSBFS is called twice on the same document. Whether the second call
                    // changes anything depends on WriteSBFS.
                    WriteSBFS(doc);  //申报方式
                    WriteSBFS(doc);

                    // The name joins G_XmlPath and a fixed report name, so it is the same for
                    // every period and on both taxpayer paths.
                    fileName = G_XmlPath + "\\" + Report_CRC_Control_Name.OD_ZZ_ReportName;   //文件名
                    // FilesList is local and is never read, so the file name built here does not
                    // reach the caller.
                    FilesList.Add(fileName);
                    // InnerXml returns the whole document, including any declaration the template
                    // file has. No declaration is added here.
                    return doc.InnerXml;
                case (int)EnumNSRLB.小规模纳税人:
                    // Only the small-scale template is loaded on this path, and nothing from the
                    // general-taxpayer case runs, because that case has already returned.
                    doc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\TaxMLBw_HXZG_SB_00045_Request_V1.0.xml"));

                    // The filing header is filled from the company profile. Children 1 to 3 are
                    // left as the template has them.
                    XmlNode tjNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/sbbcTjqtxxVO");
                    // These profile fields are written before any form lookup, so they reach the
                    // message even when no small-scale form is saved.
                    tjNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
                    tjNode.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();//所属行业代码
                    tjNode.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.FxZcdzxzqhszDm.ToString();//注册地址行政区划
                    tjNode.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();//街道乡镇行政区划
                    tjNode.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();//主管税务机关代码

                    //主表*******
                    OD_BB_BSY zxgmnQjSbzb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, btcn);
                    // If main form 120 is not saved, its section stays with template text and no
                    // error is raised.
                    if (zxgmnQjSbzb != null)
                    {
                        // Children 0, 1, 2, 3 and 5 are written, and child 4 keeps its template
                        // text, as in the general main form header.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzssyyxgmnsr/sbbhead");
                        node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();    //纳税人识别号
                        node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();   //纳税人名称

                        // A small-scale taxpayer filing by quarter gets the season dates, and all
                        // others get the month dates. This choice follows the company setting, not
                        // inMSY.
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumDJZCLX.季度)
                        {
                            node.ChildNodes.Item(2).InnerText = OD_SB_Date.SeasonStartString;    //税款所属开始时间
                            node.ChildNodes.Item(3).InnerText = OD_SB_Date.SeasonEndString;  //税款所属结束时间
                        }
                        else
                        {
                            node.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                            node.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                        }

                        node.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                        List<OD_ZZ_XGM_ZB> mainBox = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList(" BXH = " + zxgmnQjSbzb.BXH);
                        // For example, with 3 saved rows, rows 0 to 2 fill children 2 to 4 of each
                        // group. Then i = 3 writes row 0's Bqxsbdcdxse into child 5 of group 0 and
                        // clears child 5 of groups 1 to 3.
                        node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzssyyxgmnsr/zzsxgmGrid");

                        // The loop runs one step past the saved rows. At i == Count, only the
                        // first column group gets the real-estate sales from row 0, and the other
                        // three groups are cleared. The main form must have at least one saved
                        // row.
                        for (int i = 0; i < mainBox.Count + 1; i++)
                        {
                            if (i == mainBox.Count)
                            {
                                node.ChildNodes[0].ChildNodes.Item(i + 2).InnerText = mainBox[0].Bqxsbdcdxse.ToString();
                                node.ChildNodes[1].ChildNodes.Item(i + 2).InnerText = "";
                                node.ChildNodes[2].ChildNodes.Item(i + 2).InnerText = "";
                                node.ChildNodes[3].ChildNodes.Item(i + 2).InnerText = "";

                            }
                            else
                            {
                                // Groups 0 to 3 take BQYSHW, BQYSFW, LJYSHW and LJYSFW from saved
                                // row i.
                                node.ChildNodes[0].ChildNodes.Item(i + 2).InnerText = mainBox[i].BQYSHW.ToString();
                                node.ChildNodes[1].ChildNodes.Item(i + 2).InnerText = mainBox[i].BQYSFW.ToString();
                                node.ChildNodes[2].ChildNodes.Item(i + 2).InnerText = mainBox[i].LJYSHW.ToString();
                                node.ChildNodes[3].ChildNodes.Item(i + 2).InnerText = mainBox[i].LJYSFW.ToString();
                            }
                        }
                    }

                    //小规模附表1
                    OD_BB_BSY xgmQjSbfj1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 121, btcn);
                    bool BXXSEL43 = new OD_SB_Declare().IfExistsBxxSel(121, btcn);
                    // The value 01 of this setting allows attachment 1 to be selected but not
                    // saved. In that case the section is dropped instead of raising an error.
                    string sxgmlx = new OD_SB_Config().GetValue(EnumOD_SB_Config.应申报的增值税小规模纳税人申报资料);

                    if (BXXSEL43)
                    {
                        if (xgmQjSbfj1 != null)
                        {
                            // flzlForm holds flat cells 0 to 13, all filled from saved row 0, and
                            // further saved rows are ignored.
                            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsxgmflzl/flzlForm");
                            List<OD_ZZ_XGM_FB01> fjOneInfo = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + xgmQjSbfj1.BXH);
                            node.ChildNodes.Item(0).InnerText = fjOneInfo[0].QCYE.ToString();
                            node.ChildNodes.Item(1).InnerText = fjOneInfo[0].BQFSE.ToString();
                            node.ChildNodes.Item(2).InnerText = fjOneInfo[0].BQKCE1.ToString();
                            node.ChildNodes.Item(3).InnerText = fjOneInfo[0].QMYE.ToString();
                            node.ChildNodes.Item(4).InnerText = fjOneInfo[0].QBSR.ToString();
                            node.ChildNodes.Item(5).InnerText = fjOneInfo[0].HSXSE.ToString();
                            node.ChildNodes.Item(6).InnerText = fjOneInfo[0].BHSXSE.ToString();
                            node.ChildNodes.Item(7).InnerText = fjOneInfo[0].L9Qcye.ToString();
                            node.ChildNodes.Item(8).InnerText = fjOneInfo[0].L10Bqfse.ToString();
                            node.ChildNodes.Item(9).InnerText = fjOneInfo[0].L11Bqkce.ToString();
                            node.ChildNodes.Item(10).InnerText = fjOneInfo[0].L12Qmye.ToString();
                            node.ChildNodes.Item(11).InnerText = fjOneInfo[0].L13Qbhssr.ToString();
                            node.ChildNodes.Item(12).InnerText = fjOneInfo[0].L15Hsxse.ToString();
                            node.ChildNodes.Item(13).InnerText = fjOneInfo[0].L16Bhsxse.ToString();

                        }
                        else
                        {
                            // Any config value other than 01 raises the error. With 01, the
                            // unsaved attachment is removed and packing continues.
                            if (sxgmlx != "01")
                            {
                                throw new Exception("你有选择要申报的报表没有保存！\r\n小规模纳税人附表1：增值税纳税申报表（适用于增值税小规模纳税人）附列资料！");
                            }
                            else
                            {
                                node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO");
                                node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsxgmflzl");
                                node3.RemoveChild(node4);
                            }
                        }
                    }
                    else
                    {
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsxgmflzl");
                        node3.RemoveChild(node4);
                    }


                    //减免税申报明细表
                    OD_BB_BSY xgmJmssbmx = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, btcn);

                    // Form 123 feeds the small-scale exemption sheet. If it is not saved, the
                    // section is removed with no selection check.
                    if (xgmJmssbmx != null)
                    {
                        IOD_ZZ_Com_Jmmxb Biz_OD_ZZ_Com_Jmmxb = BLLInstance.CreateOD_ZZ_Com_Jmmxb();
                        List<OD_ZZ_Com_Jmmxb> modelList = Biz_OD_ZZ_Com_Jmmxb.GetModelList("BXH=" + xgmJmssbmx.BXH);
                        List<OD_ZZ_Com_Jmmxb> Data = modelList.FindAll(p => (p.JmType == 0)).ToList();
                        List<OD_ZZ_Com_Jmmxb> modelLists = Data.OrderBy(p => p.BXH).ToList();
                        List<OD_ZZ_Com_Jmmxb> Datas = modelList.FindAll(p => (p.JmType == 1)).ToList();
                        List<OD_ZZ_Com_Jmmxb> modelListss = Datas.OrderBy(q => q.BXH).ToList();
                        // The same split and removal test as the general-taxpayer exemption sheet
                        // applies here. At least 2 reduction rows and 3 exemption rows are needed.
                        if (string.IsNullOrEmpty(modelLists[1].JmxzMC) && modelListss[1].QCYE == 0 && string.IsNullOrEmpty(modelListss[2].JmxzMC))
                        {
                            node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO");
                            node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsjmssbmxb");
                            node3.RemoveChild(node4);
                        }
                        else
                        {
                            XmlNode xmlNode1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsjmssbmxb/zzsjmssbmxbjsxmGrid");
                            // Reduction rows are filled only when the second reduction row has a
                            // name. Otherwise the grid stays as the template has it.
                            if (!string.IsNullOrEmpty(modelLists[1].JmxzMC))
                            {
                                for (int i = 0; i < modelLists.Count - 1; i++)
                                {
                                    if (modelLists[i].JmxzMC.ToString() != "")
                                    {
                                        xmlNode1.InsertAfter(xmlNode1.ChildNodes[0].Clone(), xmlNode1.ChildNodes[0]);
                                    }
                                }
                                while (xmlNode1.ChildNodes.Count < modelLists.Count)
                                {
                                    xmlNode1.InsertAfter(xmlNode1.ChildNodes[0].Clone(), xmlNode1.ChildNodes[0]);
                                }
                                for (int i = modelLists.Count; i >= 1; i--)
                                {
                                    xmlNode1.ChildNodes[i - 1].ChildNodes[0].InnerText = (i).ToString(); //序号
                                    xmlNode1.ChildNodes[i - 1].ChildNodes[2].InnerText = modelLists[i - 1].QCYE.ToString();//期初余额
                                    xmlNode1.ChildNodes[i - 1].ChildNodes[3].InnerText = modelLists[i - 1].BQFSE.ToString();//本期发生额
                                    xmlNode1.ChildNodes[i - 1].ChildNodes[4].InnerText = modelLists[i - 1].BQYDJSE.ToString();//本期应抵减额
                                    xmlNode1.ChildNodes[i - 1].ChildNodes[5].InnerText = modelLists[i - 1].BQSJDJSE.ToString();//本期实际抵减额
                                    xmlNode1.ChildNodes[i - 1].ChildNodes[6].InnerText = modelLists[i - 1].QMYE.ToString();//期末余额
                                    if ((i + 1) > 2)
                                    {
                                        str = modelLists[i - 1].JmxzMC.ToString();
                                        if (str != "")
                                        {
                                            xmlNode1.ChildNodes[i - 1].ChildNodes[1].InnerText = str.Substring(0, Math.Min(10, str.Length));
                                            xmlNode1.ChildNodes[i - 1].ChildNodes[1].InnerText = str.Substring(0, Math.Min(10, str.Length));
                                        }
                                        else
                                        {
                                            xmlNode1.ChildNodes[i - 1].ChildNodes[1].InnerText = str;
                                            // The lookup is by tag name across the whole document.
                                            // Only the small-scale template is loaded on this
                                            // path, so item 0 is this section's reduction grid.
                                            doc.GetElementsByTagName("zzsjmssbmxbjsxmGrid").Item(0).RemoveChild(doc.GetElementsByTagName("zzsjmssbmxbjsxmGrid").Item(0).ChildNodes.Item(i - 1));
                                        }
                                    }
                                }
                            }

                            //免税项目
                            XmlNode xmlNode2 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsjmssbmxb/zzsjmssbmxbmsxmGrid");
                            // The exemption grid is expanded only when the fourth exemption row
                            // has a name, which needs at least 4 rows. Otherwise only the three
                            // fixed rows are written, with their captions set here.
                            if (!string.IsNullOrEmpty(modelListss[3].JmxzMC))
                            {
                                for (int i = 0; i < modelListss.Count - 3; i++)
                                {
                                    if (modelListss[i].JmxzMC.ToString() != "")
                                    {
                                        xmlNode2.InsertAfter(xmlNode2.ChildNodes[2].Clone(), xmlNode2.ChildNodes[2]);
                                    }
                                }
                                while (xmlNode2.ChildNodes.Count < modelListss.Count)
                                {
                                    xmlNode2.InsertAfter(xmlNode2.ChildNodes[2].Clone(), xmlNode2.ChildNodes[2]);
                                }
                                for (int i = modelListss.Count - 1; i >= 0; i--)
                                {
                                    xmlNode2.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString(); //序号
                                    xmlNode2.ChildNodes[i].ChildNodes[2].InnerText = modelListss[i].QCYE.ToString();//期初余额
                                    xmlNode2.ChildNodes[i].ChildNodes[3].InnerText = modelListss[i].BQFSE.ToString();//本期发生额
                                    xmlNode2.ChildNodes[i].ChildNodes[4].InnerText = modelListss[i].BQYDJSE.ToString();//本期应抵减额
                                    xmlNode2.ChildNodes[i].ChildNodes[5].InnerText = modelListss[i].BQSJDJSE.ToString();//本期实际抵减额
                                    xmlNode2.ChildNodes[i].ChildNodes[6].InnerText = modelListss[i].QMYE.ToString();//期末余额
                                    if ((i + 1) > 3)
                                    {
                                        str2 = modelListss[i].JmxzMC.ToString();
                                        if (str2 != "")
                                        {
                                            xmlNode2.ChildNodes[i].ChildNodes[1].InnerText = str2.Substring(0, Math.Min(10, str2.Length));
                                        }
                                        else
                                        {
                                            xmlNode2.ChildNodes[i].ChildNodes[1].InnerText = str2;
                                            xmlNode2.RemoveChild(xmlNode2.ChildNodes.Item(i));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Row 0 keeps its template caption, and rows 1 and 2 get fixed
                                // captions. Cells 2 to 6 of all three rows take the saved values,
                                // and exemption rows after index 2 are not written.
                                xmlNode2.ChildNodes[0].ChildNodes[2].InnerText = modelListss[0].QCYE.ToString();//期初余额
                                xmlNode2.ChildNodes[0].ChildNodes[3].InnerText = modelListss[0].BQFSE.ToString();//本期发生额
                                xmlNode2.ChildNodes[0].ChildNodes[4].InnerText = modelListss[0].BQYDJSE.ToString();//本期应抵减额
                                xmlNode2.ChildNodes[0].ChildNodes[5].InnerText = modelListss[0].BQSJDJSE.ToString();//本期实际抵减额
                                xmlNode2.ChildNodes[0].ChildNodes[6].InnerText = modelListss[0].QMYE.ToString();//期末余额

                                xmlNode2.ChildNodes[1].ChildNodes[1].InnerText = "出口免税";//项目名称
                                xmlNode2.ChildNodes[1].ChildNodes[2].InnerText = modelListss[1].QCYE.ToString();//期初余额
                                xmlNode2.ChildNodes[1].ChildNodes[3].InnerText = modelListss[1].BQFSE.ToString();//本期发生额
                                xmlNode2.ChildNodes[1].ChildNodes[4].InnerText = modelListss[1].BQYDJSE.ToString();//本期应抵减额
                                xmlNode2.ChildNodes[1].ChildNodes[5].InnerText = modelListss[1].BQSJDJSE.ToString();//本期实际抵减额
                                xmlNode2.ChildNodes[1].ChildNodes[6].InnerText = modelListss[1].QMYE.ToString();//期末余额

                                xmlNode2.ChildNodes[2].ChildNodes[1].InnerText = "其中:跨境服务";//项目名称
                                xmlNode2.ChildNodes[2].ChildNodes[2].InnerText = modelListss[2].QCYE.ToString();//期初余额
                                xmlNode2.ChildNodes[2].ChildNodes[3].InnerText = modelListss[2].BQFSE.ToString();//本期发生额
                                xmlNode2.ChildNodes[2].ChildNodes[4].InnerText = modelListss[2].BQYDJSE.ToString();//本期应抵减额
                                xmlNode2.ChildNodes[2].ChildNodes[5].InnerText = modelListss[2].BQSJDJSE.ToString();//本期实际抵减额
                                xmlNode2.ChildNodes[2].ChildNodes[6].InnerText = modelListss[2].QMYE.ToString();//期末余额
                            }
                        }
                    }
                    else
                    {
                        // With no saved form 123, the exemption section is dropped.
                        node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO");
                        node4 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsjmssbmxb");
                        node3.RemoveChild(node4);
                    }

                    // WriteSBFS runs three times on this path and the file name is added twice.
                    // Only doc.InnerXml is returned.
                    WriteSBFS(doc);  //申报方式
                    WriteSBFS(doc);

                    fileName = G_XmlPath + "\\" + Report_CRC_Control_Name.OD_ZZ_ReportName;   //文件名
                    FilesList.Add(fileName);

                    WriteSBFS(doc);


                    fileName = G_XmlPath + "\\" + Report_CRC_Control_Name.OD_ZZ_ReportName;   //文件名
                    FilesList.Add(fileName);
                    return doc.InnerXml;

                default:
                    // An unknown taxpayer category returns before any template is loaded, so doc
                    // stays empty and no error is raised.
                    return string.Empty;
            }
        }
        #endregion

    }
}
