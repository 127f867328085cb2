/*
 * Shows a construction project registration and its subcontract rows in two spreadsheet grids,
 * then submits them to a remote service. When the form is first shown, each grid loads its layout
 * from an XML file under the startup folder. Data_Loading then copies the lists the caller
 * assigned (one project record, certificate rows and subcontract rows) into cells, calling
 * Add_line or Add_line2 to grow a grid for every record after the first. The submit button packs
 * those same three lists and compresses the result. It first sends a request with no payload, and
 * only when that reply carries the return code "00000000" does it send the compressed data in a
 * second request. Sgin records whether that second request succeeded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using SxParm = Pelbevio.eTax.TaxManagement.ClassLib.SxParm;
using FarPoint.Excel;
using System.Xml;
using System.Linq;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public partial class frmDALNEREN_JZQYXMXX_Detailed : Form
    {
        /// <summary>
        /// Assigned by the caller before the form is shown. lst_jaqyxmdj must not be null, because
        /// Data_Loading reads its Count without a check; the other two lists may be null. All three
        /// are handed unchanged to the submit packer.
        /// </summary>
        public List<SW_SX_JAQYXMDJ> lst_jaqyxmdj;
        public List<PaymentProjectDetail> lst_xmzzmx;
        public List<SW_SX_JAQYXMFBDJ> lst_jafbxmxx;

        /// <summary>
        /// Both default to an empty string and are read only by Data_Transfer, which writes them
        /// into the xmswjg and xmswjgmc fields.
        /// </summary>
        public string TaxBureauName = "";
        public string TaxBureauCode = "";

        public frmDALNEREN_JZQYXMXX_Detailed()
        {
            // The designer sheets built here are reloaded from XML files in the Shown handler, so
            // the cell positions used by the data methods follow those files.
            InitializeComponent();
        }

        private void frmDALNEREN_JZQYXMZXX_Detailed_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 将列表工程信息赋值给Model工程信息
        /// </summary>
        private void Data_Transfer()
        {
            // The company's tax office code from PublicInfo supplies both jgswjg and zgkg below.
            Sys_Comp sys_comp;
            sys_comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;


            List<SW_SX_JAQYXMDJ> lst_jaqyxmdj = new List<SW_SX_JAQYXMDJ>();
            SW_SX_JAQYXMDJ jaqyxmdj = new SW_SX_JAQYXMDJ();
            SW_SX_JAQYXMDJ model = new SW_SX_JAQYXMDJ();

            // Cells read through Value.ToString() return the stored item code (for example "01")
            // instead of the shown text, and they must hold a value, since a null Value makes
            // ToString() throw. Every other field takes the display Text. lrrq is today's date
            // formatted yyyy-MM-dd.
            model = new SW_SX_JAQYXMDJ
            {
                bxh = "0",
                nsrsbh = fpSpread1.ActiveSheet.Cells[2, 1].Text,//纳税人识别号
                djxh = "",
                nsrmc = fpSpread1.ActiveSheet.Cells[2, 3].Text,
                xmdm = fpSpread1.ActiveSheet.Cells[1, 1].Text,
                xmmc = fpSpread1.ActiveSheet.Cells[1, 3].Text,
                xmdz = fpSpread1.ActiveSheet.Cells[3, 1].Text,
                jsfs = fpSpread1.ActiveSheet.Cells[3, 3].Text,
                jsdwmc = fpSpread1.ActiveSheet.Cells[4, 1].Text,
                jsdwnsrsbh = fpSpread1.ActiveSheet.Cells[4, 3].Text,
                xmxz = fpSpread1.ActiveSheet.Cells[6, 1].Value.ToString(),
                gcl = fpSpread1.ActiveSheet.Cells[7, 1].Text,
                xmys = fpSpread1.ActiveSheet.Cells[8, 1].Text,
                htje = fpSpread1.ActiveSheet.Cells[8, 3].Text,
                sgdwmc = fpSpread1.ActiveSheet.Cells[5, 1].Text,
                sgdwnsrsbh = fpSpread1.ActiveSheet.Cells[5, 3].Text,
                wgzmbh = fpSpread1.ActiveSheet.Cells[9, 1].Text,
                wgzyxqz = fpSpread1.ActiveSheet.Cells[9, 3].Text,
                cbfs = fpSpread1.ActiveSheet.Cells[10, 1].Value.ToString(),
                kgrq = fpSpread1.ActiveSheet.Cells[10, 3].Text.ToString(),
                yjjgrq = fpSpread1.ActiveSheet.Cells[11, 1].Text,
                sjjgrq = fpSpread1.ActiveSheet.Cells[11, 3].Text,
                skfs = fpSpread1.ActiveSheet.Cells[12, 1].Value.ToString(),
                zqjszq = fpSpread1.ActiveSheet.Cells[13, 1].Value.ToString(),
                zqjsje = fpSpread1.ActiveSheet.Cells[13, 3].Text,
                qtskfssm = fpSpread1.ActiveSheet.Cells[12, 3].Text,
                htydgdskrq = fpSpread1.ActiveSheet.Cells[14, 1].Text,//合同约定固定收款日期
                htydgdskje = fpSpread1.ActiveSheet.Cells[14, 3].Text,//合同约定固定收款金额
                jgswjg = sys_comp.G3_zgswskfjDm.ToString(),
                xmswjg = TaxBureauName,
                zgkg = sys_comp.G3_zgswskfjDm.ToString(),
                lrrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                zt = "xf",
                yxbz = "Y",
                xmswjgmc = TaxBureauCode,
                fkxmdm = "",
                fkxmmc = ""
            };
            lst_jaqyxmdj.Add(jaqyxmdj);
     

        }

        //加载
        private void frmDALNEREN_JZQYXMZXX_Detailed_Shown(object sender, EventArgs e)
        {
            //加载布局格式
            string fpName = Path.Combine(Application.StartupPath + "\\DALNEREN\\BBBY\\XMDJGL\\JZQYXMDJ", "DALNEREN_JAXMDJB_MX.xml");
            // StartupPath is joined to the folder by plain string concatenation, and only then
            // does Path.Combine add the file name.
            fpSpread1.Open(fpName);

            string fpName2 = Path.Combine(Application.StartupPath + "\\DALNEREN\\BBBY\\XMDJGL\\JZQYXMDJ", "DALNEREN_JAXMFBXX_MX.xml");
            fpSpread2.Open(fpName2);
            // Must run after both Open calls, because it writes into the sheets those calls load;
            // filling the grids earlier would leave the values to be replaced by the loaded files.
            Data_Loading();

        }

      

        /// <summary>
        /// 加载项目详细信息
        /// </summary>
        private void Data_Loading()
        {
            // An empty list leaves the loaded layouts unfilled, and the subcontract and
            // certificate lists are then never shown either. Only element 0 of the project list is
            // displayed.
            if (lst_jaqyxmdj.Count==0)
            {
                return;
            }
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[2, 1].Text = lst_jaqyxmdj[0].nsrsbh;
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[2, 4].Text = lst_jaqyxmdj[0].nsrmc;
            //项目代码
            fpSpread1.ActiveSheet.Cells[1, 4].Text = lst_jaqyxmdj[0].xmdm;
            //项目名称
            fpSpread1.ActiveSheet.Cells[1, 1].Text = lst_jaqyxmdj[0].xmmc;
            //项目地址
            fpSpread1.ActiveSheet.Cells[3, 1].Text = lst_jaqyxmdj[0].xmdz;
            //计税方法
            fpSpread1.ActiveSheet.Cells[3, 4].Value = lst_jaqyxmdj[0].jsfs;
            fpSpread1.ActiveSheet.Cells[4, 1].Text = lst_jaqyxmdj[0].jsdwmc;
            fpSpread1.ActiveSheet.Cells[4, 4].Text = lst_jaqyxmdj[0].jsdwnsrsbh;
            //项目性质
            fpSpread1.ActiveSheet.Cells[5, 1].Value = lst_jaqyxmdj[0].xmxz;
            // Code fields such as jsfs, xmxz, xmlb, cbfs, skfs and zqjszq are assigned to Value so
            // that combo cells select the item whose code matches; plain fields set Text.
            fpSpread1.ActiveSheet.Cells[5, 4].Value = lst_jaqyxmdj[0].xmlb;
            fpSpread1.ActiveSheet.Cells[6, 1].Text = lst_jaqyxmdj[0].gcl;
            //项目预算
            fpSpread1.ActiveSheet.Cells[7, 1].Text = lst_jaqyxmdj[0].xmys;
            //合同金额
            fpSpread1.ActiveSheet.Cells[7, 4].Text = lst_jaqyxmdj[0].htje;
            //外管编号
            fpSpread1.ActiveSheet.Cells[8, 1].Text = lst_jaqyxmdj[0].wgzmbh;
            //外管证有效止
            fpSpread1.ActiveSheet.Cells[8, 4].Text = lst_jaqyxmdj[0].wgzyxqz;
            //承包方式
            fpSpread1.ActiveSheet.Cells[9, 1].Value = lst_jaqyxmdj[0].cbfs;
            //开工日期
            fpSpread1.ActiveSheet.Cells[9, 4].Text = lst_jaqyxmdj[0].kgrq;
            //预计竣工日期
            fpSpread1.ActiveSheet.Cells[10, 1].Text = lst_jaqyxmdj[0].yjjgrq;
            //实际竣工日期
            fpSpread1.ActiveSheet.Cells[10, 4].Text = lst_jaqyxmdj[0].sjjgrq;
            //收款方式
            fpSpread1.ActiveSheet.Cells[11, 1].Value = lst_jaqyxmdj[0].skfs;
            fpSpread1.ActiveSheet.Cells[12, 1].Value = lst_jaqyxmdj[0].zqjszq;
            //周期结算金额
            fpSpread1.ActiveSheet.Cells[12, 4].Text = lst_jaqyxmdj[0].zqjsje;
            fpSpread1.ActiveSheet.Cells[11, 4].Text = lst_jaqyxmdj[0].qtskfssm;
            fpSpread1.ActiveSheet.Cells[13, 1].Text = lst_jaqyxmdj[0].htydgdskrq;
            fpSpread1.ActiveSheet.Cells[13, 4].Text = lst_jaqyxmdj[0].htydgdskje;
            //所选机关
            fpSpread1.ActiveSheet.Cells[14, 1].Text = lst_jaqyxmdj[0].xmswjgmc;

            // Certificate rows start at row 16. With three records, record 0 fills row 16, and
            // Add_line runs before records 1 and 2, which then fill rows 17 and 18. A null or
            // empty list leaves the template row as it was loaded.
            if (lst_xmzzmx != null)
            {
                for (int i = 0; i <= lst_xmzzmx.Count() - 1; i++)
                {
                    if (i > 0)
                    {
                        Add_line();                       
                    }

                    // Writes six columns (0 to 5), so the loaded certificate layout needs at least
                    // six columns.
                    fpSpread1.ActiveSheet.Cells[i+16, 0].Text = lst_xmzzmx[i].zzmc;
                    fpSpread1.ActiveSheet.Cells[i + 16, 1].Text = lst_xmzzmx[i].lc;
                    fpSpread1.ActiveSheet.Cells[i + 16, 2].Text = lst_xmzzmx[i].fzdw;
                    fpSpread1.ActiveSheet.Cells[i + 16, 3].Text = lst_xmzzmx[i].zzbh;
                    fpSpread1.ActiveSheet.Cells[i + 16, 4].Text = lst_xmzzmx[i].sgdwmc;
                    fpSpread1.ActiveSheet.Cells[i + 16, 5].Text = lst_xmzzmx[i].sgdwnsrsbh;
                }
            }

            // Subcontract rows start at row 2 and use the same pattern: one Add_line2 call before
            // each record after the first. Columns 0 to 10 are written, so the loaded sheet needs
            // at least eleven columns.
            if (lst_jafbxmxx != null)
            {
                for (int i = 0; i <= lst_jafbxmxx.Count() - 1; i++)
                {
                    if (i > 0)
                    {
                        Add_line2();
                    }

                    fpSpread2.ActiveSheet.Cells[i + 2, 0].Text = lst_jafbxmxx[i].lc;
                    fpSpread2.ActiveSheet.Cells[i + 2, 1].Text = lst_jafbxmxx[i].fbnsrsbh;
                    fpSpread2.ActiveSheet.Cells[i + 2, 2].Text = lst_jafbxmxx[i].fbdwmc;
                    fpSpread2.ActiveSheet.Cells[i + 2, 3].Text = lst_jafbxmxx[i].fbxmmc;
                    fpSpread2.ActiveSheet.Cells[i + 2, 4].Text = lst_jafbxmxx[i].fbzzj;
                    // skfs and zqjszq go through Value so that the combo cells pick their item by
                    // code.
                    fpSpread2.ActiveSheet.Cells[i + 2, 5].Value = lst_jafbxmxx[i].skfs;
                    fpSpread2.ActiveSheet.Cells[i + 2, 6].Value = lst_jafbxmxx[i].zqjszq;
                    fpSpread2.ActiveSheet.Cells[i + 2, 7].Text = lst_jafbxmxx[i].zqjsje;
                    fpSpread2.ActiveSheet.Cells[i + 2, 8].Text = lst_jafbxmxx[i].htydgdskrq;
                    fpSpread2.ActiveSheet.Cells[i + 2, 9].Text = lst_jafbxmxx[i].htydgdskje;
                    fpSpread2.ActiveSheet.Cells[i + 2, 10].Text = lst_jafbxmxx[i].qtskfssm;
                }

            }
        }

        /// <summary>
        /// 建安项目商户信息表增行
        /// </summary>
        private void Add_line()
        {
            // Trace with RowCount 18: AddRows(17, 1) inserts a row at 17 and pushes the old last
            // row to 18. CopyRange then copies row 18 onto row 17, formatting included because
            // dataOnly is false. The loop blanks the Text and Tag of row 18, so the new row keeps
            // the template's cell types and the last row is left empty.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //插入行
            sv.AddRows(sv.RowCount - 1, 1);
            //将上一行数据复制到插入行
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            //处理插入行复制模板的数据
            for (int m = 0; m < sv.ColumnCount; m++)
            {
                sv.Cells[sv.RowCount - 1, m].Text = "";
                sv.Cells[sv.RowCount - 1, m].Tag = "";
            }
            // Every row from 16 to the end is locked and given height 25 and the grey value colour
            // again, so added rows match the existing detail rows. Cells[i, 1].Row addresses the
            // whole row.
            for (int i = 16; i <= sv.RowCount - 1; i++)
            {
                sv.Cells[i, 1].Row.Locked = true;
                sv.Cells[i, 1].Row.Height = 25;
                sv.Cells[i, 1].Row.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            }
        }

        /// <summary>
        /// 建安项目分包信息增行
        /// </summary>
        private void Add_line2()
        {
            // Same insert, copy and blank sequence as Add_line, applied to the subcontract grid,
            // whose detail area starts at row 2.
            FarPoint.Win.Spread.SheetView sv = fpSpread2.ActiveSheet;
            //插入行
            sv.AddRows(sv.RowCount - 1, 1);
            //将上一行数据复制到插入行
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            //处理插入行复制模板的数据
            for (int m = 0; m < sv.ColumnCount; m++)
            {
                sv.Cells[sv.RowCount - 1, m].Text = "";
                sv.Cells[sv.RowCount - 1, m].Tag = "";
            }
            for (int i = 2; i <= sv.RowCount - 1; i++)
            {
                sv.Cells[i, 1].Row.Locked = true;
                sv.Cells[i, 1].Row.Height = 25;
                sv.Cells[i, 1].Row.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            }
        }

        /// <summary>
        /// Becomes true only after the second submission reports success; every other outcome
        /// leaves it false.
        /// </summary>
        public bool Sgin = false;

        /// <summary>
        /// 受理按钮
        /// </summary>
        private void toolStrip_confirm_Click(object sender, EventArgs e)
        {
            // The request body comes from the three lists assigned to the form, not from the grid
            // cells.
            PackData_JAXMDJ packData = new PackData_JAXMDJ();
            packData.SubcontractRecords = lst_jafbxmxx;
            packData.ProjectRecords = lst_jaqyxmdj;
            packData.ComponentRecords = lst_xmzzmx;
            string ssresult="";
            string returncode = "";
            string messageresult = "";

            string ls_result = packData.GetBwData();

            string ls_data = SB_CompressStr.Compress(ls_result);

            string tran_seq = SxParm.GetTranSeq("0030");

            // Sent with an empty payload; only its Flag and the XML it returns decide whether the
            // project data is sent at all.
            SxResult sxResult = new SxSoap().Submit_Request("C00.TY.ZLBS.Upload", "");

            if (sxResult.Flag)
            {                
                XmlDocument xmlDocument = new XmlDocument();
                XmlDocument xmlDocumentService = new XmlDocument();
                // With no resolver, loading the reply does not fetch external resources the XML
                // refers to.
                xmlDocumentService.XmlResolver = null;
                xmlDocumentService.LoadXml(sxResult.Value);

                XmlElement xmlElement4 = xmlDocumentService.DocumentElement;

                XmlNodeList xmlNodelist;
                XmlNodeList errorMessageNodeList;
                XmlNodeList errorcodeNode;
                XmlNodeList errorMassageNode;
                try
                {
                xmlNodelist = xmlElement4.GetElementsByTagName("tiripPackage/returnState");

                errorMessageNodeList = xmlElement4.GetElementsByTagName("returnState");

                // For each returnState element that holds exactly one returnCode, the code and
                // message are copied, so a later match overwrites an earlier one. If returnMessage
                // is missing, indexing throws, and the empty catch keeps whatever was read before.
                foreach (XmlNode xmlNode in errorMessageNodeList)
                {
                    errorcodeNode = ((XmlElement)xmlNode).GetElementsByTagName("returnCode");                       

                    errorMassageNode = ((XmlElement)xmlNode).GetElementsByTagName("returnMessage");

                    
                    if (errorcodeNode.Count == 1)
                    {
                        returncode = errorcodeNode[0].InnerText;
                        messageresult = errorMassageNode[0].InnerText;
                    }
                }
                }catch
                {
                }
            
                // "00000000" is the only accepted code. An empty returncode, from no match or a
                // parse error, falls to the else branch.
                if(returncode=="00000000")
                {
                    try
                    {
                        // The second request carries the compressed packed data.
                        sxResult = new SxSoap().Submit_Request("SJJZ.DALNEREN.JAXMDJ.SP", ls_data);
                        ssresult = sxResult.Value;
                        xmlDocument = new XmlDocument();
                        if (sxResult.Flag)
                        {
                            // On success the form reports acceptance, sets Sgin and closes.
                            MessageEx.ShowOkMsg("建安项目登记受理成功！");

                            Sgin = true;
                            Close();
                        }
                        else
                        {
                            // On a failed second request the service's reply is shown and the form
                            // still closes, with Sgin false.
                            MessageEx.ShowWarnMsg(sxResult.Value);
                            Sgin = false;
                            Close();
                        }
                    }
                    catch
                    {
                        // ssresult holds the reply if Submit_Request returned before the
                        // exception, otherwise it is empty. The form stays open.
                        MessageEx.ShowWarnMsg(ssresult);
                        Sgin = false;
                    }               

                }
                else
                {
                    // Shows the first reply's raw value, and the form stays open.
                    MessageEx.ShowWarnMsg(sxResult.Value);
                    Sgin = false;
                }

            }
            else
            {
                MessageEx.ShowWarnMsg(messageresult);
                Sgin = false;
            }
        }
    }
}
