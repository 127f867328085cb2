/*
 * Loads two sheet templates from XML files into fpSpread1 and fpSpread2, asks the user to pick a
 * cross-region matter in a modal query dialog, then fetches that matter's goods lines from the
 * remote service and writes them into fpSpread1. Row positions in fpSpread1 are not fixed:
 * location, location1 and location2 find them by scanning column 1 for label text and store them
 * in the shared cj_count fields. Every method that adds, deletes, validates or reacts to clicks
 * must refresh these fields first, because inserting or removing rows moves the labels.
 * tsbJC_Click first asks the service whether a pending item already exists, then validates the
 * contract block and the voucher block, packs both into model lists and hands them to
 * CrossRegionDetailForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.IO;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Spire.Xls;

using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class AttachmentUploadForm : Form
    {
             #region 字段定义
        /// <summary>
        /// Editing is locked by disabling these three buttons together, either when no record is
        /// found or when the taxpayer or pending-item checks fail.
        /// </summary>
        private ToolStripButton tsbSave;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private FpSpread fpSpread2;
        private FpSpread fpSpread1;
        private IContainer components = null;

        /// <summary>
        /// Takes the code most recently picked in any of the fpSpread1_CellClick code lists.
        /// </summary>
        string voucherCode = "";
        /// <summary>
        /// Set by location() to the row of the "完税证种类" label, which ends the contract block;
        /// voucher rows start at cj_count + 1. It keeps its old value if the label is not found.
        /// </summary>
        int cj_count = 0; //获取征收项目单元格最后位置
        /// <summary>
        /// Set by location1() to the row of "* 合同包含的项目名称"; the contract cells clicked in
        /// fpSpread1_CellClick lie between this row and cj_count.
        /// </summary>
        int cj_count1 = 0; //获取上传附件单元格最后位置
        /// <summary>
        /// Set by location2() to the row of "应税劳务"; DeleteLinePTFPJCCX uses it as the lower bound
        /// of deletable rows.
        /// </summary>
        int cj_count2 = 0; //获取上传附件单元格最后位置

        /// <summary>
        /// recordUuid and crossRegionMatterNo come from the query dialog, goodsUuid holds the last
        /// hwuuid read, crossRegionUuid the wcjyzmuuid sent on as the model uuid, and uploadedFlag
        /// becomes "Y" once attachments are found uploaded.
        /// </summary>
        string recordUuid = "",crossRegionMatterNo="", goodsUuid="",crossRegionUuid="",uploadedFlag = "";
        /// <summary>
        /// Read from the query dialog; the value "yc" makes frmSX_KQYHX_Shown lock the form without
        /// querying.
        /// </summary>
        string ls_ycts="";
        #endregion

            #region 窗体加载和关闭
        public AttachmentUploadForm()
        {
            InitializeComponent();
        }

        //窗体加载数据
        private void frmSX_KQYHX_Shown(object sender, EventArgs e)
        {
            // ls_hwmc and i carry the last goods name and the count of goods elements seen with
            // exactly one name, across loop iterations.
            string ls_hwmc = "";
            int i=0;
            //向fpSpread1中加载数据
            string xsglPath1 = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQY", "SSSX_KQY_HX.xml");
            // Opening the template replaces the sheet, so the label rows that the location methods
            // search for come from this file.
            fpSpread1.Open(xsglPath1);

            //向fpSpread2中中加载数据
            string xsglPath2 = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQY", "SSSX_KQY_HX_FJZL.xml");
            fpSpread2.Open(xsglPath2);

            //加载
            fpSpread1.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread1.ActiveSheet.RowHeader.Visible = true;
            fpSpread2.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread2.ActiveSheet.RowHeader.Visible = true;


            //先做查询操作
            CrossRegionCancelInitForm frm = new CrossRegionCancelInitForm();
            // ShowDialog blocks until the query form closes; its ItemUuid, CrossRegionItemNo and
            // ls_ycts are read only after that.
            frm.ShowDialog();
            //提交状态控制


            recordUuid = frm.ItemUuid;
            crossRegionMatterNo = frm.CrossRegionItemNo.Trim();
            ls_ycts = frm.ls_ycts.Trim();


            //先做查询操作
            if (recordUuid != "" && ls_ycts != "yc")
            {
                #region 1、根据外部经营UUID号，查询外部经营活动税源情况-外部经营信息及合同货物信息(0012)
                // Reached only when a record was chosen and ls_ycts is not "yc". Any exception in
                // this block is swallowed and execution falls through to the taxpayer fill below,
                // leaving whatever rows were already written.
                try
                {

                    // The request body is the record UUID, serialized by GetBwData and compressed
                    // before sending.
                    PackData_WCJYHX_UUI_CSH package = new PackData_WCJYHX_UUI_CSH();
                    package.ls_str = recordUuid;
                    string sendStr = SB_CompressStr.Compress(package.GetBwData());

                    //发送请求获取CABSTR   
                    string sysid = SxParm.GetTranSeq("0012");
                    SxSoapClient ws = new SxSoapClient();
                    SxResult result = ws.Submit_Request("SJJZ.ZM.WCZMUUIDCXZMXX.Commom", sendStr);

                    // The reply is parsed before Flag is checked, so a Value that is not XML ends
                    // in the outer catch instead of reaching the warning in the else branch.
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(result.Value);
                    XmlDocument docNew = new XmlDocument();
                    docNew.InnerXml = doc.InnerXml;
                    XmlNode xnode = SBBW_XmlOpr.GetNodeByPath(docNew, "tiripPackage/returnState/returnMessage");
                    if (result.Flag)
                    {
                        XmlDocument xmlDocument1 = new XmlDocument();
                        xmlDocument1.LoadXml(result.Value);
                        XmlElement rootNode1 = xmlDocument1.DocumentElement;
                        try
                        {
                            // No goods grid in the reply means nothing to fill: the user is warned
                            // and the form stays locked.
                            XmlNodeList nl1 = rootNode1.GetElementsByTagName("wcjyzmhwxxGridlb");

                            if (nl1.Count <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n没有查询到该用户跨区域涉税事项信息！");

                                tsbAddLine.Enabled = false;
                                tsbDeleteLine.Enabled = false;
                                tsbSave.Enabled = false;

                                // Returning here also skips filling the taxpayer cells and the
                                // status check below.
                                return;
                            }

                            //外部经营证明明细
                            XmlNodeList nl2 = rootNode1.GetElementsByTagName("zmWcjyhdssglzmxxVO");
                            // If several certificate elements exist, crossRegionUuid ends up with
                            // the value from the last one that has exactly one wcjyzmuuid.
                            foreach (XmlNode item in nl2)
                            {
                                XmlNode xn1 = item;
                                XmlNodeList nlwcjyzmuuid = ((XmlElement)xn1).GetElementsByTagName("wcjyzmuuid");
                                if (nlwcjyzmuuid.Count == 1)
                                {
                                    crossRegionUuid = nlwcjyzmuuid[0].InnerText;
                                }
                            }
                                                       //跨区域外部经营合同货物项目信息表
                            XmlNodeList nl = rootNode1.GetElementsByTagName("wcjyzmhwxxGridlb");

                            // An empty catch follows this loop, so an exception in one element,
                            // such as a missing hwuuid, silently ends filling for the remaining
                            // goods.
                            foreach (XmlNode xn in nl)
                            {
                                XmlNodeList xnListhwmc = ((XmlElement)xn).GetElementsByTagName("wcjyhwmc");
                                XmlNodeList xnListhwuuid = ((XmlElement)xn).GetElementsByTagName("hwuuid");

                                // An element without exactly one name leaves i unchanged, so the
                                // previous name and UUID are written again to the same row.
                                if (xnListhwmc.Count == 1)
                                {
                                    i = i + 1;
                                    ls_hwmc = xnListhwmc[0].InnerText;
                                    goodsUuid = xnListhwuuid[0].InnerText;
                                }
                                //根据事项UUID号，行不够的，新增行
                                if (i > 1)
                                {
                                    // Only the first goods line uses the row the template
                                    // provides; each further line first appends a blank row at the
                                    // end of the contract block.
                                    AddGoodsRow();
                                }

                                // Goods line i goes to row i + 3, so the first goods line lands on
                                // row 4, where tsbJC_Click starts its contract validation. For
                                // example, the second goods line (i = 2) is written to row 5, the
                                // row AddGoodsRow just blanked.
                                fpSpread1.ActiveSheet.Cells[i + 3, 1].Text = ls_hwmc;
                                fpSpread1.ActiveSheet.Cells[i + 3, 7].Text = goodsUuid;


                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // On failure Value carries the service's message text, shown as is.
                        MessageEx.ShowWarnMsg(result.Value);
                    }
                }
                catch
                {
                }
                #endregion
            }
            else
            {
                // No record was picked or ls_ycts was "yc": lock the form and skip the taxpayer
                // fill.
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;

                return;
            }

            // Taxpayer identity comes from the shared session data, not from the service reply.
            Sys_Comp pubcomp = PublicInfo.Sys_Comp;
            //向fpSpread1中填入纳税人信息
            fpSpread1.ActiveSheet.Cells[1, 1].Text = pubcomp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = pubcomp.NSRMC;
            // RowCount - 2 is the certificate-number row; tsbJC_Click reads the same cell back as
            // wcjyzmbh.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text = crossRegionMatterNo;

            // && binds tighter than ||, so editing is locked when the status code is neither "03"
            // nor "04", or when kqccsztdjbz is anything but "N". For example, status "03" with
            // flag "Y" is locked. The cells filled above stay visible either way.
            if (pubcomp.FxNsrztDm != "03" && pubcomp.FxNsrztDm != "04" || pubcomp.kqccsztdjbz != "N")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态为非正常或不是跨区财产税登记纳税人，不能操作！");

                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;

            }

            return;
        }


        /// <summary>
        /// The Load handler does nothing; all loading is in frmSX_KQYHX_Shown.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {

        }
        #endregion

            #region 主表增行删行及相关操作
        //增加一条一般跨区域证明记录
        private void AddContractRow()
        {
            // The location() call refreshes cj_count, which the height loop below uses as the
            // first voucher row.
            location();

            // The bottom three rows (RowCount - 3 to RowCount - 1) hold the destination info,
            // certificate number and reason, so the voucher block ends at RowCount - 4. A row is
            // inserted at RowCount - 4, the pushed-down former last voucher row is copied into it
            // with formatting (last argument false), and the pushed-down row is blanked. The empty
            // row thus ends up as the new last voucher row.
            SheetView mySheetView = fpSpread1.ActiveSheet;

            // Ends any open cell edit so that the typed value is committed before rows move.
            fpSpread1.StopCellEditing();


            //表格添加一行
            mySheetView.AddRows(mySheetView.RowCount - 4, 1);
            //表格添加一行，并复制上一行数据
            mySheetView.CopyRange(mySheetView.RowCount - 4, 1, mySheetView.RowCount - 5, 1, 1, mySheetView.ColumnCount, false);
            for (int i = 0; i <= mySheetView.ColumnCount - 1; i++)
            {
                mySheetView.Cells[mySheetView.RowCount - 4, i].Text = "";
            }
            // Re-applies the 29-point height to every voucher row, including the new one.
            for (int i = cj_count + 1; i <= mySheetView.RowCount - 4; i++)
            {
                mySheetView.Cells[i, 0].Row.Height = 29.0f;
            }
        }

        //增加一条一般跨区域证明记录
        private void AddGoodsRow()
        {
            // Same insert-copy-blank sequence as AddContractRow, at the end of the contract block
            // instead. With the label at row 5, say, a row is inserted at 4, the row pushed to 5
            // is copied into 4, and row 5 is blanked. The label moves to row 6, so cj_count is one
            // behind until location() runs again.
            location();

            SheetView mySheetView = fpSpread1.ActiveSheet;

            fpSpread1.StopCellEditing();


            //表格添加一行
            mySheetView.AddRows(cj_count - 1, 1);
            //表格添加一行，并复制上一行数据
            mySheetView.CopyRange(cj_count, 1, cj_count - 1, 1, 1, mySheetView.ColumnCount, false);
            for (int i = 0; i <= mySheetView.ColumnCount - 1; i++)
            {
                mySheetView.Cells[cj_count, i].Text = "";
            }
            // cj_count1 is not refreshed here, so the range starts after whatever row location1
            // last found, or after row 0 if it has never run.
            for (int i = cj_count1 + 1; i <= mySheetView.RowCount - 6; i++)
            {
                mySheetView.Cells[i, 0].Row.Height = 29.0f;
            }
        }

        //删除行（对征收项目）
        private void DeleteLinePTFPJCCX()
        {
            // All three label positions are refreshed, because earlier inserts or deletes may have
            // moved them.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();


            SheetView mySheetView = fpSpread1.ActiveSheet;

            // Allowed rows run from just after the "应税劳务" label to cj_count - 2; the label rows
            // themselves cannot be removed.
            if (mySheetView.ActiveCell.Row.Index >= cj_count2 + 1 && mySheetView.ActiveCell.Row.Index < cj_count - 1)
            {
                //删除选定行
                if (mySheetView.RowCount > cj_count - 1)
                {
                    mySheetView.RemoveRows(mySheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }

                //序号重排
                for (int i = 7; i <= cj_count - 2; i++)
                {
                    // Rows 7 to cj_count - 2 are numbered 1, 2, … in column 0 (row 7 gets "1").
                    // cj_count still holds the label position from before the removal.
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 6).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }

        //删除行（对合同项目）
        private void DeleteLinePTFPJCCX1()
        {
            // Position refresh as in DeleteLinePTFPJCCX, so the range check below sees the current
            // layout.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();

            SheetView mySheetView = fpSpread1.ActiveSheet;
            // Only voucher rows, from cj_count + 1 to RowCount - 4, can be removed. This method
            // itself does not keep the block from becoming empty.
            if (mySheetView.ActiveCell.Row.Index >= cj_count + 1 && mySheetView.ActiveCell.Row.Index <= mySheetView.RowCount - 4)
            {
                //删除选定行
                mySheetView.RemoveRows(mySheetView.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }

        

        //根据征收项目的行数购算征收项目最后单元格的行数
        private void location()
        {
            // Scans column 1 from the top and stores the first exact match; without a match
            // cj_count keeps its previous value.
            SheetView mySheetView = fpSpread1.ActiveSheet;

            for (int i = 0; i <= mySheetView.RowCount - 1; i++)
            {
                if (mySheetView.Cells[i, 1].Text == "完税证种类")
                {
                    cj_count = i;
                    return;
                }
            }
        }

        //根据附件资料的行数购算附件资料最后单元格的行数
        private void location1()
        {
            // Same scan as location(), for the contract-name header row, stored in cj_count1.
            SheetView mySheetView = fpSpread1.ActiveSheet;

            for (int i = 0; i <= mySheetView.RowCount - 1; i++)
            {
                if (mySheetView.Cells[i, 1].Text == "* 合同包含的项目名称")
                {
                    cj_count1 = i;
                    return;
                }
            }
        }

        private void location2()
        {
            // Same scan again, for the "应税劳务" row, stored in cj_count2.
            SheetView mySheetView = fpSpread1.ActiveSheet;

            for (int i = 0; i <= mySheetView.RowCount - 1; i++)
            {
                if (mySheetView.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    return;
                }
            }
        }
        #endregion

            #region 主表字段联动及数据上传
        //进入明细表之前先做一般校验
        private void tsbJC_Click(object sender, EventArgs e)
        {
                // Positions are refreshed before any validation, since the ranges below depend on
                // them.
                location();
                location1();
                location2();
                SheetView mySheetView = fpSpread1.ActiveSheet;
                fpSpread1.StopCellEditing();
                //上传文件
                string ls_fjh = "";

            try
            {
                // A pending item for this matter stops the submission and locks the form. An
                // exception from the check is swallowed, and validation then goes on as if nothing
                // were pending.
                if (GetPendingStatus() == "1")//拦截待办信息
                {
                    //点击申报之后按钮不允许点击
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;

                    return;
                }
            }
            catch
            { }

                #region 待办中断时，输入附件清册中额文件如何待办恢复的问题
                // Only row 2 of the attachment sheet is checked; if it shows "已上传", every uploaded
                // row is collected.
                if (fpSpread2.ActiveSheet.Cells[2, 7].Text == "已上传")
                {
                    uploadedFlag = "Y";
                    XmlDocument cxDoc = new XmlDocument();
                    // The FLZL.xml template supplies one sample row element under wjmxxxGrid that
                    // is cloned below.
                    cxDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
                    XmlNode nodecx = SBBW_XmlOpr.GetNodeByPath(cxDoc, "taxML/wjmxxxGrid");
                    // Attachment rows start at row 2, so RowCount - 3 clones give one element per
                    // sheet row. For example, RowCount 5 means rows 2 to 4, two clones and three
                    // elements in all.
                    for (int j = 3; j <= fpSpread2.ActiveSheet.RowCount - 1; j++)
                    {
                        nodecx.AppendChild(nodecx.ChildNodes.Item(0).Clone());
                    }
                    for (int j = 2; j <= fpSpread2.ActiveSheet.RowCount - 1; j++)
                    {
                        if (fpSpread2.ActiveSheet.Cells[j, 7].Text == "已上传")
                        {
                            string wjbh = fpSpread2.ActiveSheet.Cells[j, 10].Text;

                            #region 组送打印所需数据
                            // Sheet row j maps to child element j - 2, so row 2 fills the first
                            // element.
                            nodecx.ChildNodes[j - 2].ChildNodes.Item(0).InnerText = "00120001";//税种税目代码
                            nodecx.ChildNodes[j - 2].ChildNodes.Item(1).InnerText = "1";//明细表证明表标志，主表为1，附表为2
                            nodecx.ChildNodes[j - 2].ChildNodes.Item(2).InnerText = wjbh;//文件编号
                            #endregion

                            // File numbers are joined with a trailing comma, for example "A,B,"
                            // for two uploaded rows.
                            ls_fjh = ls_fjh + wjbh + ",";
                        }
                    }
                    // InnerXml holds only the child row elements, not the wjmxxxGrid element
                    // itself; both values are left in SxParm's static fields.
                    SxParm.wjmx = nodecx.InnerXml;
                    SxParm.wjbh = ls_fjh;

                }
                #endregion

                // Contract rows run from row 4 up to the row before the "完税证种类" label. The first
                // empty required cell stops with a message naming that column.
                for (int i = 4; i <= cj_count - 1; i++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "" || fpSpread1.ActiveSheet.Cells[i, 1].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n合同包含的项目名称不能为空！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 2].Text == "" || fpSpread1.ActiveSheet.Cells[i, 2].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n征收项目不能为空，请选择征收项目！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n预缴税款征收率(2%或3%)不能为空，请选择预缴税款征收率(2%或3%)！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n已缴纳税款金额不能为空，请重新填写已缴纳税款金额！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n实际合同不能为空，请重新填写实际合同！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 9].Text == "" || fpSpread1.ActiveSheet.Cells[i, 9].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n应补预缴税款金额不能为空，请重新填写应补预缴税款金额！");
                        return;
                    }
                }

                // Voucher rows: the two number columns are capped at 20 characters; the levy item,
                // sub-item and tax columns are required.
                for (int i = cj_count + 1; i <= mySheetView.RowCount - 4; i++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 3].Text.Length > 20)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n完税凭证号码位数不能大于20位，请核实后再填写");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 4].Text.Length > 20)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n电子税票号码位数不能大于20位，请核实后再填写");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n征收项目不能为空，请重新填写征收项目");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n征收品目不能为空，请重新填写征收品目");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 8].Text == "" || fpSpread1.ActiveSheet.Cells[i, 8].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n税额不能为空，请重新填税额");
                        return;
                    }
                }

                // The last row holds the application reason; when it is empty only a warning is
                // shown and no detail form opens.
                if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n申请事项不能为空，请重新填写申请事项！");
                }
                else
                {
                    //将主表的数据导入明细表

                    //申请信息
                    List<TS_KQYHX> list_sq = new List<TS_KQYHX>();
                    TS_KQYHX model_sq = new TS_KQYHX();
                    // The applicant model is read from fixed offsets: rows 1 and 2 for taxpayer ID
                    // and name, and the three bottom rows for destination, certificate number and
                    // reason.
                    model_sq = new TS_KQYHX
                    {
                        nsrmc = mySheetView.Cells[2, 1].Text,
                        nsrsbh = mySheetView.Cells[1, 1].Text,

                        wcjydswjg = mySheetView.Cells[mySheetView.RowCount - 3, 1].Text,
                        wcjydbsry = mySheetView.Cells[mySheetView.RowCount - 3, 4].Text,

                        wcjyzmbh = mySheetView.Cells[mySheetView.RowCount - 2, 1].Text,
                        sqsy = mySheetView.Cells[mySheetView.RowCount - 1, 1].Text,
                        uuid = crossRegionUuid

                    };
                    fpSpread1.StopCellEditing();
                    list_sq.Add(model_sq);

                    //补充合同信息(发票信息)
                    List<TS_KQYHX_FP> list_fp = new List<TS_KQYHX_FP>();
                    string ls_zspmdm = "";
                    string ls_zspm = "";
                    // One invoice model per voucher row. Codes come from the Tag values set in
                    // fpSpread1_CellClick, and display names from Text.
                    for (int i = cj_count + 1; i <= mySheetView.RowCount - 4; i++)
                    {
                        // A cell with no Value throws on ToString; the catch turns that into an
                        // empty sub-item code.
                        try
                        {
                            ls_zspmdm = mySheetView.Cells[i, 2].Value.ToString();
                        }
                        catch
                        {
                            ls_zspmdm = "";
                        }
                        TS_KQYHX_FP model_fp = new TS_KQYHX_FP();
                        model_fp = new TS_KQYHX_FP
                        {
                            pzzl = mySheetView.Cells[i, 1].Text,
                            pzzl_dm = Convert.ToString(mySheetView.Cells[i, 1].Tag),

                            pzzg = ls_zspmdm,

                            pzhm = mySheetView.Cells[i, 3].Text,
                            sphm = mySheetView.Cells[i, 4].Text,

                            zsxm = mySheetView.Cells[i, 5].Text,
                            zsxm_dm = mySheetView.Cells[i, 5].Tag.ToString(),

                            zspm = mySheetView.Cells[i, 6].Text.ToString(),
                            zspm_dm = mySheetView.Cells[i, 6].Tag.ToString(),
                                                     
                            se = mySheetView.Cells[i, 8].Text          
                        };
                        fpSpread1.StopCellEditing();

                        list_fp.Add(model_fp);

                    }
                    //补合同信息(合同信息)
                    List<TS_KQYHX_HF> list_hf = new List<TS_KQYHX_HF>();

                    // One contract model per row in the same range validated above; hwuuid comes
                    // from column 7, filled in frmSX_KQYHX_Shown.
                    for (int i = 4; i <= cj_count - 1; i++)
                    {
                        TS_KQYHX_HF model_hf = new TS_KQYHX_HF();
                        model_hf = new TS_KQYHX_HF
                        {

                            mc = mySheetView.Cells[i, 1].Text,
                            zsxm = mySheetView.Cells[i, 2].Text,
                            zsxm_dm = mySheetView.Cells[i, 2].Tag.ToString(),
                            sl = mySheetView.Cells[i, 3].Text,
                            yjje = mySheetView.Cells[i, 4].Text,
                            sjht = mySheetView.Cells[i, 5].Text,
                            zkje = mySheetView.Cells[i, 6].Text,
                            dkje = mySheetView.Cells[i, 8].Text,
                            hwuuid = mySheetView.Cells[i, 7].Text,
                            ybtje = mySheetView.Cells[i, 9].Text
                        };
                        fpSpread1.StopCellEditing();

                        list_hf.Add(model_hf);
                    }

                    // The detail form receives all three lists plus the upload flag and runs
                    // modally.
                    CrossRegionDetailForm frm_mx = new CrossRegionDetailForm();
                    frm_mx.lst_sq = list_sq;
                    frm_mx.lst_fp = list_fp;
                    frm_mx.lst_hf = list_hf;

                    frm_mx.ls_sfscbz = uploadedFlag;
                    frm_mx.ShowDialog();
                }
        }
        #endregion

            #region 单元格点击，弹出下拉框
        /// <summary>
        /// Clicks on the attachment sheet have no action.
        /// </summary>
        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {

        }

        //单元格点击操作
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Refreshes cj_count and cj_count1 on every click, so the row ranges below match the
            // current layout.
            location();
            location1();
            #region 单元格点击判断
            //完税证种类
            if (e.Column == 1 && (e.Row >= cj_count + 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
            {
                // Voucher-type column: the chosen code goes to Tag and the name to Text. The
                // sub-item cell next to it is cleared even if the dialog is cancelled.
                CodeListForm frm = new CodeListForm("DM_WSPZ");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frm.CodeName.Name.ToString();
                    voucherCode = frm.CodeName.Code.ToString();
                }
                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Value = string.Empty;

                
            }

            //完税证种类细目
            if (e.Column == 2 && (e.Row >= cj_count + 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
            {

                // The sub-item list depends on the voucher type in column 1; with that cell empty
                // the click does nothing.
                List<string> list_dm = new List<string>();
                string ls_dm = "";
                if (fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Text.Trim() == null || fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Text.Trim() == "")
                {
                }
                else
                {
                    ls_dm = fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Tag.ToString();
           
                    // The cell is set up with the DM_WSPZ_ZG code list before the filtered pick
                    // list is shown.
                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, "DM_WSPZ_ZG");
                    string xsglPath1 = Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB", "XML_TS_SX_ComLst.xml");
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(xsglPath1);
                    // Entries are read from the second top-level node's children; those of Type
                    // DM_WSPZ_ZG whose Code1 matches the voucher-type code are offered.
                    foreach (XmlNode xnNH in xmlDoc.ChildNodes[1].ChildNodes)
                    {
                        if (xnNH.Attributes["Type"].Value.Trim() == "DM_WSPZ_ZG" && xnNH.Attributes["Code1"].Value.Trim() == ls_dm)
                        {
                            list_dm.Add(xnNH.Attributes["Code"].Value.Trim());
                        }
                    }
                    frmTS_BB_ComLst_Only frm = new frmTS_BB_ComLst_Only(list_dm);
                    frm.Owner = this;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Unlike the other columns, the code itself is stored in Value and no Tag
                        // is set; tsbJC_Click reads this column through Value.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frm.CodeName.Code.ToString().Trim();
                }
                    else
                    {
                        // Cancelling clears any earlier sub-item choice.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";


                    }
                }
            }

            //征收项目
            if (e.Column == 5 && (e.Row >= cj_count + 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
            {
                // Levy-item column of a voucher row: picking an item clears the dependent sub-item
                // cell in column 6.
                CodeListForm frm = new CodeListForm("zsxm");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frm.CodeName.Name.ToString();
                    voucherCode = frm.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = "";
                }
            }

            //征收品目
            if (e.Column == 6 && (e.Row >= cj_count + 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
            {
                // The sub-item list is filtered by the levy-item code held in column 5's Tag; with
                // column 5 empty the click does nothing.
                List<string> list_dm = new List<string>();
                string ls_dm = "";
                string ls_mc = "";
                if (fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Text.Trim() == null || fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Text.Trim() == "")
                {
                }
                else
                {
                    ls_dm = fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Tag.ToString();
                    CodeListForm frm = new CodeListForm("DM_ZSPM_GS", ls_dm);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Choosing a sub-item clears column 7.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm.CodeName.Code.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frm.CodeName.Name.ToString();
                        voucherCode = frm.CodeName.Code.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = "";


                    }

                }
            }
            

            //合同一栏中的部分处理
            if (e.Column == 2 && e.Row > cj_count1 && e.Row < cj_count)
            {
                // In the contract block, rows between the two labels, column 2 takes a levy item
                // and clears the rate in column 3.
                CodeListForm frm = new CodeListForm("zsxm");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frm.CodeName.Name.ToString();
                    voucherCode = frm.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = "";
                }
            }
            #endregion
           
        }

        /// <summary>
        /// Loads the shared code-list XML and returns the Type of the first entry whose Code is
        /// longer than five characters and starts with the given five characters; "" if none match.
        /// For example, passing "10110" matches an entry coded "101100700".
        /// </summary>
        private string Get_xmlcode(string Code)
        {
            string ls_lx = "";
            string ls_code = "";
            string xsglPath = Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB", "XML_TS_SX_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xsglPath);
            
            foreach (XmlNode xnNH in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (xnNH.Attributes["Code"].Value.Trim() == "101100700")
                {

                    ls_code = xnNH.Attributes["Code"].Value.Trim().Substring(0, 5);
 
                }
                if (xnNH.Attributes["Code"].Value.Trim().Length > 5)
                {
                    if (xnNH.Attributes["Code"].Value.Trim().Substring(0, 5) == Code)
                    {
                        ls_lx = xnNH.Attributes["Type"].Value.Trim();
                        break;
                    }
                }
            }
            return ls_lx;
        }

        #endregion

        #region 待办拦截
        /// <summary>
        /// Returns "1" when the service reports an existing pending item for this taxpayer and
        /// matter number, after warning the user; otherwise returns "0", including when the request
        /// fails.
        /// </summary>
        private string GetPendingStatus()
        {
            string ls_isMe = "0";
            Sys_Comp pubcomp = PublicInfo.Sys_Comp;

            StringBuilder sb_bb = new StringBuilder();
            sb_bb.Append("select distinct a.clzt   clztdm,a.tjsj   sj,'','','','','','' from etax.sw_sx_wcjyzmhx t,etax.sw_sx_bsy a  ");
            sb_bb.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
            // Both values pass through EscapeSqlLiteral, because they are spliced into the query
            // text as quoted literals.
            sb_bb.Append(" t.djxh= '" + EscapeSqlLiteral(pubcomp.FxDjxh) + "' and a.swsxdm='0012' and wcjyhdssglzmbh ='" + EscapeSqlLiteral(crossRegionMatterNo.Trim()) + "'  ");

            SxSoapClient ws = new SxSoapClient();
            // The query text is sent compressed, in the same way as the request in
            // frmSX_KQYHX_Shown.
            SxResult result = ws.Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sb_bb.ToString()));
            if (result.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result.Value);
                XmlDocument docNew = new XmlDocument();
                docNew.InnerXml = doc.InnerXml;
                XmlNode xnode = SBBW_XmlOpr.GetNodeByPath(docNew, "tiripPackage/returnState/returnMessage");
                XmlElement rootNode = doc.DocumentElement;

                // Each jmbaGridlb element is one pending row; none means no pending item.
                XmlNodeList nlbody1 = rootNode.GetElementsByTagName("jmbaGridlb");

                if (nlbody1.Count <= 0)
                {
                    return ls_isMe;
                }
                else
                {
                    string bb = "";
                    string mc = "";
                    string sj_clzt = "";
                    // When several rows come back, the message reports the time and state of the
                    // last one.
                    foreach (XmlNode item in nlbody1)
                    {
                        XmlNodeList sj = ((XmlElement)item).GetElementsByTagName("bb");
                        XmlNodeList clztdm = ((XmlElement)item).GetElementsByTagName("aa");

                        // State code "05" is shown as awaiting pre-review; any other returned code
                        // is shown as under approval.
                        if (clztdm[0].InnerText == "05")
                        {
                            sj_clzt = "等待预审";
                        }
                        else
                        {
                            sj_clzt = "审批中";
                        }

                        bb = sj[0].InnerText;
                    }

                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + bb + "已存在【跨区域涉税事项登记缴销】待办信息,当前状态【" + sj_clzt + "】");
                    // Closes the shared wait box before returning, so that it does not remain over
                    // the warning.
                    WaitFormService.CloseWaitForm();

                    return ls_isMe = "1";

                }
            }
            return ls_isMe = "0";
        }

        //单引号转义，防止拼接到查询语句中的值改变语句结构
        private static string EscapeSqlLiteral(string value)
        {
            if (value == null)
            {
                return null;
            }
            // Doubling each quote keeps it inside the literal: "a'b" becomes "a''b". A null input
            // is returned unchanged as null.
            return value.Replace("'", "''");
        }
        #endregion

        #region 打印，导出按钮操作
        private void tsbPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Despite the export name, this handler appends a voucher row through AddContractRow.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            AddContractRow();
        }

        //删除一般行
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int i = 0;

            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();

            SheetView mySheetView = fpSpread1.ActiveSheet;
            // Besides the voucher-row range, this also refuses when cj_count + 1 equals RowCount -
            // 4, that is when the block holds a single row, so the last voucher row cannot be
            // deleted.
            if (mySheetView.ActiveCell.Row.Index >= cj_count + 1 && mySheetView.ActiveCell.Row.Index <= mySheetView.RowCount - 4 && cj_count + 1 != mySheetView.RowCount - 4)
            {
                // The same range was just checked, so the inner call removes the row without
                // showing its own message.
                DeleteLinePTFPJCCX1();
                i = i + 1;
            }

            // i stays 0 only when the checks above refused the row.
            if (i == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n这一行不能删除");
            }
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {

        }
        #endregion

          #region 附表操作

        //增行-针对货物
        private void tsbAddLine_hw_Click(object sender, EventArgs e)
        {
            // Appends a blank row at the end of the contract (goods) block.
            AddGoodsRow();
        }

        //删行-针对货物
        private void tsbDeleteLine_hw_Click(object sender, EventArgs e)
        {
            // DeleteLinePTFPJCCX1 accepts only an active row between cj_count + 1 and RowCount -
            // 4, and skips the single-row check that toolStripButton1_Click makes.
            DeleteLinePTFPJCCX1();
        }
        #endregion



    }
}
