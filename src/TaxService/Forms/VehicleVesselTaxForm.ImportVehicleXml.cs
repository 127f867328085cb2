/*
 * Imports a tax declaration from an XML file the user picks, and handles row deletion and
 * renumbering on the spreadsheet sheets of the same form. The import makes sure a TS_BB_BSY record
 * exists for report 21401001 and the period in strSQ, then uses that record's BXH to tag every row
 * it builds. It turns each qualifying sbsjxxGridlb element into a TS_CCS_21401001 row. It also
 * builds one TS_DSSBB_MAIN header, taking its counts from the 21401002 and 21401003 records, and
 * replaces the stored rows for that BXH. The delete handler branches on the active sheet's Tag and
 * protects each sheet's fixed header and footer rows. After a deletion it rebuilds the footer SUM
 * formulas and the sequence numbers in column 0.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCS : Form, Pelbevio.eTax.Common.Interface.IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Nothing is written until the end: the detail rows and the header are collected in memory
        /// and stored by the two DeleteAddTran calls at the bottom, details first.
        /// </summary>
        private void ImportVehicleDeclarationXml()
        {
            // Only the dialog sets this; a cancelled dialog returns before the path is used.
            string FilePath = "";


     
            // These locals are reused on every loop pass, but an accepted node reassigns all of
            // them, including the optional ones through their else branches, so no value carries
            // over from an earlier node.
            string hphm = "";
            string ccsbh = "";
            string zspm = "";
            string zszm = "";
            string jsdw = "";
            decimal jsdwsl = 0.00m;
            decimal dwse = 0.00m;
            decimal nynse = 0.00m;
            decimal njmse = 0.00m;
            decimal dnynse = 0.00m;
            decimal bnyjse = 0.00m;
            decimal bnybse = 0.00m;
            string jmxzdm = "";
            string jmzmh = "";
            string fczmh = "";
            // Counts every sbsjxxGridlb node, skipped ones included, so stored lc values can have
            // gaps; if the second of three nodes is skipped, the rows get lc 1 and 3.
            int lc = 0;


            // The user chooses the file, and the whole import reads only this one file.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML文件|*.xml";
                // Cancelling returns before any database read or write happens.
                if (dlg.ShowDialog() != DialogResult.OK) return;
                FilePath = dlg.FileName;
            }


            XmlDocument doc = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities referenced by
            // the file.
            doc.XmlResolver = null;
            // A malformed file makes Load throw; the exception is not caught in this method, so
            // nothing is stored.
            doc.Load(FilePath);
            XmlElement rootElement = doc.DocumentElement;


            //便于跳转当前报表,更改此特殊数组
            TS_BB_BSY m_bsyModel = TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, this.strSQ);
            // The new record's initializer sets no BXH, so the record is read back after Add to
            // get the BXH that every imported row and the header need.
            if (m_bsyModel == null)
            {
                m_bsyModel = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21401001,
                    SSSQ = this.strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty
                };
                TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(m_bsyModel);


                m_bsyModel = TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, this.strSQ);
            }

          
            // Runs whether the record already existed or was just created.
            TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(m_bsyModel);

            //生成数组
            List<TS_CCS_21401001> m_TempArr0 = new List<TS_CCS_21401001>();



            // GetElementsByTagName searches all descendants of the root, not only its direct
            // children.
            XmlNodeList Arr_sbsjxx0 = rootElement.GetElementsByTagName("sbsjxxGridlb");

            foreach (XmlNode node0 in Arr_sbsjxx0)
            {

                // These lookups are also descendant searches within the current node; only the
                // first match of each is used.
                XmlNodeList Arr_clpzhm = ((XmlElement)node0).GetElementsByTagName("clpzhm");
                XmlNodeList Arr_clsbdm = ((XmlElement)node0).GetElementsByTagName("clsbdm");
                XmlNodeList Arr_zspmDm = ((XmlElement)node0).GetElementsByTagName("zspmDm");
                XmlNodeList Arr_zszmDm = ((XmlElement)node0).GetElementsByTagName("zszmDm");
                XmlNodeList Arr_jsyj = ((XmlElement)node0).GetElementsByTagName("jsyj");
                XmlNodeList Arr_dwse = ((XmlElement)node0).GetElementsByTagName("dwse");
                XmlNodeList Arr_bnynse = ((XmlElement)node0).GetElementsByTagName("bnynse");
                XmlNodeList Arr_jmse = ((XmlElement)node0).GetElementsByTagName("jmse");
                XmlNodeList Arr_bqynse = ((XmlElement)node0).GetElementsByTagName("bqynse");
                XmlNodeList Arr_bqyjse = ((XmlElement)node0).GetElementsByTagName("bqyjse");
                XmlNodeList Arr_bqybtse = ((XmlElement)node0).GetElementsByTagName("bqybtse");
                XmlNodeList Arr_jldwDm = ((XmlElement)node0).GetElementsByTagName("jldwDm");
                XmlNodeList Arr_jmxzdm = ((XmlElement)node0).GetElementsByTagName("jmxzdm");
                XmlNodeList Arr_jmzmh = ((XmlElement)node0).GetElementsByTagName("jmzmh");

               

                // Incremented before any filtering, which is what allows gaps in lc.
                lc = lc + 1;

                // Only nodes with exactly one clsbdm yield a row. Inside this branch clpzhm,
                // zspmDm, jsyj, dwse, bnynse, jmse, bqynse, bqyjse, bqybtse and jldwDm are indexed
                // at 0 without a count check, so each accepted node must contain them. Only
                // zszmDm, jmxzdm and jmzmh are optional and default to empty.
                if (Arr_clsbdm.Count == 1)
                {

                    hphm = Arr_clpzhm[0].InnerText;
                    ccsbh = Arr_clsbdm[0].InnerText;
                    zspm = Arr_zspmDm[0].InnerText;
                    if (Arr_zszmDm.Count > 0)
                    {
                        zszm = Arr_zszmDm[0].InnerText;
                    }
                    else
                    {
                        zszm = "";
                    }
                    // The XML names map to differently named fields: jsyj to jsdwsl, bnynse to
                    // nynse, jmse to njmse, bqynse to dnynse, bqyjse to bnyjse, bqybtse to bnybse.
                    jsdwsl = TS_DataConvert.GetDecimalFromCellText(Arr_jsyj[0].InnerText);
                    dwse = TS_DataConvert.GetDecimalFromCellText(Arr_dwse[0].InnerText);
                    nynse = TS_DataConvert.GetDecimalFromCellText( Arr_bnynse[0].InnerText);
                    njmse = TS_DataConvert.GetDecimalFromCellText(Arr_jmse[0].InnerText);
                    dnynse = TS_DataConvert.GetDecimalFromCellText(Arr_bqynse[0].InnerText);
                    bnyjse = TS_DataConvert.GetDecimalFromCellText(Arr_bqyjse[0].InnerText);
                    bnybse = TS_DataConvert.GetDecimalFromCellText(Arr_bqybtse[0].InnerText);
                    jsdw = Arr_jldwDm[0].InnerText;

                    if (Arr_jmxzdm.Count > 0)
                    {
                        jmxzdm = Arr_jmxzdm[0].InnerText;
                    }
                    else
                    {
                        jmxzdm = "";
                    }
                    if (Arr_jmzmh.Count > 0)
                    {
                        jmzmh = Arr_jmzmh[0].InnerText;
                    }
                    else
                    {
                        jmzmh = "";
                    }




                    //避免无效数据
                    if (ccsbh == "")    continue;



                    // This first instance is replaced at once by the initialized one.
                    TS_CCS_21401001 m_TempModel = new TS_CCS_21401001();
                    m_TempModel = new TS_CCS_21401001
                    {
                        bxh = m_bsyModel.BXH,
                        lc = lc,
                        hphm = hphm,
                        ccsbh = ccsbh,
                        zspm = zspm,
                        zszm = zszm,
                        jsdw = jsdw,
                        jsdwsl = jsdwsl,
                        dwse = dwse,
                        nynse = nynse,
                        njmse = njmse,
                        jmxzdm = jmxzdm,
                        jmzmh = jmzmh,
                        dnynse = dnynse,
                        bnyjse = bnyjse,
                        bnybse = bnybse
                    };
                    // Only rows with a non-empty clsbdm reach the list; an element that exists but
                    // has empty text is skipped after lc has already counted it.
                    m_TempArr0.Add(m_TempModel);
                }
            }


            //申报车辆数量
            TS_BB_BSY m_bsyModel2 = TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, this.strSQ);
            // If there is no 21401002 record or it has no main rows, declaredVehicleCount is not
            // reset and keeps whatever value the field already held.
            if (m_bsyModel2 != null)
            {
                IList<TS_DSSBB_MAIN> m_DssbbModels = TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + m_bsyModel2.BXH);
                if (m_DssbbModels.Count > 0)
                {
                    // Only the first matching row is read; its value goes through ToString and
                    // must parse as an Int32.
                    this.declaredVehicleCount = Convert.ToInt32(m_DssbbModels[0].sbclsl.ToString());
                }
            }


            //申报船舶数量
            TS_BB_BSY m_bsyModel3 = TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, this.strSQ);

            // Same pattern for the 21401003 record. Its sbcbsl value lands in chargedVehicleCount,
            // which also keeps its earlier value when nothing is found.
            if (m_bsyModel3 != null)
            {
                IList<TS_DSSBB_MAIN> m_DssbbModels2 = TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + m_bsyModel3.BXH);
                if (m_DssbbModels2.Count > 0)
                {
                    chargedVehicleCount = Convert.ToInt32(m_DssbbModels2[0].sbcbsl.ToString());
                }
            }


            //生成静态数组
            List<TS_DSSBB_MAIN> m_JtTempArr = new List<TS_DSSBB_MAIN>();

            // The header is keyed by the 21401001 record's BXH with lc 1 and bdh 21401001, even
            // though its two counts come from the other two reports' records; most text fields are
            // blank and the area fields are zero.
            TS_DSSBB_MAIN m_TSModel = new TS_DSSBB_MAIN();
            m_TSModel = new TS_DSSBB_MAIN
            {
                bxh = m_bsyModel.BXH, //      
                lc = 1,
                bdh = 21401001,

                //主键标识
                //2、纳税人识别号 glbm
                glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),

                xmdm = "",
                xmmc = "",

                //3、税款所属期起
                sqq = PeriodStart,
                //4、税款所属期止
                sqz = PeriodEnd,


                //5、填表日期
                tbrq = DateTime.Now.ToString("yyyyMMdd"),

                //7、纳税人类别
                nsrlb = PublicInfo.Sys_Comp.NSRLB.ToString(),
                //8、登记注册类型	
                zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                //9、行业
                hy = PublicInfo.Sys_Comp.HYDM,
                //10、证件类型
                sfzjlx = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString(),
                //11、证件名称
                sfzjmc = "",
                //12、证件号码	
                sfzjhm = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString(),
                //13、  联系人
                lxr = PublicInfo.Sys_Comp.G3_fddbrxm.ToString(),
                //14、 联系方式
                lxfs = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty,
                //15、纳税人地址
                nsrdz = "",



                //16、项目地址	        
                xmdz = "",
                //17、邮政编码
                yzbm = "",



                //18、开户银行
                khyh = "",
                //19、银行账号
                yhzh = "",

                zgbm = "",



                sfqswp = "",


                ksmj = 0,
                zyczmj = 0,
                ysmj = 0,
                ptysmj = 0,
                fptysmj = 0,
                qtysmj = 0,


                //申报车辆数量
                sbclsl = declaredVehicleCount,
                //申报船舶数量
                sbcbsl = chargedVehicleCount,

                sgsl = 0,
                sgjk = 0,
                qccjlx = 0,
                yslxzj = 0,
                bsqr = "",
                sqr = "",
                bsqrdz = "",
                smr = "",
                bsry = "",

                cwfzr = "",
                fddbr = "",       //法定代表人、业主或负责人
                fddbrlxdh = "",   //电话

                dlr = "",         //代理人
                dlrsfzh = "",     //身份证件号码
                dlrdz = "",
                jbr = "",         //经办人
                jbrlxdh = "",     //电话
                dlrgz = "",
                slr = "",         //受理人
                slrq = "", //受理日期
                sljg = "", //受理机关	
                bz = ""
            };


            //结束单元格编辑
            fpSpread1.StopCellEditing();


            // The list holds this single header. The cell edit is ended just before this so that
            // no edit is left pending while the stored data is replaced.
            m_JtTempArr.Add(m_TSModel);



            // Replaces the detail rows stored under this BXH with the imported list, then the
            // header is replaced the same way.
            TaxService.BLLFactory.BLLInstance.CreateTS_CCS_21401001().DeleteAddTran(m_bsyModel.BXH, m_TempArr0);


            TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(m_bsyModel.BXH, m_JtTempArr);

        }


        //删除行操作
        private void tsbDeleteLine_Click(object sender, System.EventArgs e)
        {



            // Ends any cell edit in progress before ActiveCell is read or rows are removed.
            this.fpSpread1.StopCellEditing();

            // With no active sheet nothing happens. Every sheet reached past this point must carry
            // a boxed int in Tag, because the casts below would throw otherwise; a Tag matching
            // none of the four report numbers does nothing.
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }

            SheetView sheetView;





            //车船税

            if (((int)this.fpSpread1.ActiveSheet.Tag) == 21401001)
            {
                this.fpSpread1.StopCellEditing();
                sheetView = this.fpSpread1.ActiveSheet;
                // The active row must lie strictly between index 7 and RowCount-7, and RowCount
                // must be at least 17. With RowCount 17, only rows 8 and 9 can be removed; other
                // rows get a warning and the method returns.
                if (sheetView.ActiveCell.Row.Index > 7 && sheetView.ActiveCell.Row.Index < this.fpSpread1.ActiveSheet.RowCount - 7 && this.fpSpread1.ActiveSheet.RowCount - 14 > 2)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }


                // The last row gets sums for columns C through H, from A1 row 6 down to the row
                // just above it. With RowCount 18 after the deletion, row index 17 gets
                // SUM(C6:C17) and so on.
                if (this.fpSpread1.ActiveSheet.RowCount > 16)
                {
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 2].Formula = "SUM(C6:C" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 3].Formula = "SUM(D6:D" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 4].Formula = "SUM(E6:E" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 5].Formula = "SUM(F6:F" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G6:G" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 7].Formula = "SUM(H6:H" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                }



                // Renumbers column 0 from row index 8 with 1, 2 and so on. With RowCount 18, rows
                // 8 to 10 get 1 to 3, and then TotalSheet21401001 runs on the renumbered sheet.
                for (int j = 1; j < this.fpSpread1.ActiveSheet.RowCount - 14; j++)
                {
                    this.fpSpread1.ActiveSheet.Cells[j + 7, 0].Text = j.ToString();
                }
            
                TotalSheet21401001();
            }



            //车辆明细

            if (((int)this.fpSpread1.ActiveSheet.Tag) == 21401002)
            {
                this.fpSpread1.StopCellEditing();
                sheetView = this.fpSpread1.ActiveSheet;
                // Rows above index 3 are protected, and RowCount must exceed 4. The upper-bound
                // test only requires a valid row index, so the last row can also be removed.
                if (sheetView.ActiveCell.Row.Index > 2 && sheetView.ActiveCell.Row.Index < this.fpSpread1.ActiveSheet.RowCount && this.fpSpread1.ActiveSheet.RowCount - 2 > 2)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }


                // Rebuilds the G and J sums in the last row; both ranges start at A1 row 17 and
                // end at row RowCount-1.
                if (this.fpSpread1.ActiveSheet.RowCount > 4)
                {
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G17:G" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 9].Formula = "SUM(J17:J" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                }


                // Rows from index 3 get 1 to RowCount-3, and that same count is written to cell
                // (1,3). With RowCount 7, rows 3 to 6 are numbered 1 to 4 and the cell shows 4.
                for (int j = 1; j < this.fpSpread1.ActiveSheet.RowCount - 2; j++)
                {
                    this.fpSpread1.ActiveSheet.Cells[j + 2, 0].Text = j.ToString();
                }

             
                int jj = this.fpSpread1.ActiveSheet.RowCount - 3;
                this.fpSpread1.ActiveSheet.Cells[1, 3].Text = jj.ToString();
            }



            //船舶明细

            if (((int)this.fpSpread1.ActiveSheet.Tag) == 21401003)
            {
                this.fpSpread1.StopCellEditing();
                sheetView = this.fpSpread1.ActiveSheet;

                // Same scheme with one more header row: rows above index 4 are protected, and
                // RowCount must exceed 5.
                if (sheetView.ActiveCell.Row.Index > 3 && sheetView.ActiveCell.Row.Index < this.fpSpread1.ActiveSheet.RowCount && this.fpSpread1.ActiveSheet.RowCount - 3 > 2)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }


                // Only column K is summed, from A1 row 6.
                if (this.fpSpread1.ActiveSheet.RowCount > 5)
                {
                    this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 10].Formula = "SUM(K6:K" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                }


                // Rows from index 4 get 1 to RowCount-4, and cell (2,4) receives that count. With
                // RowCount 8, rows 4 to 7 are numbered 1 to 4 and the cell shows 4.
                for (int j = 1; j < this.fpSpread1.ActiveSheet.RowCount - 3; j++)
                {
                    this.fpSpread1.ActiveSheet.Cells[j + 3, 0].Text = j.ToString();
                }

                this.fpSpread1.ActiveSheet.Cells[2, 4].Text = (this.fpSpread1.ActiveSheet.RowCount - 4).ToString();
            }



            //印花附

             

               
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 21402001)
            {

                this.fpSpread1.StopCellEditing();
                sheetView = this.fpSpread1.ActiveSheet;
                // Unlike the other sheets the bounds are inclusive here: the row index must be
                // from 7 to RowCount-6, and RowCount must exceed 14.
                if (sheetView.ActiveCell.Row.Index >= 7 && sheetView.ActiveCell.Row.Index <= this.fpSpread1.ActiveSheet.RowCount - 6 && this.fpSpread1.ActiveSheet.RowCount - 14 > 0)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }

                // RowCount-(RowCount-1) is always 1, so row 8+i gets i+1. Rows past RowCount-6 are
                // skipped; with RowCount 20, rows 8 to 14 get 1 to 7.
                for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount - 6; i++)
                {
                    if ((8 + i) > (sheetView.RowCount - 6)) continue;
                    sheetView.Cells[8 + i, 0].Text = (sheetView.RowCount - (sheetView.RowCount - 1) + i).ToString();
                }

                // Runs after renumbering, once the row has been removed.
                TotalSheet21402001();
            }
        }







        //是否包含中文字符(纯数字除外)
        private bool IFContainCH(string ccc)
        {
            // Returns true only when the text is not made up entirely of the ASCII digits 0 to 9
            // and contains at least one character in the range U+4E00 to U+9FA5. "abc中" gives
            // true, "abc" and "123" give false, and an empty string gives false because both
            // patterns need at least one character. A null argument makes IsMatch throw
            // ArgumentNullException. Both Regex objects are built again on every call.
            bool result = false;
            string str2 = "^[0-9]{1,}$";
            Regex regex = new Regex(str2);
            string str3 = "[\u4e00-\u9fa5]+";
            Regex regex1 = new Regex(str3);
            if (!regex.IsMatch(ccc))
            {
                if (regex1.IsMatch(ccc))
                {
                    result = true;
                }
            }

            return result;
        }



        //鼠标浮动显示
        private void tsbExtract_MouseEnter(object sender, System.EventArgs e)
        {
            // The tooltip text is set again each time the pointer enters the button.
            tsbExtract.ToolTipText = "表间提取";
        }







    }
}
