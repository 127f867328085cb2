/*
 * Submits a correction of an earlier tax or fee return. It reads the spreadsheet grid, checks the
 * entries, stores them in local tables, fills an XML request template, sends it, and records the
 * reply. The Confirm handler branches on VoucherTypeCode; the "BDA0610100" branch splits again on
 * TYSB_Sign. Each path uses the same steps: end cell editing, validate, get or create a TS_BB_BSY
 * header keyed by the period string pageId, replace its detail and main rows with delete-then-add,
 * build and save the request under Temp_TS_SB, then compress and submit it through DsSoap. A
 * successful reply fills VoucherNumber and PayableTax, which go to WriteSBGL and WriteSBGZCS
 * before the form closes. The form-level lists (Cbj*, Jjgf*, LandTax*, Income*) and DsParm must
 * already be filled before the click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class GovFundReturnForm : Form
    {
        #region 确认处理
        /// <summary>
        /// Every validation failure shows a warning and returns before anything is stored. Once
        /// saving has started, the local tables stay written even if the later XML build or
        /// submission fails. A VoucherTypeCode that matches no case does nothing at all. If
        /// dsResult.Flag is false, no message is shown and the form stays open. A second click then
        /// finds the existing header and replaces the same rows again through DeleteAddTran.
        /// </summary>
        private void Ts_Confirm_Click(object sender, System.EventArgs e)
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            // Commits the edit in progress so that the cell Text reads below see what the user
            // last typed. Without this, the cell being edited would be read with its previous
            // value.
            this.fpSpread1.StopCellEditing();
            string xmlPath = string.Empty;
            string pageId = "";
            string ZHongXmlStr = "";
            TS_BB_BSY Model1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, pageId, "");
            XmlDocument Msgdoc = new XmlDocument();
            XmlNode Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "");
            // Folder under the program's start directory where every branch saves a copy of its
            // outgoing request. The file name is a branch prefix followed by pageId and the
            // taxpayer NSRSBH.
            string xmlpath = Application.StartupPath + @"\Temp_TS_SB";
            DsResult dsResult = new DsSoap().Submit_Request("", "");
            // Counts failed row checks. The row loops keep going after a failure so that the user
            // sees one warning per bad row, and the return happens once the loop ends.
            int icount = 0;
            // Receives the sum of the pre-correction payable amounts in whichever branch runs. The
            // corrected total on the sheet must be strictly greater than this sum.
            decimal skje = new decimal(0.00);
            // Each case reads its own sheet layout and form-level lists and writes to its own
            // header key and detail table. A layout change in one case does not carry over to the
            // others.
            switch (VoucherTypeCode)
            {
                case "BDA0610100":
                    // When TYSB_Sign is 1, the branch uses the Cbj lists, the header key 20001001
                    // and the TS_TYSB_20001001 table. Any other value uses the Jjgf lists, the key
                    // 20002001 and TS_TYSB_20002001. The else branch adds a per-row comparison
                    // against the original amounts.
                    if (TYSB_Sign == 1)
                    {
                        // The last sheet row holds the handling person's details. Column 3, the ID
                        // type, and column 9, the ID number, must both have text. These two cells
                        // later become dlrdz and dlrsfzh in the main record and the slrxxForm
                        // node, so an empty value would be sent.
                        if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "办理人员身份证件类型不能为空，请选择征收项目！");
                            return;
                        }
                        if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "办理人员身份证件号码不能为空，请选择征收项目！");
                            return;
                        }
                        // Data rows start at sheet row 5 and stop before RowCount-3. For example,
                        // with RowCount 12 the loop checks rows 5 to 8, and row 9 is the totals
                        // row read below. Rows with an empty column 11 are skipped. When column 11
                        // has text, Convert.ToDecimal parses both column 11 and column 9, so a
                        // non-numeric or empty column 9 throws FormatException out of the handler.
                        for (int i = 5; i < sheetView.RowCount - 3; i++)
                        {
                            if (sheetView.Cells[i, 11].Text == "" || sheetView.Cells[i, 11].Text == null)
                            {
                                continue;
                            }
                            // Already-paid (column 11) may not exceed payable (column 9). For
                            // example, 120.00 paid against 100.00 payable warns and raises icount
                            // to 1, and the message shows sheet row 5 as row 6 because of the +1.
                            if (Convert.ToDecimal(sheetView.Cells[i, 11].Text) > Convert.ToDecimal(sheetView.Cells[i, 9].Text))
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额应小于本期应纳税（费）额");
                                icount = icount + 1;
                            }
                        }

                        // Sums bqybtsfe over CbjItemList, the amounts as first declared. For
                        // example, items of 30.00 and 20.00 give skje 50.00, so a corrected total
                        // of 50.00 or less is refused.
                        skje = new decimal(0.00);
                        for (int j = 0; j < CbjItemList.Count; j++)
                        {
                            skje = skje + Convert.ToDecimal(CbjItemList[j].bqybtsfe);
                        }
                        // Row RowCount-3, column 12 holds the corrected total. This check returns
                        // by itself, so it is reached only after the row loop has finished and
                        // before the icount test.
                        if (TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 3, 12].Text.ToString()) <= skje)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "本期应补（退）费额合计不允许小于等于更正前本期应补（退）费额合计,请修改！");
                            icount = icount + 1;
                            return;
                        }
                        // Stops after the row loop if any row warned. This branch shows the total
                        // check's warning first when both checks fail.
                        if (icount > 0)
                            return;

                        //保存数据
                        pageId = string.Format("{0}{1}{2}-{3}{4}{5}", CbjBasicInfoList[0].skssqq.Substring(0, 4), CbjBasicInfoList[0].skssqq.Substring(5, 2), CbjBasicInfoList[0].skssqq.Substring(8, 2), CbjBasicInfoList[0].skssqz.Substring(0, 4), CbjBasicInfoList[0].skssqz.Substring(5, 2), CbjBasicInfoList[0].skssqz.Substring(8, 2));
                        // pageId is built from characters 0–3, 5–6 and 8–9 of the first basic-info
                        // period start and end, joined with '-'. A "yyyy-MM-dd" value therefore
                        // becomes "yyyyMMdd-yyyyMMdd". A value shorter than 10 characters throws
                        // ArgumentOutOfRangeException. The header is then looked up by
                        // registration sequence, key and that period string.
                        TS_BB_BSY model = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20001001, pageId);
                        // Gets or creates the header. After Add, the record is read back with the
                        // same key so that model carries the stored BXH. The detail rows, the main
                        // record and the XML lookups below are all keyed by that BXH.
                        if (model == null)
                        {
                            TS_BB_BSY model1 = new TS_BB_BSY()
                            {
                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                BDH = 20001001,
                                SSSQ = pageId,
                                LRSJ = DateTime.Now,
                                QSSJ = String.Empty,
                                JZSJ = String.Empty,
                                SFGSJY = 1,
                                DJXH = PublicInfo.Sys_Comp.G3_djxh
                            };
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model1);
                            model = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20001001, pageId);
                        }
                        if (model != null)
                        {
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model);
                            List<TS_TYSB_20001001> Lstts = new List<TS_TYSB_20001001>();
                            TS_TYSB_20001001 Ttk;

                            // Unlike the check loop, the upper bound RowCount-3 is inclusive, so
                            // the row whose column 12 was compared as the total is stored too. lc
                            // is the sheet row plus one. Columns 0 and 1 are read through
                            // Value.ToString(), so every row in range needs a value in both code
                            // cells.
                            for (var i = 5; i <= sheetView.RowCount - 3; i++)
                            {
                                Ttk = new TS_TYSB_20001001();
                                // Columns 2 to 12 map in order to period start and end, amounts,
                                // basis, rate, quick deduction, payable, reduction, paid and
                                // balance. Column 7 is stored as the cell's number without percent
                                // handling, unlike the Jjgf branch.
                                Ttk = new TS_TYSB_20001001
                                {
                                    bxh = model.BXH,
                                    //行次号 20150622
                                    lc = i + 1,

                                    zsxm = ((sheetView.Cells[i, 0]).Value).ToString(),//征收项目
                                    zspm = ((sheetView.Cells[i, 1]).Value).ToString(),//征收品目代码
                                    sqq = sheetView.Cells[i, 2].Text,
                                    sqz = sheetView.Cells[i, 3].Text,
                                    ysx = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 4].Text),
                                    jcx = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text),
                                    jsyj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 6].Text),
                                    sl = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 7].Text),
                                    ssccs = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 8].Text),
                                    ynse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 9].Text),
                                    jmse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 10].Text),
                                    yjse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 11].Text),
                                    ybse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 12].Text)
                                };
                                fpSpread1.StopCellEditing();
                                Lstts.Add(Ttk);
                            }
                            //先删除、再保存
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_TYSB_20001001().DeleteAddTran(model.BXH, Lstts);
                        }

                        // Builds one main record with lc 1 for this header. Taxpayer id and name
                        // come from sheet row 1, columns 1 and 6. The period is the text of the
                        // first data row, row 5, columns 2 and 3, stored as typed. Most
                        // descriptive fields are fixed to empty or zero.
                        List<TS_DSSBB_MAIN> Lsts = new List<TS_DSSBB_MAIN>();
                        TS_DSSBB_MAIN tsm;
                        tsm = new TS_DSSBB_MAIN();
                        tsm = new Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN
                        {
                            bxh = model.BXH,
                            //行次号 20150629
                            lc = 1,
                            bdh = 20001001,
                            glbm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString(),//管理编码
                            nsrsbh = sheetView.Cells[1, 1].Text.Trim(),//纳税人识别号
                            nsrmc = sheetView.Cells[1, 6].Text.Trim(),//纳税人名称
                            xmdm = "",//项目代码20150622
                            xmmc = "",//项目名称
                            //上期期初
                            sqq = sheetView.Cells[5, 2].Text.Trim(),
                            //上期期终
                            sqz = sheetView.Cells[5, 3].Text.Trim(),
                            tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                            nsrlb = "",
                            zclx = "",
                            hy = "",
                            sfzjlx = "",
                            sfzjmc = "",
                            sfzjhm = "",
                            lxr = "",
                            lxfs = "",
                            nsrdz = "",
                            xmdz = "",
                            yzbm = "",
                            khyh = "",
                            yhzh = "",
                            zgbm = "",
                            sfqswp = "",
                            ksmj = 0,
                            zyczmj = 0,
                            ysmj = 0,
                            ptysmj = 0,
                            fptysmj = 0,
                            qtysmj = 0,
                            sbclsl = 0,
                            sbcbsl = 0,
                            sgsl = 0,
                            sgjk = 0,
                            qccjlx =0,
                            yslxzj =0,
                            //办税人：办税人员姓名长度为1-100个字符
                            bsqr = "",
                            sqr = sheetView.Cells[sheetView.RowCount - 2, 1].Text.Trim(),
                            bsqrdz = "",
                            smr = "",
                            bsry = "",
                            cwfzr = "",
                            fddbr = "",
                            fddbrlxdh ="",
                            dlr = "",
                            dlrsfzh = sheetView.Cells[sheetView.RowCount - 1, 9].Text.Trim(),
                            dlrdz = (sheetView.Cells[sheetView.RowCount - 1, 3].Value).ToString(),
                            jbr = "",
                            jbrlxdh = "",
                            dlrgz = "",
                            slr = sheetView.Cells[sheetView.RowCount - 2, 6].Text.Trim(),
                            slrq = sheetView.Cells[sheetView.RowCount - 2, 9].Text.Trim(),
                            sljg = "",
                            bz = sheetView.Cells[sheetView.RowCount - 2, 3].Text.Trim()
                        };
                        fpSpread1.StopCellEditing();
                        Lsts.Add(tsm);
                        // Replaces the main records under this BXH. As with the detail rows,
                        // calling it again for the same header leaves one fresh set rather than
                        // adding duplicates.
                        BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, Lsts);
                        // Reads the request template from TaxService\SBMB\SBGZ under the start
                        // directory. If the file is missing, Load throws after the local tables
                        // have already been written.
                        Msgdoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_TYSB_Request_V1.0.xml"));
                        #region 综合申报写节点
                        // Reads the header back with the same key. The XML is filled from stored
                        // records rather than straight from the grid, so it reflects what
                        // DeleteAddTran actually saved.
                        Model1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20001001, pageId);
                        string dlrdz = "";
                        string dlrsfzhm = "";
                        // Children of sbbhead are filled by position, so the template's child
                        // order must match these indexes. Index 4 gets the constant "11", index 5
                        // gets today's date as yyyy-MM-dd, and indexes 7 to 10 come from the
                        // company profile. The ModelList[0] reads assume the main record saved
                        // just above exists.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/fxmtysbbdVO/fxmtySbb/sbbhead");
                        if (Model1 != null)
                        {
                            var ModelList = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + Model1.BXH);
                            Newnode.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                            Newnode.ChildNodes.Item(1).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                            Newnode.ChildNodes.Item(2).InnerText = ModelList[0].sqq.ToString();
                            Newnode.ChildNodes.Item(3).InnerText = ModelList[0].sqz.ToString();
                            Newnode.ChildNodes.Item(4).InnerText = "11";
                            Newnode.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                            Newnode.ChildNodes.Item(6).InnerText = "";

                            Newnode.ChildNodes.Item(7).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.HYDM;
                            Newnode.ChildNodes.Item(8).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm;
                            Newnode.ChildNodes.Item(9).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_jdxzDm;
                            Newnode.ChildNodes.Item(10).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_zgswjDm;
                            // dlrdz and dlrsfzhm are kept outside the block so they can fill
                            // slrxxForm later. They stay empty strings if the header read returned
                            // null.
                            dlrdz = ModelList[0].dlrdz.ToString();
                            dlrsfzhm = ModelList[0].dlrsfzh.ToString();
                        }
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/fxmtysbbdVO/fxmtySbb/sbxxGrid");
                        if (Model1 != null)
                        {
                            var model2 = BLLInstance.CreateTS_TYSB_20001001().GetModelList("BXH=" + Model1.BXH);

                            if (model2.Count > 0)
                            {
                                // With n stored rows, this appends n−2 clones of the first grid
                                // child, and the fill loop writes indexes 0 to n−2, which is n−1
                                // entries. For example, n = 4 gives 2 clones and entries 0–2,
                                // assuming the template grid starts with one child. With n = 1,
                                // nothing is cloned or filled.
                                for (var j = 1; j <= model2.Count - 2; j++)
                                {
                                    Newnode.AppendChild(Newnode.ChildNodes.Item(0).Clone());//1、克隆 
                                }
                                for (var i = 0; i <= model2.Count - 2; i++)
                                {
                                    // Numeric fields use fixed patterns: most amounts "0.00", jsyj
                                    // "0.000000" and sl "0.0000", so 0.03 is written as "0.0300".
                                    // The .Value calls require each of these stored fields to be
                                    // non-null.
                                    Newnode.ChildNodes[i].ChildNodes.Item(0).InnerText = "0.00";//减免税金额 0.00
                                    Newnode.ChildNodes[i].ChildNodes.Item(1).InnerText = System.Convert.ToString(i + 1);//行次号 
                                    Newnode.ChildNodes[i].ChildNodes.Item(2).InnerText = "";//经营单位 
                                    Newnode.ChildNodes[i].ChildNodes.Item(3).InnerText = "";//缴款书序号 
                                    Newnode.ChildNodes[i].ChildNodes.Item(4).InnerText = "";//完税凭证号码
                                    Newnode.ChildNodes[i].ChildNodes.Item(5).InnerText = model2[i].zsxm.ToString();//征收项目
                                    Newnode.ChildNodes[i].ChildNodes.Item(6).InnerText = model2[i].zspm.ToString();//征收品目 
                                    Newnode.ChildNodes[i].ChildNodes.Item(7).InnerText = "";//征收子目 
                                    Newnode.ChildNodes[i].ChildNodes.Item(8).InnerText = model2[i].sqq.ToString();//税款所属期起 
                                    Newnode.ChildNodes[i].ChildNodes.Item(9).InnerText = model2[i].sqz.ToString();//税款所属期止 
                                    Newnode.ChildNodes[i].ChildNodes.Item(10).InnerText = model2[i].ysx.Value.ToString("0.00");//应税(销售)额 
                                    Newnode.ChildNodes[i].ChildNodes.Item(11).InnerText = model2[i].jcx.Value.ToString("0.00");//计较项 
                                    Newnode.ChildNodes[i].ChildNodes.Item(12).InnerText = model2[i].jsyj.Value.ToString("0.000000");//计税依据
                                    Newnode.ChildNodes[i].ChildNodes.Item(13).InnerText = model2[i].sl.Value.ToString("0.0000");//税率
                                    Newnode.ChildNodes[i].ChildNodes.Item(14).InnerText = model2[i].ssccs.Value.ToString("0.00");//速算扣除数
                                    Newnode.ChildNodes[i].ChildNodes.Item(15).InnerText = model2[i].ynse.Value.ToString("0.00");//应纳税额
                                    Newnode.ChildNodes[i].ChildNodes.Item(16).InnerText = model2[i].jmse.Value.ToString("0.00");//减免税额 
                                    Newnode.ChildNodes[i].ChildNodes.Item(17).InnerText = model2[i].yjse.Value.ToString("0.00");//已纳税额
                                    Newnode.ChildNodes[i].ChildNodes.Item(18).InnerText = model2[i].ybse.Value.ToString("0.00");//本期应补（退）税额 
                                    Newnode.ChildNodes[i].ChildNodes.Item(19).InnerText = "";//地方分成比例
                                    Newnode.ChildNodes[i].ChildNodes.Item(20).InnerText = "";//减免性质代码ID
                                    Newnode.ChildNodes[i].ChildNodes.Item(21).InnerText = "";//减免性质代码 
                                    Newnode.ChildNodes[i].ChildNodes.Item(22).InnerText = "0.00";//减免税额减征比例
                                    Newnode.ChildNodes[i].ChildNodes.Item(23).InnerText = "";//是否适用小微企业“六税两费”减征政策
                                }
                            }
                        }
                        // Indexes 9 and 10 of slrxxForm receive the last-row column 3 value and
                        // column 9 ID number, as saved in the main record.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/fxmtysbbdVO/fxmtySbb/slrxxForm");
                        Newnode.ChildNodes.Item(9).InnerText = dlrdz;
                        Newnode.ChildNodes.Item(10).InnerText = dlrsfzhm;
                        // The registration sequence goes into the submission-info node and into
                        // sbNsrxxJhVO below.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/sbSBbcTjqtxxVO");
                        Newnode.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;//纳税人登记序号 
                        #endregion
                        // The period here comes straight from the basic-info list, without the
                        // reformatting used for pageId. Indexes 4 to 6 carry the form's
                        // VoucherTypeCode, CertificateNumber and DeclarationId.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/sbNsrxxJhVO");
                        Newnode.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;//纳税人登记序号 
                        Newnode.ChildNodes.Item(1).InnerText = CbjBasicInfoList[0].skssqq;//所属期起
                        Newnode.ChildNodes.Item(2).InnerText = CbjBasicInfoList[0].skssqz;//所属期止 
                        Newnode.ChildNodes.Item(3).InnerText = "11";//税（费）种代码 
                        Newnode.ChildNodes.Item(4).InnerText = VoucherTypeCode;//银行凭证代码 
                        Newnode.ChildNodes.Item(5).InnerText = CertificateNumber;//凭证序号 
                        Newnode.ChildNodes.Item(6).InnerText = DeclarationId;//序列号 
                        //20150624增加报送节点
                        Newnode.ChildNodes.Item(7).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();
                        // Saves a local copy of the exact request before sending. The file for a
                        // given period and taxpayer is overwritten on each attempt.
                        xmlPath = xmlpath + @"\SB_GZ_TYSB_CBJ_" + pageId + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH + ".xml";
                        Msgdoc.Save(xmlPath);
                        // The XML text is compressed with SB_CompressStr.Compress and sent under
                        // the service name given. DsParm's period is set just before the request,
                        // and DsParm.tranSeq is read afterwards for WriteSBGL.
                        ZHongXmlStr = Msgdoc.InnerXml;
                        DsParm.sqq = CbjBasicInfoList[0].skssqq;
                        DsParm.sqz = CbjBasicInfoList[0].skssqz;
                        dsResult = new DsSoap().Submit_Request("SJJZ.SB.sbSubmit.GZCWGZBCFXMTYSB", Pelbevio.eTax.TaxService.ClassLib.SB_CompressStr.Compress(ZHongXmlStr));
                        // Only a true Flag leads on to parsing, bookkeeping and closing. Otherwise
                        // the handler ends here without a message, leaving the saved local data
                        // for a retry.
                        if (dsResult.Flag)
                        {
                            //解析报文
                            try
                            {
                                // The inner catch handles a reply that is not XML or lacks the
                                // expected tags: GetElementsByTagName(...).Item(0) returns null
                                // and the .InnerText access throws. The outer catch receives only
                                // exceptions thrown from inside that inner catch block.
                                try
                                {
                                    Msgdoc.LoadXml(dsResult.Value);
                                    // yzpzxh carries the voucher serial number and sbsk the amount
                                    // for both TYSB paths. The land-tax and FSSR paths read pzxh
                                    // and ybtse instead.
                                    VoucherNumber = Msgdoc.GetElementsByTagName("yzpzxh").Item(0).InnerText.ToString();
                                    PayableTax = TS_DataConvert.GetDecimalFromCellText(Msgdoc.GetElementsByTagName("sbsk").Item(0).InnerText.ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageEx.ShowWarnMsg("电子税务局系统异常：\r\n局端返回报文格式错误！");
                                    Log.Error("加载查询返回报文异常", ex);
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg(ex.Message);
                                return;
                            }
                            //20150625 更新流水号
                            try
                            {
                                // Records the transaction sequence, period, voucher number and
                                // amount. The last argument is empty for this path and carries
                                // fclxdm in the land-tax path. If it fails, the handler returns
                                // before WriteSBGZCS, so the form stays open.
                                WriteSBGL(DsParm.tranSeq, pageId, VoucherNumber, PayableTax, "");
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg("写流水号失败！\r\n" + ex.Message);
                                Log.Error(ex);
                                return;
                            }
                            //保存已更正的填开信息列表
                            WriteSBGZCS(VoucherTypeCode, CbjBasicInfoList[0].skssqq.ToString(), CbjBasicInfoList[0].skssqz.ToString());
                            // Close ends the form after the corrected-list record is written, so
                            // nothing after the switch runs for a successful submission.
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("更正成功！");
                            this.Close();
                        }
                    }
                    else
                    {
                        // Same handling-person checks as the TYSB_Sign == 1 path, against the last
                        // sheet row's columns 3 and 9.
                        if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "办理人员身份证件类型不能为空，请选择征收项目！");
                            return;
                        }
                        if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "办理人员身份证件号码不能为空，请选择征收项目！");
                            return;
                        }
                        // Besides the paid-versus-payable check, each row is matched to a
                        // JjgfItemList entry by zsxmDm and zspmDm, taken from the Values of
                        // columns 0 and 1. Its column 12 balance must not be below that entry's
                        // original bqybtsfe. Column 12 goes through Convert.ToDecimal, so an empty
                        // balance cell on a matched row throws FormatException.
                        for (int i = 5; i < sheetView.RowCount - 3; i++)
                        {
                            if (sheetView.Cells[i, 11].Text == "" || sheetView.Cells[i, 11].Text == null)
                            {
                            }
                            else if (Convert.ToDecimal(sheetView.Cells[i, 11].Text) > Convert.ToDecimal(sheetView.Cells[i, 9].Text))
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额应小于本期应纳税（费）额");
                                icount = icount + 1;
                            }
                            for (int j = 0; j < JjgfItemList.Count; j++)
                            {
                                // Only a strictly smaller balance is refused here. For example, an
                                // original of 80.00 rejects 79.99 but lets 80.00 through. The
                                // break stops the search after the first warning for that row.
                                if (JjgfItemList[j].zsxmDm == ((sheetView.Cells[i, 0]).Value).ToString() && JjgfItemList[j].zspmDm == ((sheetView.Cells[i, 1]).Value).ToString())
                                {
                                    if (Convert.ToDecimal(sheetView.Cells[i, 12].Text) < Convert.ToDecimal(JjgfItemList[j].bqybtsfe.ToString()))
                                    {
                                        MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期应补（退）税（费）额不允许小于等于更正前本期应补（退）税（费）额,请修改");
                                        icount = icount + 1;
                                        break;
                                    }
                                }
                            }
                        }
                        skje = new decimal(0.00);
                        // In this branch the row warnings stop the handler before the total is
                        // checked, the reverse of the order in the Cbj path.
                        if (icount > 0)
                            return;
                        {
                            // Sums the original bqybtsfe of every JjgfItemList entry. The
                            // corrected total at row RowCount-3, column 12 must be strictly
                            // greater. For example, originals of 40.00 and 10.00 require a total
                            // above 50.00.
                            for (int j = 0; j < JjgfItemList.Count; j++)
                            {
                                skje = skje + Convert.ToDecimal(JjgfItemList[j].bqybtsfe);
                            }
                            if (TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 3, 12].Text.ToString()) <= skje)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "本期应补（退）费额合计不允许小于等于更正前本期应补（退）费额合计,请修改！");
                                icount = icount + 1;
                                return;
                            }
                        }
                        if (icount > 0)
                            return;
                        //保存数据
                        pageId = string.Format("{0}{1}{2}-{3}{4}{5}", JjgfBasicInfoList[0].skssqq.Substring(0, 4), JjgfBasicInfoList[0].skssqq.Substring(5, 2), JjgfBasicInfoList[0].skssqq.Substring(8, 2), JjgfBasicInfoList[0].skssqz.Substring(0, 4), JjgfBasicInfoList[0].skssqz.Substring(5, 2), JjgfBasicInfoList[0].skssqz.Substring(8, 2));
                        // pageId for this path comes from JjgfBasicInfoList[0] in the same
                        // "yyyyMMdd-yyyyMMdd" form. The header is looked up and created under key
                        // 20002001.
                        TS_BB_BSY model = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20002001, pageId);
                        if (model == null)
                        {
                            TS_BB_BSY model1 = new TS_BB_BSY()
                            {
                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                BDH = 20002001,
                                SSSQ = pageId,
                                LRSJ = DateTime.Now,
                                QSSJ = String.Empty,
                                JZSJ = String.Empty,
                                SFGSJY = 1,
                                DJXH = PublicInfo.Sys_Comp.G3_djxh
                            };
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model1);
                            model = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20002001, pageId);
                        }
                        if (model != null)
                        {
                            // The steps from here on match the Cbj path except for the detail
                            // table type, the header key, the rate conversion and the file prefix.
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model);
                            List<TS_TYSB_20002001> Lstts = new List<TS_TYSB_20002001>();
                            TS_TYSB_20002001 Ttk;
                            for (var i = 5; i <= sheetView.RowCount - 3; i++)
                            {
                                Ttk = new TS_TYSB_20002001();
                                // The rate column is shown as a percentage. The "%" is stripped
                                // and the number divided by 100, so "3%" is stored as 0.03 and
                                // later written to the XML as "0.0300".
                                Ttk = new TS_TYSB_20002001
                                {
                                    bxh = model.BXH,
                                    //行次号 20150622
                                    lc = i + 1,
                                    zsxm = ((sheetView.Cells[i, 0]).Value).ToString(),//征收项目
                                    zspm = ((sheetView.Cells[i, 1]).Value).ToString(),//征收品目代码
                                    sqq = sheetView.Cells[i, 2].Text,
                                    sqz = sheetView.Cells[i, 3].Text,
                                    ysx = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 4].Text),
                                    jcx = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text),
                                    jsyj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 6].Text),
                                    //税率转换
                                    sl = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 7].Text.Replace("%", String.Empty)) / 100,
                                    ssccs = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 8].Text),
                                    ynse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 9].Text),
                                    jmse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 10].Text),
                                    yjse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 11].Text),
                                    ybse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 12].Text)
                                };
                                fpSpread1.StopCellEditing();
                                Lstts.Add(Ttk);
                            }
                            //先删除、再保存
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_TYSB_20002001().DeleteAddTran(model.BXH, Lstts);
                        }

                        List<TS_DSSBB_MAIN> Lsts = new List<TS_DSSBB_MAIN>();
                        TS_DSSBB_MAIN tsm;
                        tsm = new TS_DSSBB_MAIN();
                        tsm = new Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN
                        {
                            bxh = model.BXH,
                            //行次号 20150629
                            lc = 1,
                            bdh = 20001001,
                            glbm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString(),//管理编码
                            nsrsbh = sheetView.Cells[1, 1].Text.Trim(),//纳税人识别号
                            nsrmc = sheetView.Cells[1, 6].Text.Trim(),//纳税人名称
                            xmdm = "",//项目代码20150622
                            xmmc = "",//项目名称
                            //上期期初
                            sqq = sheetView.Cells[5, 2].Text.Trim(),
                            //上期期终
                            sqz = sheetView.Cells[5, 3].Text.Trim(),
                            tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                            nsrlb = "",
                            zclx = "",
                            hy = "",
                            sfzjlx = "",
                            sfzjmc = "",
                            sfzjhm = "",
                            lxr = "",
                            lxfs = "",
                            nsrdz = "",
                            xmdz = "",
                            yzbm = "",
                            khyh = "",
                            yhzh = "",
                            zgbm = "",
                            sfqswp = "",
                            ksmj = 0,
                            zyczmj = 0,
                            ysmj = 0,
                            ptysmj = 0,
                            fptysmj = 0,
                            qtysmj = 0,
                            sbclsl = 0,
                            sbcbsl = 0,
                            sgsl = 0,
                            sgjk = 0,
                            qccjlx = 0,
                            yslxzj = 0,
                            //办税人：办税人员姓名长度为1-100个字符
                            bsqr = "",
                            sqr = sheetView.Cells[sheetView.RowCount - 2, 1].Text.Trim(),
                            bsqrdz = "",
                            smr = "",
                            bsry = "",
                            cwfzr = "",
                            fddbr = "",
                            fddbrlxdh = "",
                            dlr = "",
                            dlrsfzh = sheetView.Cells[sheetView.RowCount - 1, 9].Text.Trim(),
                            dlrdz = (sheetView.Cells[sheetView.RowCount - 1, 3].Value).ToString(),
                            jbr = "",
                            jbrlxdh = "",
                            dlrgz = "",
                            slr = sheetView.Cells[sheetView.RowCount - 2, 6].Text.Trim(),
                            slrq = sheetView.Cells[sheetView.RowCount - 2, 9].Text.Trim(),
                            sljg = "",
                            bz = sheetView.Cells[sheetView.RowCount - 2, 3].Text.Trim()
                        };
                        fpSpread1.StopCellEditing();
                        Lsts.Add(tsm);
                        // Replaces the main record under this BXH before the template is loaded,
                        // as in the Cbj path.
                        BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, Lsts);
                        Msgdoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_TYSB_Request_V1.0.xml"));
                        #region 综合申报写节点
                        // Re-reads the header under 20002001 so that the XML sections below come
                        // from the just-saved rows of TS_TYSB_20002001.
                        Model1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20002001, pageId);
                        string dlrdz = "";
                        string dlrsfzhm = "";
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/fxmtysbbdVO/fxmtySbb/sbbhead");
                        if (Model1 != null)
                        {
                            var ModelList = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + Model1.BXH);
                            Newnode.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                            Newnode.ChildNodes.Item(1).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                            Newnode.ChildNodes.Item(2).InnerText = ModelList[0].sqq.ToString();
                            Newnode.ChildNodes.Item(3).InnerText = ModelList[0].sqz.ToString();
                            Newnode.ChildNodes.Item(4).InnerText = "11";
                            Newnode.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                            Newnode.ChildNodes.Item(6).InnerText = "";

                            Newnode.ChildNodes.Item(7).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.HYDM;
                            Newnode.ChildNodes.Item(8).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm;
                            Newnode.ChildNodes.Item(9).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_jdxzDm;
                            Newnode.ChildNodes.Item(10).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_zgswjDm;
                            dlrdz = ModelList[0].dlrdz.ToString();
                            dlrsfzhm = ModelList[0].dlrsfzh.ToString();
                        }
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/fxmtysbbdVO/fxmtySbb/sbxxGrid");
                        if (Model1 != null)
                        {
                            var model2 = BLLInstance.CreateTS_TYSB_20002001().GetModelList("BXH=" + Model1.BXH);

                            if (model2.Count > 0)
                            {
                                // Same clone arithmetic as the Cbj path: n stored rows yield n−1
                                // filled grid entries, indexes 0 to n−2.
                                for (var j = 1; j <= model2.Count - 2; j++)
                                {
                                    Newnode.AppendChild(Newnode.ChildNodes.Item(0).Clone());//1、克隆 
                                }
                                for (var i = 0; i <= model2.Count - 2; i++)
                                {
                                    Newnode.ChildNodes[i].ChildNodes.Item(0).InnerText = "0.00";//减免税金额 0.00
                                    Newnode.ChildNodes[i].ChildNodes.Item(1).InnerText = System.Convert.ToString(i + 1);//行次号 
                                    Newnode.ChildNodes[i].ChildNodes.Item(2).InnerText = "";//经营单位 
                                    Newnode.ChildNodes[i].ChildNodes.Item(3).InnerText = "";//缴款书序号 
                                    Newnode.ChildNodes[i].ChildNodes.Item(4).InnerText = "";//完税凭证号码
                                    Newnode.ChildNodes[i].ChildNodes.Item(5).InnerText = model2[i].zsxm.ToString();//征收项目
                                    Newnode.ChildNodes[i].ChildNodes.Item(6).InnerText = model2[i].zspm.ToString();//征收品目 
                                    Newnode.ChildNodes[i].ChildNodes.Item(7).InnerText = "";//征收子目 
                                    Newnode.ChildNodes[i].ChildNodes.Item(8).InnerText = model2[i].sqq.ToString();//税款所属期起 
                                    Newnode.ChildNodes[i].ChildNodes.Item(9).InnerText = model2[i].sqz.ToString();//税款所属期止 
                                    Newnode.ChildNodes[i].ChildNodes.Item(10).InnerText = model2[i].ysx.Value.ToString("0.00");//应税(销售)额 
                                    Newnode.ChildNodes[i].ChildNodes.Item(11).InnerText = model2[i].jcx.Value.ToString("0.00");//计较项 
                                    Newnode.ChildNodes[i].ChildNodes.Item(12).InnerText = model2[i].jsyj.Value.ToString("0.000000");//计税依据
                                    Newnode.ChildNodes[i].ChildNodes.Item(13).InnerText = model2[i].sl.Value.ToString("0.0000");//税率
                                    Newnode.ChildNodes[i].ChildNodes.Item(14).InnerText = model2[i].ssccs.Value.ToString("0.00");//速算扣除数
                                    Newnode.ChildNodes[i].ChildNodes.Item(15).InnerText = model2[i].ynse.Value.ToString("0.00");//应纳税额
                                    Newnode.ChildNodes[i].ChildNodes.Item(16).InnerText = model2[i].jmse.Value.ToString("0.00");//减免税额 
                                    Newnode.ChildNodes[i].ChildNodes.Item(17).InnerText = model2[i].yjse.Value.ToString("0.00");//已纳税额
                                    Newnode.ChildNodes[i].ChildNodes.Item(18).InnerText = model2[i].ybse.Value.ToString("0.00");//本期应补（退）税额 
                                    Newnode.ChildNodes[i].ChildNodes.Item(19).InnerText = "";//地方分成比例
                                    Newnode.ChildNodes[i].ChildNodes.Item(20).InnerText = "";//减免性质代码ID
                                    Newnode.ChildNodes[i].ChildNodes.Item(21).InnerText = "";//减免性质代码 
                                    Newnode.ChildNodes[i].ChildNodes.Item(22).InnerText = "0.00";//减免税额减征比例
                                    Newnode.ChildNodes[i].ChildNodes.Item(23).InnerText = "";//是否适用小微企业“六税两费”减征政策
                                }
                            }
                        }
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/fxmtysbbdVO/fxmtySbb/slrxxForm");
                        // Fills the handling person's ID type and number from the saved main
                        // record, or empty strings if no header was found.
                        Newnode.ChildNodes.Item(9).InnerText = dlrdz;
                        Newnode.ChildNodes.Item(10).InnerText = dlrsfzhm;
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/sbSBbcTjqtxxVO");
                        Newnode.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;//纳税人登记序号 
                        #endregion
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/sbNsrxxJhVO");
                        Newnode.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;//纳税人登记序号 
                        Newnode.ChildNodes.Item(1).InnerText = JjgfBasicInfoList[0].skssqq;//所属期起
                        Newnode.ChildNodes.Item(2).InnerText = JjgfBasicInfoList[0].skssqz;//所属期止 
                        Newnode.ChildNodes.Item(3).InnerText = "11";//税（费）种代码 
                        Newnode.ChildNodes.Item(4).InnerText = VoucherTypeCode;//银行凭证代码 
                        Newnode.ChildNodes.Item(5).InnerText = CertificateNumber;//凭证序号 
                        Newnode.ChildNodes.Item(6).InnerText = DeclarationId;//序列号 
                        //20150624增加报送节点
                        Newnode.ChildNodes.Item(7).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();
                        // The JJGF prefix keeps this path's saved request apart from the CBJ one
                        // for the same period and taxpayer.
                        xmlPath = xmlpath + @"\SB_GZ_TYSB_JJGF_" + pageId + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH + ".xml";
                        Msgdoc.Save(xmlPath);
                        ZHongXmlStr = Msgdoc.InnerXml;
                        DsParm.sqq = JjgfBasicInfoList[0].skssqq;
                        DsParm.sqz = JjgfBasicInfoList[0].skssqz;
                        dsResult = new DsSoap().Submit_Request("SJJZ.SB.sbSubmit.GZCWGZBCFXMTYSB", Pelbevio.eTax.TaxService.ClassLib.SB_CompressStr.Compress(ZHongXmlStr));
                        // Success handling, error handling and bookkeeping are the same as in the
                        // Cbj path, with period arguments from JjgfBasicInfoList.
                        if (dsResult.Flag)
                        {
                            //解析报文
                            try
                            {
                                try
                                {
                                    Msgdoc.LoadXml(dsResult.Value);
                                    VoucherNumber = Msgdoc.GetElementsByTagName("yzpzxh").Item(0).InnerText.ToString();
                                    PayableTax = TS_DataConvert.GetDecimalFromCellText(Msgdoc.GetElementsByTagName("sbsk").Item(0).InnerText.ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageEx.ShowWarnMsg("电子税务局系统异常：\r\n局端返回报文格式错误！");
                                    Log.Error("加载查询返回报文异常", ex);
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg(ex.Message);
                                return;
                            }
                            //20150625 更新流水号
                            try
                            {
                                WriteSBGL(DsParm.tranSeq, pageId, VoucherNumber, PayableTax, "");
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg("写流水号失败！\r\n" + ex.Message);
                                Log.Error(ex);
                                return;
                            }
                            //保存已更正的填开信息列表
                            WriteSBGZCS(VoucherTypeCode, JjgfBasicInfoList[0].skssqq.ToString(), JjgfBasicInfoList[0].skssqz.ToString());
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("更正成功！");
                            this.Close();
                        }
                    }
                    break;
                // The land-tax sheet keeps its total row at RowCount-12. Column 11 there must
                // exceed the sum of ybtse over LandTaxDeclarationRecords. For example, a record
                // sum of 500 rejects 500 or less. Convert.ToDecimal on an empty total cell throws
                // FormatException.
                case "BDA0610683":
                    {
                        //土地增值税
                        if (Convert.ToDecimal(sheetView.Cells[sheetView.RowCount - 12, 11].Text.ToString()) <=
                            LandTaxDeclarationRecords.Sum(t => Convert.ToDecimal(t.ybtse)))
                        {
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "更正【本期应缴税额】小于等于原申报【本期应缴税额】，请检查！");
                            return;
                        }
                        // fclxdm is the text of row 2, column 6. It is the fourth part of the
                        // header key (XMDM), so each value has its own header, detail rows and
                        // main record. It is also passed to WriteSBGL.
                        string fclxdm = sheetView.Cells[2, 6].Text.ToString();
                        pageId = string.Format("{0}{1}{2}-{3}{4}{5}",
                            LandTaxTaxpayerRecords[0].skssqq.Substring(0, 4),
                            LandTaxTaxpayerRecords[0].skssqq.Substring(5, 2),
                            LandTaxTaxpayerRecords[0].skssqq.Substring(8, 2),
                            LandTaxTaxpayerRecords[0].skssqz.Substring(0, 4),
                            LandTaxTaxpayerRecords[0].skssqz.Substring(5, 2),
                            LandTaxTaxpayerRecords[0].skssqz.Substring(8, 2)
                         );

                        // The header is looked up and created under key 21301001, with fclxdm as
                        // an extra key part, so the re-read after Add must pass the same four
                        // values.
                        TS_BB_BSY model = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, pageId, fclxdm);
                        if (model == null)
                        {
                            TS_BB_BSY model1 = new TS_BB_BSY()
                            {
                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                BDH = 21301001,
                                SSSQ = pageId,
                                LRSJ = DateTime.Now,
                                QSSJ = String.Empty,
                                JZSJ = String.Empty,
                                SFGSJY = 1,
                                XMDM = fclxdm,
                                DJXH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh
                            };
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model1);
                            model = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, pageId, fclxdm);
                        }
                        if (model != null)
                        {
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model);
                            List<TS_TDZZS_21301001> Lstts = new List<TS_TDZZS_21301001>();
                            TS_TDZZS_21301001 Ttk;

                            // Data rows run from i = 1 to RowCount-18 at sheet rows i+5, and lc is
                            // i. For example, RowCount 30 stores i 1–12 from sheet rows 6–17, and
                            // row 18 (RowCount-12) is the total row checked above. The Tags of
                            // columns 0 and 2 must hold TS_BB_ComLst objects, or the `as` cast
                            // yields null and .Code throws.
                            for (var i = 1; i <= sheetView.RowCount - 18; i++)
                            {
                                Ttk = new TS_TDZZS_21301001();
                                TS_BB_ComLst yf = sheetView.Cells[i + 5, 0].Tag as TS_BB_ComLst;
                                TS_BB_ComLst yj = sheetView.Cells[i + 5, 2].Tag as TS_BB_ComLst;
                                // fclxdm is fixed to "10113" on every detail row. Column 8 is a
                                // percentage, divided by 100 after removing "%". Columns 4–7 and
                                // 9–11 map to the income, tax and balance amounts.
                                Ttk = new TS_TDZZS_21301001
                                {
                                    bxh = model.BXH,
                                    //申报信息行号-20150626
                                    lc = i,
                                    fclxdm = "10113",
                                    fclx = yf.Code.ToString(),
                                    fclxzm = yj.Code.ToString(),
                                    yssr = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 4].Text),
                                    hbsr = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 5].Text),
                                    swsr = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 6].Text),
                                    xssr = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 7].Text),
                                    yzl = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 8].Text.Replace("%", String.Empty)) / 100,
                                    ynse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 9].Text),
                                    yjse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 10].Text),
                                    ybse = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 11].Text)
                                };
                                fpSpread1.StopCellEditing();
                                Lstts.Add(Ttk);
                            }
                            // Looks up the project record by the row 2, column 6 code. This record
                            // supplies the management code, project name, address, bank details
                            // and authority codes of the main record, so the project must exist in
                            // TS_TDZZSXMXX.
                            TS_TDZZSXMXX model3 = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_TDZZSXMXX().GetModel(sheetView.Cells[2, 6].Text.Trim());
                            List<TS_DSSBB_MAIN> Lsts = new List<TS_DSSBB_MAIN>();
                            TS_DSSBB_MAIN tsm;
                            tsm = new TS_DSSBB_MAIN();
                            // The main record's sqq and sqz drop the separators from the
                            // taxpayer-record period, giving yyyyMMdd. The area fields and sgjk
                            // come from the total row RowCount-12, columns 4–7, 9, 10 and 11. The
                            // signer, legal representative, agent and remark come from row
                            // RowCount-8.
                            tsm = new TS_DSSBB_MAIN
                            {
                                bxh = model.BXH,
                                lc = 1,
                                bdh = 21301001,
                                glbm = model3.JDXZ_DM,//管理编码
                                nsrsbh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,//纳税人识别号
                                nsrmc = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC,//纳税人名称
                                xmdm = sheetView.Cells[2, 6].Text.Trim(),//项目代码20150622
                                xmmc = model3.TDZZSXMMC,//项目名称
                                sqq = LandTaxTaxpayerRecords[0].skssqq.Substring(0, 4) + LandTaxTaxpayerRecords[0].skssqq.Substring(5, 2) + LandTaxTaxpayerRecords[0].skssqq.Substring(8, 2),
                                sqz = LandTaxTaxpayerRecords[0].skssqz.Substring(0, 4) + LandTaxTaxpayerRecords[0].skssqz.Substring(5, 2) + LandTaxTaxpayerRecords[0].skssqz.Substring(8, 2),
                                tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                                nsrlb = "",
                                zclx = "",
                                hy = "",
                                sfzjlx = "",
                                sfzjmc = "",
                                sfzjhm = "",
                                lxr = "",
                                lxfs = "",
                                nsrdz = "",
                                xmdz = model3.XXDZ,
                                yzbm = "",
                                khyh = model3.KHYH,
                                yhzh = model3.YHZH,
                                zgbm = model3.XMSZDDFSWJG_DM,
                                sfqswp = "",
                                ksmj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 12, 4].Text),
                                zyczmj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 12, 5].Text),
                                ysmj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 12, 6].Text),
                                ptysmj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 12, 7].Text),
                                fptysmj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 12, 9].Text),
                                qtysmj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 12, 10].Text),
                                sbclsl = 0,
                                sbcbsl = 0,
                                sgsl = 0,
                                sgjk = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 12, 11].Text),
                                qccjlx = 0,
                                yslxzj = 0,
                                bsqr = "",
                                sqr = sheetView.Cells[sheetView.RowCount - 8, 1].Text.Trim(),
                                bsqrdz = "",
                                smr = "",
                                bsry = "",
                                cwfzr = "",
                                fddbr = sheetView.Cells[sheetView.RowCount - 8, 4].Text.Trim(),
                                fddbrlxdh = "",
                                dlr = sheetView.Cells[sheetView.RowCount - 8, 7].Text.Trim(),
                                dlrsfzh = "",
                                dlrdz = "",
                                jbr = "",
                                jbrlxdh = "",
                                dlrgz = "",
                                slr = "",
                                slrq = "",
                                sljg = model3.ZGSWSKFJ_DM,
                                bz = sheetView.Cells[sheetView.RowCount - 8, 11].Text.Trim()
                            };
                            fpSpread1.StopCellEditing();
                            Lsts.Add(tsm);
                            // Both the detail rows and the main record are replaced only when a
                            // header exists. The XML section below still reads the header and main
                            // record again.
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_TDZZS_21301001().DeleteAddTran(model.BXH, Lstts);
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, Lsts);

                        }
                        // Uses the land-tax template. Model1 is re-read with fclxdm, and the code
                        // after this dereferences Model1 and ModelList[0] without a null or empty
                        // guard.
                        Msgdoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_TDZZS_Request_V1.0.xml"));
                        Model1 = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, pageId, fclxdm);
                        // The query node takes the registration sequence, the taxpayer record's
                        // period, sbsxDm1, pzxh and sbuuid, plus this case's voucher type code as
                        // a literal.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/sbTdzzscxVO");
                        Newnode.ChildNodes[0].InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh.ToString();
                        Newnode.ChildNodes[1].InnerText = LandTaxTaxpayerRecords[0].skssqq;
                        Newnode.ChildNodes[2].InnerText = LandTaxTaxpayerRecords[0].skssqz;
                        Newnode.ChildNodes[3].InnerText = LandTaxTaxpayerRecords[0].sbsxDm1;
                        Newnode.ChildNodes[4].InnerText = "BDA0610683";
                        Newnode.ChildNodes[5].InnerText = LandTaxTaxpayerRecords[0].pzxh;
                        Newnode.ChildNodes[6].InnerText = LandTaxTaxpayerRecords[0].sbuuid;
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/tdzzsnssbywbw/tdzzssbcsfdckfnsrsy/nsrxxForm");
                        // Dates stored as yyyyMMdd are turned back into yyyy-MM-dd by taking
                        // characters 0–3, 4–5 and 6–7, so "yyyyMMdd" becomes "yyyy-MM-dd". The
                        // same is done for the fill date tbrq. Child indexes not assigned here
                        // keep the template's content.
                        var ModelList = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + Model1.BXH);
                        if (ModelList.Count > 0)
                        {
                            Newnode.ChildNodes[0].InnerText = ModelList[0].nsrsbh;
                            Newnode.ChildNodes[1].InnerText = ModelList[0].nsrmc;
                            Newnode.ChildNodes[2].InnerText = ModelList[0].sqq.Substring(0, 4) + "-" + ModelList[0].sqq.Substring(4, 2) + "-" + ModelList[0].sqq.Substring(6, 2);
                            Newnode.ChildNodes[3].InnerText = ModelList[0].sqz.Substring(0, 4) + "-" + ModelList[0].sqz.Substring(4, 2) + "-" + ModelList[0].sqz.Substring(6, 2);
                            Newnode.ChildNodes[4].InnerText = "11";
                            Newnode.ChildNodes[5].InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                            Newnode.ChildNodes[6].InnerText = ModelList[0].tbrq.Substring(0, 4) + "-" + ModelList[0].tbrq.Substring(4, 2) + "-" + ModelList[0].tbrq.Substring(6, 2);
                            Newnode.ChildNodes[7].InnerText = ModelList[0].xmdm;
                            Newnode.ChildNodes[8].InnerText = ModelList[0].xmmc;
                            Newnode.ChildNodes[9].InnerText = ModelList[0].xmdz;
                            Newnode.ChildNodes[14].InnerText = ModelList[0].sljg;
                            Newnode.ChildNodes[15].InnerText = ModelList[0].glbm;
                            Newnode.ChildNodes[18].InnerText = ModelList[0].khyh;
                            Newnode.ChildNodes[19].InnerText = ModelList[0].yhzh;
                            Newnode.ChildNodes[20].InnerText = ModelList[0].zgbm;
                        }
                        // Only the agent name comes from the main record. The other listed
                        // children are blanked, and this uses ModelList[0] even when the Count
                        // check above was false.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/tdzzsnssbywbw/tdzzssbcsfdckfnsrsy/fjxxForm");
                        Newnode.ChildNodes[0].InnerText = ModelList[0].dlr;
                        Newnode.ChildNodes[1].InnerText = "";
                        Newnode.ChildNodes[2].InnerText = "";
                        Newnode.ChildNodes[6].InnerText = "";
                        Newnode.ChildNodes[7].InnerText = "";
                        Newnode.ChildNodes[8].InnerText = "";
                        Newnode.ChildNodes[9].InnerText = "";
                        // Unlike the TYSB grids, every stored row is written: child−1 clones plus
                        // the template's first child give child entries. For example, 3 stored
                        // rows give 2 clones and entries 0–2. Values use default ToString rather
                        // than fixed patterns.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/tdzzsnssbywbw/tdzzssbcsfdckfnsrsy/sbbxxfdckfGrid");
                        var list = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_TDZZS_21301001().GetModelList("BXH=" + Model1.BXH);
                        var child = list.Count;
                        for (int j = 1; j <= child - 1; j++)
                        {
                            Newnode.AppendChild(Newnode.ChildNodes.Item(0).Clone());//1、克隆 
                        }
                        for (int i = 0; i < child; i++)
                        {
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = list[i].fclxdm.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = list[i].fclx.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = list[i].fclxzm.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = list[i].yssr.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = list[i].hbsr.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = list[i].swsr.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = list[i].xssr.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = list[i].yzl.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = list[i].ynse.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = list[i].yjse.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = list[i].ybse.ToString().ToString();
                        }
                        // Saves the land-tax request under the TDZZSGZ prefix before it is sent to
                        // its own service name.
                        xmlPath = xmlpath + @"\SB_GZ_TDZZSGZ_" + pageId + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH + ".xml";
                        Msgdoc.Save(xmlPath);
                        ZHongXmlStr = Msgdoc.InnerXml;
                        dsResult = new DsSoap().Submit_Request("SJJZ.SB.TDZZSFDCQYCWGZSAVE.Commom", Pelbevio.eTax.TaxService.ClassLib.SB_CompressStr.Compress(ZHongXmlStr));
                        if (dsResult.Flag)
                        {
                            //解析报文
                            try
                            {
                                try
                                {
                                    Msgdoc.LoadXml(dsResult.Value);
                                    // The land-tax reply carries the voucher serial number in pzxh
                                    // and the amount in ybtse. A missing tag is caught by the
                                    // inner handler.
                                    VoucherNumber = Msgdoc.GetElementsByTagName("pzxh").Item(0).InnerText.ToString();
                                    PayableTax = TS_DataConvert.GetDecimalFromCellText(Msgdoc.GetElementsByTagName("ybtse").Item(0).InnerText.ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageEx.ShowWarnMsg("电子税务局系统异常：\r\n局端返回报文格式错误！");
                                    Log.Error("加载查询返回报文异常", ex);
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg(ex.Message);
                                return;
                            }
                            //20150625 更新流水号
                            try
                            {
                                // Passes fclxdm so that the transaction record can tell projects
                                // apart under the same period.
                                WriteSBGL(DsParm.tranSeq, pageId, VoucherNumber, PayableTax, fclxdm);
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg("写流水号失败！\r\n" + ex.Message);
                                Log.Error(ex);
                                return;
                            }
                            //保存已更正的填开信息列表
                            WriteSBGZCS(VoucherTypeCode, LandTaxTaxpayerRecords[0].skssqq.ToString(), LandTaxTaxpayerRecords[0].skssqz.ToString());
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("更正成功！");
                            this.Close();
                        }
                    }
                    break;
                case "BDA0611054":
                    {
                        //附加税（费）更正上报
                        skje = new decimal(0.00);
                        for (int j = 0; j < IncomeItemList.Count; j++)
                        {
                            skje = skje + Convert.ToDecimal(IncomeItemList[j].bqybtsfe);
                        }
                        if (TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[sheetView.RowCount - 1, 15].Text.ToString()) <= skje)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "本期应补（退）费额合计不允许小于等于更正前本期应补（退）费额合计,请修改！");
                            icount = icount + 1;
                            return;
                        }
                        // Data rows run from 5 to RowCount-2 inclusive. Any row with a reduction
                        // amount (column 12) above zero needs a reduction nature in column 13. The
                        // loop stops at the first such row missing one, so only one warning is
                        // shown.
                        for (int i = 5; i <= sheetView.RowCount - 2; i++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 12].Text) > new decimal(0.00))
                            {
                                if ((sheetView.Cells[i, 13].Text) == "" || (sheetView.Cells[i, 13].Text) == null)
                                {
                                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免费额大于零，请选择减免性质！");
                                    icount = icount + 1;
                                    break;
                                }
                            }
                        }
                        if (icount > 0)
                            return;
                        pageId = string.Format("{0}{1}{2}-{3}{4}{5}",
                            IncomeBasicInfoList[0].sksqq.Substring(0, 4),
                            IncomeBasicInfoList[0].sksqq.Substring(5, 2),
                            IncomeBasicInfoList[0].sksqq.Substring(8, 2),
                            IncomeBasicInfoList[0].sksqz.Substring(0, 4),
                            IncomeBasicInfoList[0].sksqz.Substring(5, 2),
                            IncomeBasicInfoList[0].sksqz.Substring(8, 2)
                        );
                        // pageId comes from IncomeBasicInfoList[0].sksqq and sksqz in the same
                        // "yyyyMMdd-yyyyMMdd" form, with header key 30149.
                        TS_BB_BSY model = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 30149, pageId);
                        if (model == null)
                        {
                            TS_BB_BSY model1 = new TS_BB_BSY()
                            {
                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                BDH = 30149,
                                SSSQ = pageId,
                                LRSJ = DateTime.Now,
                                QSSJ = String.Empty,
                                JZSJ = String.Empty,
                                SFGSJY = 1,
                                DJXH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh
                            };
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model1);
                            model = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 30149, pageId);
                        }
                        if (model != null)
                        {
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model);
                            List<TS_SB_FSSRSB> Lstts = new List<TS_SB_FSSRSB>();
                            TS_SB_FSSRSB Ttk;

                            // The item and sub-item codes come from the Tags of columns 0 and 1,
                            // and the names from their Text, so both Tags must be set. The column
                            // order differs from the field order: column 8 goes to SL and column
                            // 10 to ZSBL.
                            for (var i = 5; i <= sheetView.RowCount - 2; i++)
                            {
                                Ttk = new TS_SB_FSSRSB();
                                Ttk = new TS_SB_FSSRSB
                                {
                                    bxh = model.BXH,
                                    lc = i + 1,
                                    ZSXM = ((sheetView.Cells[i, 0]).Tag).ToString(),
                                    ZSXMMC = (sheetView.Cells[i, 0]).Text.ToString(),
                                    ZSPM = ((sheetView.Cells[i, 1]).Tag).ToString(),
                                    ZPPMMC = (sheetView.Cells[i, 1]).Text.ToString(),
                                    SKSSQ = (sheetView.Cells[i, 3]).Text.ToString(),
                                    SKSQZ = (sheetView.Cells[i, 4]).Text.ToString(),
                                    YJFJS = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text),
                                    YJFJSJCE = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 6].Text),
                                    JFYJ = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 7].Text),
                                    ZSBL = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 10].Text),
                                    SL = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 8].Text),
                                    SSKCS = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 9].Text),
                                    BQYNSE = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 11].Text),
                                    JMFE = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 12].Text),
                                    JMXZ = (sheetView.Cells[i, 13]).Text.ToString(),
                                    BQYJE = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 14].Text),
                                    BQYBTSE = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 15].Text)
                                };
                                fpSpread1.StopCellEditing();
                                Lstts.Add(Ttk);
                            }
                            //先删除、再保存
                            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SB_FSSRSB().DeleteAddTran(model.BXH, Lstts);
                        }
                        // Copies the edited cells back into the IncomeItemList entry matched by
                        // the column 0 and 1 Tag codes. Only the first match is updated, and
                        // unmatched entries keep their earlier values. This must run before the
                        // XML build, because the request is filled from IncomeItemList and not
                        // from the saved table.
                        for (var i = 5; i <= sheetView.RowCount - 2; i++)
                        {
                            for (int j = 0; j < IncomeItemList.Count; j++)
                            {
                                if (((sheetView.Cells[i, 0]).Tag).ToString() == IncomeItemList[j].zsxmDm && ((sheetView.Cells[i, 1]).Tag).ToString() == IncomeItemList[j].zspmDm)
                                {

                                    IncomeItemList[j].yjfjs = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text).ToString();
                                    IncomeItemList[j].jcx = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 6].Text).ToString();
                                    IncomeItemList[j].jfyj = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 7].Text).ToString();
                                    IncomeItemList[j].sfl = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 8].Text).ToString();
                                    IncomeItemList[j].sskcs = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 9].Text).ToString();
                                    IncomeItemList[j].zsbl = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 10].Text).ToString();
                                    IncomeItemList[j].bqynsfe = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 11].Text).ToString();
                                    IncomeItemList[j].jmsfe = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 12].Text).ToString();
                                    IncomeItemList[j].ssjmxzDm = sheetView.Cells[i, 13].Text;
                                    IncomeItemList[j].bqyjsfe = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 14].Text).ToString();
                                    // After this write-back, bqybtsfe holds the corrected amounts.
                                    // If the submission fails and Confirm is clicked again, the
                                    // total check above compares against these values.
                                    IncomeItemList[j].bqybtsfe = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 15].Text).ToString();
                                    break;
                                }
                            }
                        }
                        // Loads the FSSR template into a fresh document; the header read that
                        // follows uses key 30149 and the same pageId.
                        Msgdoc = new XmlDocument();
                        Msgdoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_FSSR_Request_V1.0.xml"));
                        Model1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 30149, pageId);
                        // The taxpayer node is filled by position from IncomeBasicInfoList[0]:
                        // registration sequence, period, event code, voucher type literal, pzxh,
                        // sbuuid, region code, industry, district, authority and declaration date.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/fssrtysbywbw/fssrtysb/nsrxxForm");
                        Newnode.ChildNodes[0].InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh.ToString();
                        Newnode.ChildNodes[1].InnerText = IncomeBasicInfoList[0].sksqq;
                        Newnode.ChildNodes[2].InnerText = IncomeBasicInfoList[0].sksqz;
                        Newnode.ChildNodes[3].InnerText = IncomeBasicInfoList[0].sbsxDm;
                        Newnode.ChildNodes[4].InnerText = "BDA0611054";
                        Newnode.ChildNodes[5].InnerText = IncomeBasicInfoList[0].pzxh;
                        Newnode.ChildNodes[6].InnerText = IncomeBasicInfoList[0].sbuuid;
                        Newnode.ChildNodes[7].InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();
                        Newnode.ChildNodes[8].InnerText = IncomeBasicInfoList[0].hyDm;
                        Newnode.ChildNodes[9].InnerText = IncomeBasicInfoList[0].jdxzDm;
                        Newnode.ChildNodes[10].InnerText = IncomeBasicInfoList[0].zgswksDm;
                        Newnode.ChildNodes[11].InnerText = IncomeBasicInfoList[0].sbrq;
                        // One grid entry per IncomeItemList item, in list order: count−1 clones,
                        // then indexes 0 to count−1, which assumes the template grid starts with
                        // one child. Amounts go out as the stored strings, and indexes 0 and 19
                        // get the same fixed string.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/fssrtysbywbw/fssrtysb/skxxGrid");
                        var count = IncomeItemList.Count;
                        for (int j = 1; j <= count - 1; j++)
                        {
                            Newnode.AppendChild(Newnode.ChildNodes.Item(0).Clone());//1、克隆 
                        }
                        for (int i = 0; i < count; i++)
                        {
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "12300gdfwt0";
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = IncomeItemList[i].bqybtsfe.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = IncomeItemList[i].zsbl.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = IncomeItemList[i].yjfjs.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = IncomeItemList[i].zsxmDm.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "";
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = IncomeItemList[i].sksqq.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = IncomeItemList[i].bqyjsfe.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = IncomeItemList[i].sskcs.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = "";
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = IncomeItemList[i].ssjmxzDm.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = IncomeItemList[i].sfl.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = IncomeItemList[i].jfyj.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = IncomeItemList[i].sbuuid.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = "";
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = IncomeItemList[i].jmsfe.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = IncomeItemList[i].bqynsfe.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = IncomeItemList[i].zspmDm.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(18).InnerText = IncomeItemList[i].pzxh.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(19).InnerText = "12300gdfwt0";
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(20).InnerText = IncomeItemList[i].sksqz.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(21).InnerText = IncomeItemList[i].uuid.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(22).InnerText = IncomeItemList[i].sjgsdq.ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(23).InnerText = IncomeItemList[i].jcx.ToString().ToString();
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(24).InnerText = "";
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(25).InnerText = "";
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(26).InnerText = "";
                            Newnode.ChildNodes.Item(i).ChildNodes.Item(27).InnerText = "";
                        }
                        // Writes the registration sequence into child 0 of this template's
                        // submission-info node.
                        Newnode = SBBW_XmlOpr.GetNodeByPath(Msgdoc, "taxML/sbSbbcTjqtxxVO");
                        Newnode.ChildNodes[0].InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh.ToString();
                        // The FSSR prefix separates this saved request from the other paths for
                        // the same period and taxpayer.
                        xmlPath = xmlpath + @"\SB_GZ_FSSR_" + pageId + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH + ".xml";
                        Msgdoc.Save(xmlPath);
                        ZHongXmlStr = Msgdoc.InnerXml;
                        dsResult = new DsSoap().Submit_Request("SJJZ.SB.FSSRTYSBCWGZSAVE.Commom", Pelbevio.eTax.TaxService.ClassLib.SB_CompressStr.Compress(ZHongXmlStr));
                        if (dsResult.Flag)
                        {
                            //解析报文
                            try
                            {
                                try
                                {
                                    Msgdoc.LoadXml(dsResult.Value);
                                    // As in the land-tax path, the reply's pzxh and ybtse supply
                                    // VoucherNumber and PayableTax.
                                    VoucherNumber = Msgdoc.GetElementsByTagName("pzxh").Item(0).InnerText.ToString();
                                    PayableTax = TS_DataConvert.GetDecimalFromCellText(Msgdoc.GetElementsByTagName("ybtse").Item(0).InnerText.ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageEx.ShowWarnMsg("电子税务局系统异常：\r\n局端返回报文格式错误！");
                                    Log.Error("加载查询返回报文异常", ex);
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg(ex.Message);
                                return;
                            }
                            //20150625 更新流水号
                            try
                            {
                                // On failure the handler returns without recording the corrected
                                // list or closing, so the saved rows and the edited IncomeItemList
                                // stay as they are.
                                WriteSBGL(DsParm.tranSeq, pageId, VoucherNumber, PayableTax, "");
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg("写流水号失败！\r\n" + ex.Message);
                                Log.Error(ex);
                                return;
                            }
                            //保存已更正的填开信息列表
                            WriteSBGZCS(VoucherTypeCode, IncomeBasicInfoList[0].sksqq.ToString(), IncomeBasicInfoList[0].sksqz.ToString());
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("更正成功！");
                            this.Close();
                        }
                    }
                    break;
            }
        }
        #endregion
    }
}
