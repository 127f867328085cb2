/*
 * Builds the annual income-tax correction declaration from a FarPoint spreadsheet form and holds
 * helper routines for its cells. The helpers lock ranges of cells, compute derived amounts in
 * columns 11 and 12 from columns 6 to 10, and turn cells into read-only drop-down lists filled
 * from one local code XML file. The list builders read the cell one or two rows above, so the
 * choices in a lower row depend on what was picked in an upper row. The correction handler makes a
 * chain of calls to the tax service. It queries the earlier declaration, registers the list of
 * filed tables, splices the packed business data into a submission template, and submits only if
 * the corrected payable amount is not below the earlier one. Every service call and the packed
 * data use the annual period type returned by GetYJN.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {

        #region 所得税年报帮助函数

        /// <summary>
        /// 锁定行
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row_begin"></param>
        /// <param name="row_end"></param>
        /// <param name="colum_begin"></param>
        /// <param name="colum_end"></param>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // Both end bounds are exclusive. LockCell(sv, 2, 5, 0, 3) locks rows 2 to 4 in columns
            // 0 to 2, which is nine cells. If a begin value is equal to or greater than its end
            // value, nothing is locked.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                }
            }
        }
        /// <summary>
        /// 触发改变事件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // Builds change arguments for the given cell, with null as the view, and runs the
            // spreadsheet change handler directly. This lets code re-run that handler for a cell
            // as if it had been edited. The handler gets null as sender and as view.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }

        /// <summary>
        /// 触发改变事件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTriggerByBZ(int row, int col,string biaozi)
        {
            // Does the same as changeEventTrigger, but goes through the handler variant that also
            // takes a table marker string, passed on unchanged.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_ChangeByBiaoZi(null, e, biaozi);
        }
        /// <summary>
        /// 校验本地收入型企业
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="t"></param>
        private void CheckA1070201XJ(SheetView sv,int t)
        {
            // The net amount is column 6 minus columns 7, 8 and 9, plus column 10 of row t. For
            // example, 4,000,000 − 500,000 − 0 − 0 + 100,000 gives 3,600,000.
            decimal inc_sr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[t, 6].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[t, 7].Text) -
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[t, 8].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[t, 9].Text) +
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[t, 10].Text);
            // The limit is inclusive. A net amount of exactly 5,000,000 stays in column 11 and
            // column 12 gets zero.
            if (inc_sr <= 5000000)
            {
                // In this branch the whole net amount goes to column 11 as it is. A negative
                // result is written as negative, with no floor at zero.
                sv.Cells[t, 11].Text = inc_sr.ToString();
                sv.Cells[t, 12].Text = "0.00";
            }
            else 
            {
                // Only the excess is written here. With 6,500,000 the cell gets 1,500,000. Column
                // 11 holds the capped amount of 5,000,000 in this branch.
                sv.Cells[t, 11].Text = "5000000";
                sv.Cells[t, 12].Text = (inc_sr-5000000).ToString();
            }
           
        }

        /// <summary>
        /// 校验本地收入型企业印花税
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void CheckA1070201XJYB(SheetView sv, int row, int column)
        { 
        
        }
       
        /// <summary>
        /// 校验本地支出型企业
        /// </summary>
        private void CheckA1070202(SheetView sv, int row, int column)
        {
            decimal inc_sr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row, 6].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[row, 7].Text) -
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[row, 8].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[row, 9].Text) +
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[row, 10].Text);
            // Here the net amount is floored at zero. For example, 100 − 300 gives −200, so the
            // target cell shows "0.00". The result goes to the column the caller names, not to a
            // fixed column.
            if (inc_sr < 0)
            {
                sv.Cells[row, column].Text = "0.00";
            }
            else 
            {
                sv.Cells[row, column].Text = inc_sr.ToString();
            }
           
        }
        /// <summary>
        /// 设置一级隶属下拉列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        private void SetYiJiLingYuCodeByType(SheetView sv, int inRow, int inCol, string inType)
        {
            //加载xml文档
            string xmlPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SDSANLY.xml");
            // The code XML file is loaded again from the application folder on every call. A
            // missing or malformed file throws from Load.
            XmlDocument xmlDataDoc = new XmlDocument();
            xmlDataDoc.Load(xmlPath);

            List<string> itemList = new List<string>();
            string typeBiaoZhi = inType;
            
           //不分区别直接加载下拉列表值
            foreach (XmlNode item in xmlDataDoc.ChildNodes[1].ChildNodes)
            {

                // Only the children of the document's second top-level node are scanned. Each of
                // them must carry the attributes read here, because a missing attribute makes the
                // indexer return null, and .Value then throws.
                if (item.Attributes["LYJBBZ"].Value.Trim() == typeBiaoZhi)
                {
                    // Each list entry is the code, a space, and then the name.
                    itemList.Add(item.Attributes["GXJSQYLSDSANLYXDM"].Value.Trim() + " " + item.Attributes["GXJSQYLXMC"].Value.Trim());
                }
            }
           
            if (itemList != null)
            {
                ComboBoxCellType cbc = new ComboBoxCellType();
                // ItemData and Items are the same strings, so the value stored for a choice is the
                // full text the user sees.
                cbc.ItemData = itemList.ToArray();
                cbc.Items = itemList.ToArray();
                // With Editable off, the user can only pick one of the listed entries and cannot
                // type free text.
                cbc.Editable = false;

                sv.Cells[inRow, inCol].CellType = cbc;
            }
        }

        /// <summary>
        /// 设置一级地区代码下拉列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        private void SetYiJiLingYuCode(SheetView sv, int inRow, int inCol, string inType)
        {
            //加载xml文档
            string xmlPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SDSANLY.xml");
            XmlDocument xmlDataDoc = new XmlDocument();
            xmlDataDoc.Load(xmlPath);
            
            List<string> itemList = new List<string>();
            // The filter key is the cell's own current text from character 7 onward. Text shorter
            // than seven characters makes Substring throw. Text of exactly seven characters gives
            // an empty key, and Contains("") then matches every node.
            string cellTS = sv.Cells[inRow, inCol].Text.Trim().Substring(7);

            foreach (XmlNode item in xmlDataDoc.ChildNodes[1].ChildNodes)
            {
                // A node must pass two tests: its SSXZQMC contains the key, and its DJSSFMC equals
                // the trimmed inType.
                if (item.Attributes["SSXZQMC"].Value.Trim().Contains(cellTS))
                {
                    if (item.Attributes["DJSSFMC"].Value.Trim() == inType.Trim())
                    {
                        // The code is followed by a space, then SSXZQMC and XZQHMC joined with no
                        // separator.
                        itemList.Add(item.Attributes["XZQHSZ_DM"].Value.Trim() + " " + item.Attributes["SSXZQMC"].Value.Trim() + item.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }

            if (itemList != null)
            {
                ComboBoxCellType cbc = new ComboBoxCellType();

                cbc.ItemData = itemList.ToArray();
                cbc.Items = itemList.ToArray();
                cbc.Editable = false;

                sv.Cells[inRow, inCol].CellType = cbc;
            }
        }
        /// <summary>
        /// 设置二级隶属下拉列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        private void SetErJiLingYuCodeByType(SheetView sv, int inRow, int inCol, string inType)
        {
            //加载xml文档
            string xmlPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SDSANLY.xml");
            XmlDocument xmlDataDoc = new XmlDocument();
            xmlDataDoc.Load(xmlPath);

            List<string> itemList = new List<string>();
            string cellTS = "";
            string cellValue;
            // If the cell to the left is blank, the list gets a single space as its only entry,
            // and the XML nodes are not scanned.
            if (!string.IsNullOrEmpty(sv.Cells[inRow, inCol-1].Text.Trim()))
            {
                // If the cell above is blank, the key stays an empty string. Contains("") is true
                // for every node, so every entry in the file is listed.
                if (!string.IsNullOrEmpty(sv.Cells[inRow - 1, inCol].Text.Trim())) 
                {
                    cellValue = sv.Cells[inRow - 1, inCol].Text.Trim(); 
                    // Only the first six characters of the cell above are used as the parent key.
                    // Text shorter than six characters makes Substring throw.
                    cellTS = cellValue.Substring(0,6);
                   
                } 

                // A node is kept when its SJGXJSQYLXDM contains the six-character key. The match
                // is a substring test, not an equality test.
                foreach (XmlNode item in xmlDataDoc.ChildNodes[1].ChildNodes)
                {
                    if (item.Attributes["SJGXJSQYLXDM"].Value.Trim().Contains(cellTS))
                    {
                        itemList.Add(item.Attributes["GXJSQYLSDSANLYXDM"].Value.Trim() + " " + item.Attributes["GXJSQYLXMC"].Value.Trim());
                    }
                }
            }
            else
            { itemList= new List<string>(){" "}; }

            if (itemList != null)
            {
                ComboBoxCellType cbc = new ComboBoxCellType();

                cbc.ItemData = itemList.ToArray();
                cbc.Items = itemList.ToArray();
                cbc.Editable = false;

                sv.Cells[inRow, inCol].CellType = cbc;
            }
        }
        /// <summary>
        /// 设置二级地区代码下拉列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        private void SetErJiLingYuCode(SheetView sv, int inRow, int inCol, string inType)
        {
            //加载xml文档
            string xmlPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SDSANLY.xml");
            XmlDocument xmlDataDoc = new XmlDocument();
            xmlDataDoc.Load(xmlPath);

            List<string> itemList = new List<string>();
            // Same filter as SetYiJiLingYuCode, except the key comes from the cell one row above,
            // from character 7 onward. The list is written into the current cell, so this row
            // cascades from the row above.
            string cellTS = sv.Cells[inRow-1, inCol].Text.Trim().Substring(7);

            foreach (XmlNode item in xmlDataDoc.ChildNodes[1].ChildNodes)
            {
                if (item.Attributes["SSXZQMC"].Value.Trim().Contains(cellTS))
                {
                    if (item.Attributes["DJSSFMC"].Value.Trim() == inType.Trim())
                    {
                        itemList.Add(item.Attributes["XZQHSZ_DM"].Value.Trim() + " " + item.Attributes["SSXZQMC"].Value.Trim() + item.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }

            if (itemList != null)
            {
                ComboBoxCellType cbc = new ComboBoxCellType();

                cbc.ItemData = itemList.ToArray();
                cbc.Items = itemList.ToArray();
                cbc.Editable = false;

                sv.Cells[inRow, inCol].CellType = cbc;
            }
        }
        /// <summary>
        /// 设置三级隶属下拉列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        private void SetSanJiLingYuCodeByType(SheetView sv, int inRow, int inCol, string inType)
        {
            //加载xml文档
            string xmlPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SDSANLY.xml");
            XmlDocument xmlDataDoc = new XmlDocument();
            xmlDataDoc.Load(xmlPath);

            List<string> itemList = new List<string>();
            string cellTS ="";
            string cellValue;
            // This depends on the cell above, not the cell to the left as the second-level version
            // does. A blank cell above gives a single-space list.
            if (!string.IsNullOrEmpty(sv.Cells[inRow - 1, inCol].Text.Trim()))
            {
                cellValue = sv.Cells[inRow - 1, inCol].Text.Trim();
                cellTS = cellValue.Substring(0, 6);
                

                foreach (XmlNode item in xmlDataDoc.ChildNodes[1].ChildNodes)
                {
                    if (item.Attributes["SJGXJSQYLXDM"].Value.Trim().Contains(cellTS))
                    {
                        itemList.Add(item.Attributes["GXJSQYLSDSANLYXDM"].Value.Trim() + " " + item.Attributes["GXJSQYLXMC"].Value.Trim());
                    }
                }
            }
            else
            { itemList= new List<string>(){" "}; }

            if (itemList != null)
            {
                ComboBoxCellType cbc = new ComboBoxCellType();

                cbc.ItemData = itemList.ToArray();
                cbc.Items = itemList.ToArray();
                cbc.Editable = false;

                sv.Cells[inRow, inCol].CellType = cbc;
            }
        }
        /// <summary>
        /// 设置三级地区代码下拉列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        private void SetSanJiLingYuCode(SheetView sv, int inRow, int inCol)
        {
            //加载xml文档
            string xmlPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SDSANLY.xml");
            XmlDocument xmlDataDoc = new XmlDocument();
            xmlDataDoc.Load(xmlPath);
            List<string> itemList = new List<string>();

            // The key comes from two rows above, from character 7 onward. There is no DJSSFMC test
            // here, so inType does not exist for this level. A blank source cell leaves the list
            // empty, so the combo has no items.
            if (!string.IsNullOrEmpty(sv.Cells[inRow - 2, inCol].Text.Trim()))
            {
                string cellDJ = sv.Cells[inRow - 2, inCol].Text.Trim();
                if (!string.IsNullOrEmpty(cellDJ))
                {
                    string cellTS = sv.Cells[inRow - 2, inCol].Text.Trim().Substring(7);

                    foreach (XmlNode item in xmlDataDoc.ChildNodes[1].ChildNodes)
                    {
                        if (item.Attributes["SSXZQMC"].Value.Trim().Contains(cellTS))
                        {
                            itemList.Add(item.Attributes["XZQHSZ_DM"].Value.Trim() + " " + item.Attributes["SSXZQMC"].Value.Trim() + item.Attributes["XZQHMC"].Value.Trim());
                        }
                    }
                }
            }

            if (itemList != null)
            {
                ComboBoxCellType cbc = new ComboBoxCellType();

                cbc.ItemData = itemList.ToArray();
                cbc.Items = itemList.ToArray();
                cbc.Editable = false;

                sv.Cells[inRow, inCol].CellType = cbc;
            }
        }
        #endregion

        #region 所得税年报工作状态申报更正

        /// <summary>
        /// 更正申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            // The check looks at the cached filing list for the entry with this collection code.
            // If that entry already reads "申报成功", the user is told to reset the local status
            // first, and nothing is sent.
            List<FxSbqcxx> SbqcList = FxObjTemp.pubFxSbqcxx;
            FxSbqcxx sbqcxx = SbqcList.FirstOrDefault(o => o.YzpzzlDm == "BDA0610994");
            if (null != sbqcxx)
            {
                if (sbqcxx.SbResult == "申报成功")
                {
                    MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                    return;
                }
            }
            try
            {
                #region 本年和上一年申报前设置
                //本年
                string dqrq = DateTime.Now.ToString("yyyy-MM-dd");
                // The current date is formatted as yyyy-MM-dd. Characters 5–6 give the month and
                // characters 0–3 give the year, and the end-of-period string supplies a second
                // year.
                int vmnume = int.Parse(dqrq.Substring(5, 2));
                int vsnume = int.Parse(dqrq.Substring(0, 4));
                int vsnume1 = int.Parse(OD_SB_Date.MonthEndString.Substring(0, 4).ToString());
                #endregion
                //拼完整QYSDSSBFX
                System.Xml.XmlDocument Xmldoc = new System.Xml.XmlDocument();
                string strSds = OD_SB_Date.YearString;
                string strStart = OD_SB_Date.YearStartString;
                string strEnd = OD_SB_Date.YearEndString;

                //获得所得税报文
                Xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                // The query template Gz.xml has placeholders that are replaced with the
                // declaration year's start, its end, and the collection code before the query is
                // sent.
                string xmlSdsQysdBw = Xmldoc.InnerXml.ToString();

                xmlSdsQysdBw = xmlSdsQysdBw.Replace("---sssqq---", strStart);
                xmlSdsQysdBw = xmlSdsQysdBw.Replace("---sssqz---", strEnd);
                xmlSdsQysdBw = xmlSdsQysdBw.Replace("---yzpzzldm---", "BDA0610994");

                FxSoap fxSoap = new FxSoap();

                // The first service call looks up the earlier declaration for this period.
                // Everything that follows runs only if it reports success.
                FxResult fxResult = fxSoap.RunSbNew(FxServiceID.SB_Sbuuidcx, xmlSdsQysdBw, GetYJN());
                if (fxResult.Flag)
                {

                    Xmldoc = new XmlDocument() { InnerXml = fxResult.Value.ToString() };
                    XmlNode node = XmlOpr.GetNodeByPath(Xmldoc, "taxML/nsrxxVO");
                    // The reply's nsrxxVO children are read by position, 0 to 6. The reply must
                    // list pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm and sbsxDm1 in exactly
                    // that order, or the values land in the wrong variables.
                    string pzxh = node.ChildNodes.Item(0).InnerText;
                    string sbuuid = node.ChildNodes.Item(1).InnerText;
                    string scenceCs = node.ChildNodes.Item(2).InnerText;
                    string djxh = node.ChildNodes.Item(3).InnerText;
                    string sbrq1 = node.ChildNodes.Item(4).InnerText;
                    string yzpzzlDm = node.ChildNodes.Item(5).InnerText;
                    string sbsxDm1 = node.ChildNodes.Item(6).InnerText;


                    //补办取获申报成功数据中的应补退税额
                    XmlNodeList nbtse = Xmldoc.GetElementsByTagName("ybtse");
                    // The first ybtse element's text is taken as the earlier declaration's payable
                    // amount. If the reply has no ybtse, indexing gives null, and the exception
                    // goes to the catch block.
                    string ybtse = ((System.Xml.XmlNode)(nbtse[0]).ChildNodes.Item(0)).InnerText.ToString();
                    // The fragment built here is stored in sbcgrsult, which is not read again
                    // later in this method.
                    string sbcgrsult = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);

                    string skssjsrq = OD_SB_Date.YearString;
                    var sysComp = PublicInfo.Sys_Comp;
                    #region 获取申报边段
                    // Gets this taxpayer's selected tables for the declaration year. The 1440
                    // argument is passed as it is.
                    List<OD_BB_BXXSel> sels = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 1440, skssjsrq);
                    StringBuilder XmlRequestAS_QYSDSANLY = new StringBuilder();
                    // The list always starts with A100000 and A106000. Each selected table's BDH
                    // adds one table code after a comma, and a BDH that matches no branch adds
                    // nothing. For example, BDH 40101010 and 40000009 give
                    // "A100000,A106000,A101010,A107010".
                    XmlRequestAS_QYSDSANLY.Append("A100000,A106000");
                    for (int i = 0; i < sels.Count; i++)
                    {
                        if (sels[i].BDH.ToString() == "40101010")
                        {
                            //A101010 一般企业收入明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A101010");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40102010" )
                        {
                            //A102010 事业单位、社会团体、民办非企业单位收入明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A102010");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40101020")
                        {
                            //A101020  一般企业成本支出明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A101020");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40102020" )
                        {
                            //A102020事业单位、社会团体、民办非企业单位收入明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A102020");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40103000" )
                        {
                            //A103000 事业单位、社会量化经营和限定范围计算非营利活动损益明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A103000");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40104000")
                        {
                            //A104000 期间费用明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A104000");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40105000")
                        {
                            //A105000 纳税调整项目明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105000");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40105010" )
                        {
                            //A105010 一般企业收入纳税调整项目明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105010");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40105020")
                        {
                            //A105020 未按权责发生制确认收入纳税调整明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105020");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40105030")
                        {
                            //A105030 投资收益纳税调整明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105030");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40105040")
                        {
                            //A105040 专项用途财政性资金纳税调整明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105040");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000004")
                        {
                            //A105050税前扣除项目明细表明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105050");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40105060")
                        {
                            //A105060 资产折旧、摊销情况及纳税调整明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105060");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000005")
                        {
                            //A105070 资产折旧摊销纳税调整表 
                            XmlRequestAS_QYSDSANLY.Append(",A105070");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000006")
                        {
                            //A105080 资产损失税前扣除及纳税调整明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105080");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000007")
                        {
                            //A105090 企业重组纳税调整明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105090");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40105100")
                        {
                            //A105100 政策性搬迁纳税调整明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105100");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40105110")
                        {
                            //A105110 特殊行业准备金纳税调整明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A105110");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000008")
                        {
                            //A105120 公允价值变动金融工具纳税调整表 
                            XmlRequestAS_QYSDSANLY.Append(",A105120");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000009")
                        {
                            //A107010 免税、减计收入及加计扣除优惠明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A107010");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000010")
                        {
                            //A107011 符合条件的居民企业之间的股息、红利等权益性投资收益优惠明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A107011");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000011")
                        {
                            //A107012 研发费用加计扣除优惠明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A107012");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000012")
                        {
                            //A107020 所得减免优惠明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A107020");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000013")
                        {
                            //A107030 抵扣应纳税所得额明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A107030");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000014")
                        {
                            //A107040 减免所得税优惠明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A107040");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000015")
                        {
                            //A107041 高新技术企业优惠情况及明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A107041");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000016")
                        {
                            //A107042 软件、集成电路企业优惠情况及明细表 
                            XmlRequestAS_QYSDSANLY.Append(",A107042");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40107050")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",A107050");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40108000")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",A108000");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40108010")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",A108010");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40108020")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",A108020");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40108030")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",A108030");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40109000")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",A109000");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40109010")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",A109010");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000001")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",skwgqyskbgb");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000002")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",yfxmkjjkcyjkffyqkgjb");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000024")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",jmqyzcgqhztsxswclsbb");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000025")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",fhbxzctzdynstzmxb");
                            continue;
                        }
                        if (sels[i].BDH.ToString() == "40000026")
                        {
                            XmlRequestAS_QYSDSANLY.Append(",hznsqyfzjgybayhsxqd");
                            continue;
                        }
                        // Any of these six BDH values maps to one shared table code. The Contains
                        // check keeps it from being added more than once, however many of the six
                        // are selected.
                        if (sels[i].BDH.ToString() == "40000017" || sels[i].BDH.ToString() == "40000018"
                            || sels[i].BDH.ToString() == "40000019" || sels[i].BDH.ToString() == "40000020"
                            || sels[i].BDH.ToString() == "40000021" || sels[i].BDH.ToString() == "40000022")
                        {
                            if (!XmlRequestAS_QYSDSANLY.ToString().Contains("qyczsdstsxswclbgb"))
                            {
                                XmlRequestAS_QYSDSANLY.Append(",qyczsdstsxswclbgb");
                                continue;
                            }
                            continue;

                        }
                    }
                    // The same Xmldoc is reused, and Load replaces its earlier content. The period
                    // here runs from January 1 to December 31 of OD_SB_Date.YearString.
                    Xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10069Request.xml"));
                    string strHXZGSB10080Request = Xmldoc.InnerXml.ToString();
                    strHXZGSB10080Request = strHXZGSB10080Request.Replace("---djxh---", sysComp.FxDjxh);
                    strHXZGSB10080Request = strHXZGSB10080Request.Replace("---skssqq---", OD_SB_Date.YearString + "-01-01");
                    strHXZGSB10080Request = strHXZGSB10080Request.Replace("---skssqz---", OD_SB_Date.YearString + "-12-31");
                    strHXZGSB10080Request = strHXZGSB10080Request.Replace("---yzpzzlDm---", "BDA0610994");
                    strHXZGSB10080Request = strHXZGSB10080Request.Replace("---yxtbbdstr---", XmlRequestAS_QYSDSANLY.ToString());
                    FxResult fxResult1 = fxSoap.RunSbNew(FxServiceID.SB_Sb_HXZGSB10069Request, strHXZGSB10080Request, GetYJN());
                    // If registering the table list fails, the error is shown but the method still
                    // goes on to the correction submission.
                    if (!fxResult1.Flag)
                    {
                        MessageEx.ShowErrorMsg(fxResult1.Value);
                    }
                    #endregion

                    #region 申报更正
                    // The submission template's qtbcxx and nsrxxJh children are filled by
                    // position. The template must keep its child order to match these indexes.
                    Xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10086Request.xml"));
                    XmlNode fbtbw = SBBW_XmlOpr.GetNodeByPath(Xmldoc, "taxML/qtbcxx");
                    fbtbw.ChildNodes.Item(0).InnerText = sysComp.FxDjxh;
                    fbtbw.ChildNodes.Item(1).InnerText = strStart;
                    fbtbw.ChildNodes.Item(2).InnerText = strEnd;
                    fbtbw.ChildNodes.Item(3).InnerText = "2";//分包属性，0:金三申报整体报文、1:无笔录清册数据或金十申报整体报文、2:统一报文(金三统一申报报文)第三次提交
                    fbtbw.ChildNodes.Item(4).InnerText = "0.0";
                    fbtbw.ChildNodes.Item(5).InnerText = "11";
                    XmlNode sbrxx = SBBW_XmlOpr.GetNodeByPath(Xmldoc, "taxML/nsrxxJh");
                    sbrxx.ChildNodes.Item(0).InnerText = sysComp.FxDjxh;
                    sbrxx.ChildNodes.Item(1).InnerText = strStart;
                    sbrxx.ChildNodes.Item(2).InnerText = strEnd;
                    sbrxx.ChildNodes.Item(3).InnerText = "11";
                    sbrxx.ChildNodes.Item(4).InnerText = "BDA0610994";
                    // The voucher number and business UUID returned by the first query tie this
                    // submission to the earlier declaration.
                    sbrxx.ChildNodes.Item(5).InnerText = pzxh;
                    sbrxx.ChildNodes.Item(6).InnerText = sbuuid;
                    //读取所得税报文
                    string Sdsasd = new SB_PackData_SD().GetBwData(GetYJN());
                    // The packed annual business data is searched for the ywbw element. If either
                    // tag is missing, IndexOf returns −1, Substring throws, and the catch block
                    // reports it.
                    int numStart = Sdsasd.IndexOf("<ywbw", StringComparison.Ordinal);
                    int numend = Sdsasd.IndexOf("</ywbw>", StringComparison.Ordinal);
                    // The length adds 7, which is the length of "</ywbw>", so the closing tag is
                    // included. With numStart 10 and numend 50 the length is 47, which covers
                    // characters 10 to 56.
                    string xmlSzbf = Sdsasd.ToString().Substring(numStart, numend - numStart + 7);
                    string fbcgbwresult2 = Xmldoc.InnerXml.ToString();
                    // The business data replaces the literal empty element "<ywbw></ywbw>". If the
                    // template holds that element in any other form, Replace finds nothing and the
                    // text is sent without the data.
                    fbcgbwresult2 = fbcgbwresult2.Replace("<ywbw></ywbw>", xmlSzbf);
                    string srt = Pd(fbcgbwresult2);
                    if (Convert.ToDouble(srt) >= Convert.ToDouble(ybtse))
                    {
                        // The submission goes to a named service string, not to an FxServiceID
                        // constant, and uses the annual period type.
                        FxResult fbcgbwresult = fxSoap.RunSbNew("SJJZ.SB.sbSubmit.GzQysds2018NdA", fbcgbwresult2, GetYJN());
                        if (fbcgbwresult.Flag)
                        {
                            // After success, the method shows a message, writes the management log
                            // with the year, rebuilds the filing list, refreshes the list form if
                            // it is open and supports refresh, and then locks the spreadsheet for
                            // this year.
                            MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                            WriteSBGL("所得税", "1", GetSQ("所得税"));
                            //申报成功后刷新清册
                            new frmODWelcome().ConstructFxQingce();
                            var refreshQc = FxObjTemp.FrmQingce as IFxRfsQingce;
                            //刷新清册界面
                            if (null != refreshQc)
                                refreshQc.RefreshQc();
                            //执行锁定方法
                            FpSOperater.DeclareLocked(fpSpread1, "22", OD_SB_Date.YearString);
                        }
                        else
                        {
                            //形成申报日志、申报错误单文件
                            new frmOD_SB_DeclareRst { FxResult = fbcgbwresult }.ShowDialog();
                        }
                    }
                    else
                    {
                        // The warning states the corrected amount and the earlier amount, and
                        // nothing is submitted.
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(srt) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(ybtse) + "元！");
                    }

                    #endregion
                }
                else
                {
                    // The result of the failed lookup query is shown to the user and logged, and
                    // no further call is made.
                    MessageEx.ShowWarnMsg(fxResult.Value.ToString());
                    Log.Error(fxResult);
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged and its message is shown to the user.
                Log.Error(exception);
                MessageEx.ShowErrorMsg(exception.Message);
            }
        }
        /// <summary>
        /// Returns the declaration year for "所得税" and null for any other tax name.
        /// </summary>
        private string GetSQ(string SZ)
        {
            string TIME = OD_SB_Date.YearString;
            switch (SZ)
            {
                case "所得税":
                    return TIME;
            }
            return null;
        }
        /// <summary>
        /// 生成待提交报文
        /// </summary>
        /// <param name="pzxh">凭证序号</param>
        /// <param name="sbuuid">业务主键uuid</param>
        /// <param name="scenceCs">离线系统申报的场次</param>
        /// <param name="djxh">登记序号</param>
        /// <param name="sbrq1">申报日期</param>
        /// <param name="yzpzzlDm">应征凭证种类代码</param>
        /// <param name="sbsxDm1">申报事项代码</param>
        /// <returns>生成的报文</returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // Builds an nsrxxVO fragment by plain string concatenation, with no XML escaping. A
            // value that contains '<' or '&' is inserted as it is.
            StringBuilder sb = new StringBuilder();
            sb.Append("<nsrxxVO>");
            sb.Append("<pzxh>" + pzxh + "</pzxh>");
            sb.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            sb.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            sb.Append("<djxh>" + djxh + "</djxh>");
            sb.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            sb.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            sb.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            sb.Append("</nsrxxVO>");
            // The fragment ends with a closing taxML tag, while no opening taxML tag is appended.
            sb.Append("</taxML>");
            return sb.ToString();
        }

        /// <summary>
        /// 获取声明报文类型
        /// </summary>
        /// <returns></returns>
        private EnumMonthSeasonYear GetYJN()
        {
            // Every service call and the data packing in this file pass this value, so they all
            // use the annual period type.
            return EnumMonthSeasonYear.Y;
        }
        /// <summary>
        /// 科学计数法转换
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        private decimal ChangeDataToD(string strData)
        {

            decimal v = new decimal();
            // Only an uppercase "E" takes the exponent path. For example, "1.5E+3" is parsed with
            // NumberStyles.Float as 1500.
            if (strData.Contains("E"))
            {
                v = Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                // Text without an uppercase E is converted with Convert.ToDecimal under the
                // current culture. Text that is not numeric throws FormatException.
                v = Convert.ToDecimal(strData);
            }
            return v;
        }
        #endregion



    }
}
