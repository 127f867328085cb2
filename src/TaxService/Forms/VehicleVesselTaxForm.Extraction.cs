/*
 * Fetches this taxpayer's vehicle and vessel tax data from a remote service in two compressed XML
 * requests, writes it through the BLL classes, then passes the sheet tagged 21401001 to
 * LoadCCS21401001_tq. The first request is filled with the registration number and the current
 * year's span. Its items become rows of BDH 21401002 and 21401003 with one summary row each, and
 * the vehicle fields also go into parallel ArrayLists. The second request sends those fields back,
 * and returned tax lines not matching a stored row marked "Y" become BDH 21401001 rows. That
 * summary row reads its counts from the first section's summary rows, so the order matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 车船税列报功能主窗体
    /// </summary>
    public partial class frmTS_CCS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 提取按钮事件，向协查端发起取得车船信息请求
        /// </summary>
        private void tsbExtract_Click(object sender, System.EventArgs e)
        {
            // Stops before any request if a declaration record already exists for this taxpayer
            // and period with SZLB 10114. A null strSQ becomes an empty string, and single quotes
            // in both values are doubled so they stay inside the quoted literals of the filter
            // text.
            IList<DeclarationInfo> listModel = BLLInstance.CreateTS_SB_SBXX().GetModelList("NSRSBH = '" + PublicInfo.Sys_Comp.NSRSBH.ToString().Replace("'", "''") + "' and SSSQ = '" + (strSQ ?? string.Empty).Replace("'", "''") + "'  and SZLB = 10114 ");
            if (listModel.Count > 0)
            {
                // The handler returns here, so neither request is sent and LoadCCS21401001_tq is
                // not called.
                MessageEx.ShowWarnMsg("系统提示", "已经申报过，不能重复提取！");
                tsbExtract.Enabled = false;
                return;
            }
            if (PublicInfo.Sys_Comp == null)
                return;
            XmlDocument xmlDoc = new XmlDocument();
            // If no sheet carries tag 21401001, this fresh SheetView is what the final
            // LoadCCS21401001_tq call receives rather than null.
            SheetView sv = new FarPoint.Win.Spread.SheetView();

            // i is reused as the sheet index, the vehicle and vessel lc counters, the template
            // fill index and the kept-line counter, and it is reset before each of these uses.
            int i;
            // The loop has no break, so when several sheets carry tag 21401001 the last one wins.
            // The cast needs every sheet's Tag to be a boxed int. It runs outside both try blocks,
            // so a Tag of another type ends the handler with an exception.
            for (i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)(fpSpread1.Sheets[i].Tag)) == 21401001)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Parallel lists with one entry per accepted vehicle from the first response, read
            // back by index when the second request is built. Each holds the text of one response
            // element: al_clxh clqkuuid, al_clsbh clpzh, al_zspm clsbdh, al_nc zspmDm, al_zbzl
            // zbzl, al_dfxz hdzkrs, al_sg pql, al_rlzl syxz, al_tm jdcrlnyzlDm, al_ccrq
            // clfprqhzcdjrq, al_fdjhm fdjhm, al_xgrq xgrq and al_sl sl1.
            ArrayList al_clxh = new ArrayList();
            ArrayList al_clsbh = new ArrayList();
            ArrayList al_zspm = new ArrayList();
            ArrayList al_zbzl = new ArrayList();
            ArrayList al_rlzl = new ArrayList();
            ArrayList al_fdjhm = new ArrayList();
            ArrayList al_nc = new ArrayList();
            ArrayList al_dfxz = new ArrayList();
            ArrayList al_sg = new ArrayList();
            ArrayList al_tm = new ArrayList();
            ArrayList al_ccrq = new ArrayList();
            ArrayList al_xgrq = new ArrayList();
            ArrayList al_sl = new ArrayList();

            // These hold the nsqxDm (al_cz), jkqxDm (al_pzrq), sbqxDm (al_xhcd) and jldwDm
            // (al_scwcd) texts. Together with al_xgrq and al_sl they fill the period and unit
            // positions of the second request.
            ArrayList al_cz = new ArrayList();
            ArrayList al_pzrq = new ArrayList();
            ArrayList al_xhcd = new ArrayList();
            ArrayList al_scwcd = new ArrayList();

            // Working variables shared by both sections and by the vehicle and vessel loops. On
            // each item, each loop assigns every field its row uses, either from the element or
            // from a fallback, before building that row. An item whose unguarded read fails is
            // skipped before its row is built, so a value from the previous item does not end up
            // in the next row.
            string hphm, clpzh, clsbh, zspm, syxz, ppxh, rlzl, clfprq,
                fdjhm, pql, hdzk, zbzl, nsxz, jldwdm, mc;
            decimal jsyj, dwse, bnynse, jmse, bqynse, bqyjse, bqybtse;

            string cbmc, cbsbh, jcenrq, fzrq, cjg, ccdjhm, qdsyqrq,
                zjzl, cbsbdm;

            decimal jdws;
            decimal fdjgl_dt;
            decimal tscd_dt;
            string jldwdm_dt;
            string xgrq_dt;

            string bs;

            // li_clsl and li_cbsl carry the vehicle and vessel counts from the stored summary rows
            // into the BDH 21401001 summary. bqks counts tax lines dropped because their stored
            // row is marked "Y".
            int li_clsl;
            int li_cbsl;
            int bqks;
            // Root element of whichever response is being read. It is reassigned when the second
            // response has been parsed.
            XmlElement av_report_State;
            string ss_q;

            //申报期限起始日
            string sq_q;

            //申报期限终止日
            string sq_z;
            // Holds the plate text of the current vehicle while the second request is being filled
            // in.
            string aaa;

            try
            {
                // The request period is the whole current calendar year by the local clock: for
                // year YYYY, sq_q is YYYY0101 and sq_z is YYYY1231. The summary rows take sqq and
                // sqz from PeriodStart and PeriodEnd instead, not from these values.
                ss_q = System.DateTime.Now.ToString("yyyy");

                sq_q = ss_q + "0101";
                sq_z = ss_q + "1231";

                XmlDocument sendData = new XmlDocument();
                // The template is read from a path under Application.StartupPath. If it is missing
                // or malformed, Load throws and the empty catch closing this section swallows it.
                // The handler then moves on to the second request with empty vehicle lists.
                sendData.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_CCSCSH.xml"));
                XmlNode nodedata = SBBW_XmlOpr.GetNodeByPath(sendData, @"taxML");
                // The template's taxML children are filled by position. The first three must be,
                // in order, the registration number, the period start and the period end.
                // Reordering the template's elements would put the values into the wrong fields.
                nodedata.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
                nodedata.ChildNodes.Item(1).InnerText = sq_q;
                nodedata.ChildNodes.Item(2).InnerText = sq_z;
                string strXmlRequest = sendData.InnerXml;
                // A sequence number is requested under the code CCCH just before this submit; the
                // second request uses CCSCH in the same way. The request body is the filled
                // template's XML, compressed by SB_CompressStr before it goes to the named
                // service.
                DsParm.GetTranSeq("CCCH");
                DsResult result = new DsSoap().Submit_Request("SJJZ.SB.CXCCXXBYDJXHORSBH.Commom", SB_CompressStr.Compress(strXmlRequest));
                // When Flag is false the whole first section is skipped with no message and no
                // form rows rewritten. The second section still runs, with empty vehicle lists.
                if (result.Flag)
                {
                    try
                    {
                        xmlDoc.LoadXml(result.Value);
                    }
                    catch (Exception ex)
                    {
                        // A response that is not well-formed XML is logged and ends the handler,
                        // so the second request and the LoadCCS21401001_tq call do not happen.
                        Log.Error(ex);
                        return;
                    }

                    // Resets the working variables and the counter i before the loops. i becomes
                    // the lc sequence number of the vehicle rows.
                    hphm = "";
                    clsbh = "";
                    zspm = "";
                    syxz = "";
                    ppxh = "";
                    rlzl = "";
                    clfprq = "";
                    fdjhm = "";
                    pql = "";
                    hdzk = "";
                    zbzl = "";
                    jdws = 0.00m;
                    cbmc = "";
                    cbsbh = "";
                    jcenrq = "";
                    fzrq = "";
                    cjg = "";
                    ccdjhm = "";
                    qdsyqrq = "";
                    zjzl = "";
                    cbsbdm = "";
                    i = 0;
                    fdjgl_dt = 0.00m;
                    tscd_dt = 0.00m;
                    bs = "";

                    // GetElementsByTagName searches all descendants of the root, so vehicle items
                    // (clqkxxGridlb) and vessel items (cbqkxxGridlb) are found at any depth.
                    av_report_State = xmlDoc.DocumentElement;
                    XmlNodeList clxhNodeList = av_report_State.GetElementsByTagName("clqkxxGridlb");
                    XmlNodeList cbjlhNodeList = av_report_State.GetElementsByTagName("cbqkxxGridlb");
                    //如果车辆和船舶都没有记录就返回
                    if (clxhNodeList.Count <= 0 && cbjlhNodeList.Count <= 0)
                    {
                        // Returning here ends the handler before the second request and before
                        // LoadCCS21401001_tq, and leaves any previously stored form rows as they
                        // are.
                        MessageEx.ShowWarnMsg("没有该用户的税源信息或者该户税源当期已申报！");
                        return;
                    }

                    #region 车辆

                    // Finds the header record for BDH 21401002 by registration number and strSQ.
                    // When none exists, one is added and then read back, so model_21401002 carries
                    // the stored record with the BXH that every row below uses as its key. Update
                    // then runs on the record in either case.
                    TS_BB_BSY model_21401002 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
                    if (model_21401002 == null)
                    {
                        TS_BB_BSY model = new TS_BB_BSY()
                        {
                            NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                            BDH = 21401002,
                            SSSQ = strSQ,
                            LRSJ = DateTime.Now,
                            QSSJ = string.Empty,
                            JZSJ = string.Empty,
                            DJXH = PublicInfo.Sys_Comp.G3_djxh
                        };
                        BLLInstance.CreateTS_BB_BSY().Add(model);
                        model_21401002 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
                    }
                    BLLInstance.CreateTS_BB_BSY().Update(model_21401002);

                    // Rows for BDH 21401002. They are written in a single call only after both
                    // loops finish.
                    List<TS_CCS_21401002> cl_model_list = new List<TS_CCS_21401002>();

                    XmlNodeList clxhNodeList_list = av_report_State.GetElementsByTagName("clqkxxGridlb");
                    declaredVehicleCount = 0;
                    // Each clqkxxGridlb element is one vehicle. The lookups below search only
                    // inside that element.
                    foreach (XmlElement xmlelementinfo in clxhNodeList_list)
                    {
                        //车辆信息中的XmlNodeList
                        XmlNodeList clqkuuidxmlnodelist = xmlelementinfo.GetElementsByTagName("clqkuuid");
                        XmlNodeList clpzhxmlnodelist = xmlelementinfo.GetElementsByTagName("clpzh");
                        XmlNodeList clsbdhxmlnodelist = xmlelementinfo.GetElementsByTagName("clsbdh");
                        XmlNodeList zspmDmxmlnodelist = xmlelementinfo.GetElementsByTagName("zspmDm");
                        XmlNodeList zbzlxmlnodelist = xmlelementinfo.GetElementsByTagName("zbzl");

                        
                        XmlNodeList hdzkrsxmlnodelist = xmlelementinfo.GetElementsByTagName("hdzkrs");
                        XmlNodeList pqlxmlnodelist = xmlelementinfo.GetElementsByTagName("pql");
                        XmlNodeList ppxhxmlnodelist = xmlelementinfo.GetElementsByTagName("ppxh");
                        XmlNodeList syxzxmlnodelist = xmlelementinfo.GetElementsByTagName("syxz");
                        XmlNodeList jdcrlnyzlDmxmlnodelist = xmlelementinfo.GetElementsByTagName("jdcrlnyzlDm");
                        XmlNodeList clfprqhzcdjrqxmlnodelist = xmlelementinfo.GetElementsByTagName("clfprqhzcdjrq");
                        XmlNodeList fdjhmxmlnodelist = xmlelementinfo.GetElementsByTagName("fdjhm");
                        XmlNodeList sbbzxmlnodelist = xmlelementinfo.GetElementsByTagName("sbbz");

                        XmlNodeList nsqxDmxmlnodelist = xmlelementinfo.GetElementsByTagName("nsqxDm");
                        XmlNodeList jkqxDmxmlnodelist = xmlelementinfo.GetElementsByTagName("jkqxDm");
                        XmlNodeList sbqxDmxmlnodelist = xmlelementinfo.GetElementsByTagName("sbqxDm");
                        XmlNodeList jldwDmxmlnodelist = xmlelementinfo.GetElementsByTagName("jldwDm");
                        XmlNodeList xgrqxmlnodelist = xmlelementinfo.GetElementsByTagName("xgrq");
                        XmlNodeList sl1xmlnodelist = xmlelementinfo.GetElementsByTagName("sl1");

                        // Only an item with exactly one clsbdh element is taken. An item with none
                        // or several adds nothing to the lists, the count or the rows.
                        if (clsbdhxmlnodelist.Count == 1)
                        {
                            try
                            {
                                // A missing clqkuuid makes the XmlNodeList indexer return null, so
                                // InnerText throws before any list gets an entry, and the outer
                                // catch skips the vehicle. Reading this one first keeps all
                                // parallel lists the same length.
                                al_clxh.Add(clqkuuidxmlnodelist[0].InnerText);
                                try
                                {
                                    // Each later add has its own catch that appends an empty
                                    // string. Every list therefore grows by exactly one entry with
                                    // each al_clxh entry, and one index matches across all of them
                                    // in the second section.
                                    al_clsbh.Add(clpzhxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_clsbh.Add(""); }
                                try
                                {
                                    // This catch appends nothing, but the indexed read cannot fail
                                    // here, because clsbdh was counted as exactly one element.
                                    al_zspm.Add(clsbdhxmlnodelist[0].InnerText);
                                }
                                catch
                                { }
                                try
                                {
                                    al_nc.Add(zspmDmxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_nc.Add(""); }
                                try
                                {
                                    al_zbzl.Add(zbzlxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_zbzl.Add(""); }
                                try
                                {
                                    al_dfxz.Add(hdzkrsxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_dfxz.Add(""); }
                                try
                                {
                                    al_sg.Add(pqlxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_sg.Add(""); }
                                try
                                {
                                    al_rlzl.Add(syxzxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_rlzl.Add(""); }
                                try
                                {
                                    al_tm.Add(jdcrlnyzlDmxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_tm.Add(""); }
                                try
                                {
                                    al_ccrq.Add(clfprqhzcdjrqxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_ccrq.Add(""); }
                                try
                                {
                                    al_fdjhm.Add(fdjhmxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_fdjhm.Add(""); }
                                try
                                {
                                    al_cz.Add(nsqxDmxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_cz.Add(""); }
                                try 
                                {
                                al_pzrq.Add(jkqxDmxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_pzrq.Add(""); }
                                try
                                {
                                    al_xhcd.Add(sbqxDmxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_xhcd.Add(""); }
                                try
                                {
                                    al_scwcd.Add(jldwDmxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_scwcd.Add(""); }
                                try
                                {
                                    al_xgrq.Add(xgrqxmlnodelist[0].InnerText);
                                }
                                catch
                                { al_xgrq.Add(""); }
                                try
                                {
                                    al_sl.Add(sl1xmlnodelist[0].InnerText);
                                }
                                catch
                                { al_sl.Add(""); }


                                // These four reads are unguarded. If one of them throws, the outer
                                // catch clears clsbh so that the entry is skipped below.
                                clsbh = clsbdhxmlnodelist[0].InnerText;
                                // By now every parallel list already holds this vehicle's entry. A
                                // throw from these reads drops only its BDH 21401002 row, while
                                // the second request still carries its fields.
                                zspm = zspmDmxmlnodelist[0].InnerText;
                                clfprq = clfprqhzcdjrqxmlnodelist[0].InnerText;
                                // bs takes the sbbz text. It is stored on the row and compared
                                // with "Y" in the second section when deciding which tax lines to
                                // drop.
                                bs = sbbzxmlnodelist[0].InnerText;
                               
                                

                                try
                                {
                                    // A missing element again yields a null item whose InnerText
                                    // throws. Each of these catches replaces only its own field
                                    // with an empty string and lets the vehicle through.
                                    hphm = clpzhxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    hphm = "";
                                }
                                try
                                {
                                    zbzl = zbzlxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    zbzl = "";
                                }
                                try
                                {
                                    pql = pqlxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    pql = "";
                                }
                                try
                                {
                                    ppxh = ppxhxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    ppxh = "";
                                }
                                try
                                {
                                    fdjhm = fdjhmxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    fdjhm = "";
                                }
                                try
                                {
                                    hdzk = hdzkrsxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    hdzk = "";
                                }


                                try
                                {
                                    syxz = syxzxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    syxz = "";
                                }
                                try
                                {
                                    rlzl = jdcrlnyzlDmxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    rlzl = "";
                                }
                            }
                            catch
                            {

                                // Clearing clsbh is what turns any unguarded failure above into a
                                // skip, because the check below drops entries with an empty clsbh.
                                // A clsbdh element that is present but empty is skipped the same
                                // way.
                                clsbh = "";
                            }
                            if (clsbh == "")
                                continue;

                            // i counts only vehicles kept past the check, so the lc numbers are
                            // consecutive. If the second of three items is skipped, the rows get
                            // lc 1 and 2.
                            i += 1;

                            // sbbz "N" marks a vehicle that is still undeclared; only those are
                            // counted into the vehicle summary. The counter is set to 0 before the
                            // loop, so each extraction counts the vehicles afresh.
                            if (bs == "N")
                                declaredVehicleCount += 1;

                            TS_CCS_21401002 cl_model = new TS_CCS_21401002();

                            // Builds the row keyed by the header's BXH. cllx takes the zspmDm text
                            // and djrq the clfprqhzcdjrq text. pql, hdzk and zbzl go through
                            // GetDecimalFromCellText, so their empty-string fallbacks are handed
                            // to that converter as text.
                            cl_model = new TS_CCS_21401002()
                            {
                                bxh = model_21401002.BXH,
                                lc = i,
                                hphm = hphm,          //号牌号码
                                clsbh = clsbh,        //车辆识别号
                                cllx = zspm,         //车辆类型//征收品目
                                ppxh = ppxh,         //品牌型号
                                fdjhm = fdjhm,        //发动机号码
                                djrq = clfprq,        //登记日期//车辆发票日期或车辆出厂日期
                                syxz = syxz,        //使用性质
                                rlzl = rlzl,         //燃料种类
                                pql = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(pql),             //排气量
                                hdzk = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(hdzk),           //核定载客
                                zbzl = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(zbzl),           //整备质量

                                bs = bs
                            };

                            cl_model_list.Add(cl_model);
                        }
                    }
                    //车船税申报报单（主表数据）
                    List<TS_DSSBB_MAIN> clmodelmainlist = new List<TS_DSSBB_MAIN>();
                    TS_DSSBB_MAIN clmodelmain = new TS_DSSBB_MAIN();
                    // Summary row for the vehicle form, lc 1, under the same BXH. sbclsl carries
                    // the count of vehicles whose sbbz is "N", and sbcbsl is 0; the second section
                    // reads sbclsl back from this row. A null contact phone is stored as an empty
                    // string.
                    clmodelmain = new TS_DSSBB_MAIN()
                                {
                                    bxh = model_21401002.BXH,
                                    lc = 1,
                                    bdh = 21401002,
                                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                                    xmdm = "",
                                    xmmc = "",
                                    sqq = PeriodStart,
                                    sqz = PeriodEnd,
                                    tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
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
                                    ksmj = 0,
                                    zyczmj = 0,
                                    ysmj = 0,
                                    ptysmj = 0,
                                    fptysmj = 0,
                                    qtysmj = 0,
                                    sbclsl = declaredVehicleCount,
                                    sbcbsl = 0,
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
                                    bz = "",
                                };

                    // DeleteAddTran takes a list, so the single summary row is wrapped in one.
                    clmodelmainlist.Add(clmodelmain);

                    #endregion

                    #region  船舶

                    // Same find-or-create step as for vehicles, for the header with BDH 21401003.
                    TS_BB_BSY model_21401003 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
                    if (model_21401003 == null)
                    {
                        TS_BB_BSY model = new TS_BB_BSY()
                        {
                            NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                            BDH = 21401003,
                            SSSQ = strSQ,
                            LRSJ = DateTime.Now,
                            QSSJ = string.Empty,
                            JZSJ = string.Empty,
                            DJXH = PublicInfo.Sys_Comp.G3_djxh
                        };
                        BLLInstance.CreateTS_BB_BSY().Add(model);
                        model_21401003 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
                    }
                    BLLInstance.CreateTS_BB_BSY().Update(model_21401003);

                    List<TS_CCS_21401003> cb_model_list = new List<TS_CCS_21401003>();
                    // i is reset so the vessel rows are numbered from lc 1 on their own.
                    i = 0;
                    chargedVehicleCount = 0;
                    XmlNodeList cbjlhNodeList_list = av_report_State.GetElementsByTagName("cbqkxxGridlb");
                    // Each cbqkxxGridlb element is one vessel. Vessels produce only BDH 21401003
                    // rows; none of their fields go into the parallel lists, so the second request
                    // carries vehicle data only.
                    foreach (XmlElement xmlelementinfo in cbjlhNodeList_list)
                    {
                        //船舶信息中的XmlNodeList
                        XmlNodeList cbpzhmxmlnodelist = xmlelementinfo.GetElementsByTagName("cbpzhm");
                        XmlNodeList cbjdwxmlnodelist = xmlelementinfo.GetElementsByTagName("cbjdw");
                        XmlNodeList cbmcxmlnodelist = xmlelementinfo.GetElementsByTagName("cbmc");
                        XmlNodeList zspmDmxmlnodelist = xmlelementinfo.GetElementsByTagName("zspmDm");
                        XmlNodeList cbsbhxmlnodelist = xmlelementinfo.GetElementsByTagName("cbsbh");
                        XmlNodeList jcenrqxmlnodelist = xmlelementinfo.GetElementsByTagName("jcenrq");
                        XmlNodeList fzrqxmlnodelist = xmlelementinfo.GetElementsByTagName("fzrq");
                        XmlNodeList cjgxmlnodelist = xmlelementinfo.GetElementsByTagName("cjg");
                        XmlNodeList ccdjhmxmlnodelist = xmlelementinfo.GetElementsByTagName("ccdjhm");
                        XmlNodeList qdsyqrqxmlnodelist = xmlelementinfo.GetElementsByTagName("qdsyqrq");
                        XmlNodeList tscdxmlnodelist = xmlelementinfo.GetElementsByTagName("tscd");
                        XmlNodeList fdjglxmlnodelist = xmlelementinfo.GetElementsByTagName("fdjgl");
                        XmlNodeList zjzlxmlnodelist = xmlelementinfo.GetElementsByTagName("zjzl");
                        XmlNodeList sbbzxmlnodelist = xmlelementinfo.GetElementsByTagName("sbbz");

                        // Only an item with exactly one cbsbh element is taken.
                        if (cbsbhxmlnodelist.Count == 1)
                        {
                            try
                            {
                                // These three reads are unguarded. A missing ccdjhm, zspmDm or
                                // cbmc jumps to the catch, which skips the entry.
                                ccdjhm = ccdjhmxmlnodelist[0].InnerText;
                                zspm = zspmDmxmlnodelist[0].InnerText;
                                cbmc = cbmcxmlnodelist[0].InnerText;
                                try
                                {
                                    cbsbh = cbsbhxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    cbsbh = "";
                                }
                                try
                                {
                                    // A vessel without sbbz gets an empty bs. It is then neither
                                    // counted toward sbcbsl nor matched against "Y" in the second
                                    // section.
                                    bs = sbbzxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    bs = "";
                                }
                                try
                                {
                                    qdsyqrq = qdsyqrqxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    qdsyqrq = "";
                                }
                                try
                                {
                                    cbsbdm = cbpzhmxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    cbsbdm = "";
                                }
                                try
                                {
                                    fzrq = fzrqxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    fzrq = "";
                                }
                                try
                                {
                                    cjg = cjgxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    cjg = "";
                                }
                                try
                                {
                                    jcenrq = jcenrqxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    jcenrq = "";
                                }
                                try
                                {
                                    // The cbjdw text is converted with GetDecimalFromCellText. A
                                    // missing element sends the NullReferenceException to this
                                    // catch, and jdws becomes 0.
                                    jdws = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(cbjdwxmlnodelist[0].InnerText);
                                }
                                catch
                                {
                                    jdws = 0;
                                }
                                zjzl = "";
                                tscd_dt = 0;
                                fdjgl_dt = 0;
                                try
                                {
                                    // When the element is absent, zjzl stays cleared for this
                                    // entry. The same holds for tscd and fdjgl below.
                                    if (zjzlxmlnodelist.Count > 0)
                                    {
                                        zjzl = zjzlxmlnodelist[0].InnerText;
                                    }
                                }
                                catch
                                {
                                    zjzl = "";
                                }
                                try
                                {
                                    if (tscdxmlnodelist.Count > 0)
                                    {
                                        tscd_dt = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(tscdxmlnodelist[0].InnerText);

                                    }
                                }
                                catch
                                {
                                    tscd_dt = 0;
                                }
                                try
                                {
                                    if (fdjglxmlnodelist.Count > 0)
                                    {
                                        fdjgl_dt = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(fdjglxmlnodelist[0].InnerText);

                                    }
                                }
                                catch
                                {
                                    fdjgl_dt = 0;
                                }
                            }
                            catch
                            {
                                // A failure in any of the three unguarded reads skips the vessel
                                // before i is increased, so lc stays consecutive and the vessel is
                                // not counted.
                                continue;
                            }

                            i += 1;
                            // Vessels whose sbbz is "N" are counted into chargedVehicleCount,
                            // which becomes sbcbsl on the vessel summary row.
                            if (bs == "N")
                                chargedVehicleCount += 1;
                            TS_CCS_21401003 cb_model = new TS_CCS_21401003();
                            // cbdjh takes the cbpzhm text, cbzl the zspmDm text and zwcm the cbmc
                            // text. qdrq and jcrq take the qdsyqrq and jcenrq texts, zjgl the
                            // fdjgl value and cscd the tscd value.
                            cb_model = new TS_CCS_21401003()
                                {
                                    bxh = model_21401003.BXH,
                                    lc = i,
                                    cbdjh = cbsbdm,
                                    cbsbh = cbsbh,
                                    cbzl = zspm,
                                    zwcm = cbmc,
                                    ccdjhm = ccdjhm,
                                    cjg = cjg,
                                    fzrq = fzrq,
                                    qdrq = qdsyqrq,
                                    jcrq = jcenrq,
                                    zjzl = zjzl,
                                    jdw = jdws,
                                    zjgl = fdjgl_dt,
                                    cscd = tscd_dt,
                                    bs = bs
                                };
                            cb_model_list.Add(cb_model);
                        }
                    }

                    //车船税申报报单（主表数据）
                    List<TS_DSSBB_MAIN> cbmodelmainlist = new List<TS_DSSBB_MAIN>();
                    TS_DSSBB_MAIN cbmodelmain = new TS_DSSBB_MAIN();
                    // Summary row for the vessel form under its own BXH. sbclsl is 0 and sbcbsl is
                    // the "N" vessel count, which the second section reads back.
                    cbmodelmain = new TS_DSSBB_MAIN()
                    {
                        bxh = model_21401003.BXH,
                        lc = 1,
                        bdh = 21401003,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                        xmdm = "",
                        xmmc = "",
                        sqq = PeriodStart,
                        sqz = PeriodEnd,
                        tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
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
                        ksmj = 0,
                        zyczmj = 0,
                        ysmj = 0,
                        ptysmj = 0,
                        fptysmj = 0,
                        qtysmj = 0,
                        sbclsl = 0,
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
                        bz = "",
                    };

                    cbmodelmainlist.Add(cbmodelmain);
                    #endregion

                    // Nothing is written until both loops finish, so an exception that reaches the
                    // catch below earlier leaves the stored rows as they were. Each call takes a
                    // header BXH and the rows that belong under it, and the row lists are passed
                    // even when empty. The vehicle and vessel summary rows land under different
                    // BXH values, which is how the second section finds each one.
                    BLLInstance.CreateTS_CCS_21401002().DeleteAddTran(model_21401002.BXH, cl_model_list);
                    BLLInstance.CreateTS_CCS_21401003().DeleteAddTran(model_21401003.BXH, cb_model_list);
                    BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_21401002.BXH, clmodelmainlist);
                    BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_21401003.BXH, cbmodelmainlist);
                }
            }
            catch
            {

            }

            #region 车船报单

            try
            {
                // The year is recomputed here, so sq_q and sq_z match the first request unless the
                // year changes between the two reads.
                ss_q = System.DateTime.Now.ToString("yyyy");

                sq_q = ss_q + "0101";
                sq_z = ss_q + "1231";
                aaa = "";

                XmlDocument sendData = new XmlDocument();
                // Second template. The first three children of sbnsrxxJhVO take the registration
                // number and the period, in that order. djClqkxxGridlb is the node the vehicle
                // fields are written into.
                sendData.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_CCSCSH_SBB.xml"));
                XmlNode nodedata = SBBW_XmlOpr.GetNodeByPath(sendData, @"taxML/sbnsrxxJhVO");

                XmlNode nodedataClqkxx = SBBW_XmlOpr.GetNodeByPath(sendData, @"taxML/clqkxxGird/djClqkxxGridlb");
                nodedata.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                nodedata.ChildNodes.Item(1).InnerText = sq_q;
                nodedata.ChildNodes.Item(2).InnerText = sq_z;


                //添加车船下车辆节点
                for (i = 0; i < al_clxh.Count; i++)
                {
                    // Appends one copy of the node's first child for each vehicle in al_clxh;
                    // Clone copies the child with all its descendants. With no vehicles collected,
                    // nothing is appended and the template node is sent as it is.
                    nodedataClqkxx.AppendChild(nodedataClqkxx.ChildNodes.Item(0).Clone());
                }

                // Writes each vehicle's values into fixed child positions of nodedataClqkxx, from
                // 0 to 31, so the template must give that node at least 32 child nodes. A missing
                // position makes Item return null, the assignment throws, and the catch closing
                // this section shows the failure message and skips LoadCCS21401001_tq.
                for (i = 0; i <= al_clxh.Count - 1; i++)
                {
                    try
                    {
                        // al_clsbh is read with a fallback to an empty plate. The other lists are
                        // read unguarded, which relies on each of them holding one entry per
                        // al_clxh entry.
                        aaa = al_clsbh[i].ToString();
                    }
                    catch
                    {
                        aaa = "";
                    }
                    nodedataClqkxx.ChildNodes.Item(0).InnerText = al_clxh[i].ToString();          //唯一标识
                    nodedataClqkxx.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();                 //登记序号
                    nodedataClqkxx.ChildNodes.Item(2).InnerText = aaa;         //车辆牌照号
                    nodedataClqkxx.ChildNodes.Item(3).InnerText = al_zspm[i].ToString();          //车辆识别代号
                    nodedataClqkxx.ChildNodes.Item(4).InnerText = al_nc[i].ToString();            //征收品目
                    nodedataClqkxx.ChildNodes.Item(8).InnerText = al_sl[i].ToString();           //税率
                    nodedataClqkxx.ChildNodes.Item(19).InnerText = al_ccrq[i].ToString();            //车辆发票日期或注册登记日期
                    nodedataClqkxx.ChildNodes.Item(25).InnerText = al_xgrq[i].ToString();          //修改日期
                    nodedataClqkxx.ChildNodes.Item(27).InnerText = al_cz[i].ToString();         //纳税期限
                    nodedataClqkxx.ChildNodes.Item(28).InnerText = al_pzrq[i].ToString();           //缴款期限
                    nodedataClqkxx.ChildNodes.Item(29).InnerText = al_xhcd[i].ToString();         //申报期限
                    nodedataClqkxx.ChildNodes.Item(31).InnerText = al_scwcd[i].ToString();        //计量单位
                }

                string strXmlRequest = sendData.InnerXml;

                // Second sequence number and submit, to a different service, with the filled
                // template compressed the same way.
                DsParm.GetTranSeq("CCSCH");
                DsResult result = new DsSoap().Submit_Request("SJJZ.SB.CCSSBSQJKJHQQCSJN.Commom", SB_CompressStr.Compress(strXmlRequest));

                // When Flag is false, the network message is shown and execution falls through to
                // the LoadCCS21401001_tq call.
                if (result.Flag)
                {
                    // mc starts empty and is not reassigned before the check at the end, so the
                    // completion message appears once both writes return.
                    mc = string.Empty;

                    try
                    {
                        xmlDoc.LoadXml(result.Value);
                    }
                    catch (Exception ex)
                    {
                        // A malformed response is logged and ends the handler, with no message and
                        // no LoadCCS21401001_tq call.
                        Log.Error(ex);
                        return;
                    }



                    // Resets the working values. i now counts kept tax lines and becomes their lc,
                    // and bqks counts lines dropped because a stored row is marked "Y".
                    hphm = "";
                    clpzh = "";
                    zspm = "";
                    nsxz = "";
                    jsyj = 0.00m;
                    dwse = 0.00m;
                    bnynse = 0.00m;
                    jmse = 0.00m;
                    bqynse = 0.00m;
                    bqyjse = 0.00m;
                    bqybtse = 0.00m;
                    jldwdm = "";
                    jldwdm_dt = "";
                    xgrq_dt = "";
                    li_cbsl = 0;
                    li_clsl = 0;
                    i = 0;
                    bqks = 0;
                    av_report_State = xmlDoc.DocumentElement;

                    // Find-or-create of the header for BDH 21401001, the form whose rows this
                    // section writes. As above, the record is read back after Add so that its BXH
                    // is available.
                    TS_BB_BSY model_21401001 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
                    if (model_21401001 == null)
                    {
                        TS_BB_BSY model = new TS_BB_BSY()
                        {
                            NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                            BDH = 21401001,
                            SSSQ = strSQ,
                            LRSJ = DateTime.Now,
                            QSSJ = string.Empty,
                            JZSJ = string.Empty,
                            DJXH = PublicInfo.Sys_Comp.G3_djxh
                        };
                        BLLInstance.CreateTS_BB_BSY().Add(model);
                        model_21401001 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
                    }
                    BLLInstance.CreateTS_BB_BSY().Update(model_21401001);

                    List<TS_CCS_21401001> modellist = new List<TS_CCS_21401001>();
                    // Each sbsjxxGridlb element is one tax line of the response, found at any
                    // depth under the root.
                    XmlNodeList xmllist = av_report_State.GetElementsByTagName("sbsjxxGridlb");

                    foreach (XmlElement xmlelementinfo in xmllist)
                    {
                        XmlNodeList clpzhmxmlnodelist = xmlelementinfo.GetElementsByTagName("clpzhm");
                        XmlNodeList clsbdmxmlnodelist = xmlelementinfo.GetElementsByTagName("clsbdm");
                        XmlNodeList zspmDmxmlnodelist = xmlelementinfo.GetElementsByTagName("zspmDm");
                        XmlNodeList zszmDmxmlnodelist = xmlelementinfo.GetElementsByTagName("zszmDm");
                        XmlNodeList jsyjxmlnodelist = xmlelementinfo.GetElementsByTagName("jsyj");
                        XmlNodeList dwsexmlnodelist = xmlelementinfo.GetElementsByTagName("dwse");
                        XmlNodeList bnynsexmlnodelist = xmlelementinfo.GetElementsByTagName("bnynse");
                        XmlNodeList jmsexmlnodelist = xmlelementinfo.GetElementsByTagName("jmse");
                        XmlNodeList bqynsexmlnodelist = xmlelementinfo.GetElementsByTagName("bqynse");
                        XmlNodeList bqyjsexmlnodelist = xmlelementinfo.GetElementsByTagName("bqyjse");
                        XmlNodeList bqybtsexmlnodelist = xmlelementinfo.GetElementsByTagName("bqybtse");
                        XmlNodeList jldwDmxmlnodelist = xmlelementinfo.GetElementsByTagName("jldwDm");
                        XmlNodeList jmxzdmxmlnodelist = xmlelementinfo.GetElementsByTagName("jmxzdm");
                        XmlNodeList jmzmhxmlnodelist = xmlelementinfo.GetElementsByTagName("jmzmh");

                        // Only a line with exactly one clsbdm element is taken. clpzh holds that
                        // text, and it is the identifier matched against the stored rows below.
                        if (clsbdmxmlnodelist.Count == 1)
                        {
                            try
                            {
                                clpzh = clsbdmxmlnodelist[0].InnerText;
                                zspm = zspmDmxmlnodelist[0].InnerText;
                                // zszmDm is optional: without it the line keeps an empty nsxz.
                                if (zszmDmxmlnodelist.Count > 0)
                                {
                                    nsxz = zszmDmxmlnodelist[0].InnerText;
                                }
                                else
                                {
                                    nsxz = "";
                                }
                                // The seven amounts are read without checks. If any of them is
                                // missing, the catch skips the item.
                                jsyj = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(jsyjxmlnodelist[0].InnerText);
                                dwse = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(dwsexmlnodelist[0].InnerText);
                                bnynse = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(bnynsexmlnodelist[0].InnerText);
                                jmse = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(jmsexmlnodelist[0].InnerText);
                                bqynse = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(bqynsexmlnodelist[0].InnerText);
                                bqyjse = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(bqyjsexmlnodelist[0].InnerText);
                                bqybtse = Pelbevio.eTax.TaxService.ClassLib.TS_DataConvert.GetDecimalFromCellText(bqybtsexmlnodelist[0].InnerText);


                                // jldwDm is also read unguarded, so a line without it is skipped
                                // as well.
                                jldwdm = jldwDmxmlnodelist[0].InnerText;
                                try
                                {
                                    // jldwdm_dt holds the jmxzdm text and xgrq_dt the jmzmh text.
                                    // Both fall back to empty when the element is absent.
                                    if (jmxzdmxmlnodelist.Count > 0)
                                    {
                                        jldwdm_dt = jmxzdmxmlnodelist[0].InnerText;
                                    }
                                    else
                                    {
                                        jldwdm_dt = "";
                                    }
                                }
                                catch
                                {
                                    jldwdm_dt = "";
                                }
                                try
                                {
                                    if (jmzmhxmlnodelist.Count > 0)
                                    {
                                        xgrq_dt = jmzmhxmlnodelist[0].InnerText;
                                    }
                                    else
                                    {
                                        xgrq_dt = "";
                                    }
                                }
                                catch
                                {
                                    xgrq_dt = "";
                                }
                                try
                                {
                                    hphm = clpzhmxmlnodelist[0].InnerText;
                                }
                                catch
                                {
                                    hphm = "";
                                }
                                // A line whose clsbdm text is empty is skipped here, without
                                // counting toward i or bqks.
                                if (clpzh == "")
                                    continue;
                            }
                            catch
                            {
                                hphm = "";
                                continue;
                            }

                            // The header is looked up again for every line. If stored BDH 21401002
                            // rows have this identifier as clsbh and the first of them has bs "Y",
                            // the line is counted in bqks and dropped. A line whose matching row
                            // has another mark, or that has no matching row, goes through. For
                            // example, a line matching a stored vehicle whose sbbz was "Y" never
                            // becomes a BDH 21401001 row.
                            TS_BB_BSY model_21401002 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
                            if (model_21401002 != null)
                            {
                                // The filter is built as SQL text: the numeric BXH goes in as it
                                // is, and the identifier as a quoted literal with single quotes
                                // doubled.
                                IList<TS_CCS_21401002> model_cl = BLLInstance.CreateTS_CCS_21401002().GetModelList("BXH=" + model_21401002.BXH + "  and clsbh = '" + clpzh.Replace("'", "''") + "' ");
                                if (model_cl.Count > 0)
                                {
                                    if (model_cl[0].bs.ToString() == "Y")
                                    {
                                        bqks += 1;
                                        continue;
                                    }
                                }
                            }

                            // Same check against the stored vessel rows, matching the identifier
                            // to cbsbh, so one identifier covers both vehicles and vessels.
                            TS_BB_BSY model_21401003 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
                            if (model_21401003 != null)
                            {
                                IList<TS_CCS_21401003> model_cb = BLLInstance.CreateTS_CCS_21401003().GetModelList("BXH=" + model_21401003.BXH + "  and cbsbh = '" + clpzh.Replace("'", "''") + "' ");
                                if (model_cb.Count > 0)
                                {
                                    if (model_cb[0].bs.ToString() == "Y")
                                    {
                                        bqks += 1;
                                        continue;
                                    }
                                }
                            }

                            // i is increased only for lines that will become rows, so lc runs 1,
                            // 2, 3 over the kept lines.
                            i += 1;

                            // The loop stops only if the kept and skipped counts together exceed
                            // the number of items returned.
                            if (i + bqks > xmllist.Count)
                                break;

                            TS_CCS_21401001 model = new TS_CCS_21401001();
                            // Builds the BDH 21401001 row. jsdw takes jldwDm and jsdwsl the jsyj
                            // amount, while jmxzdm and jmzmh take the texts held in jldwdm_dt and
                            // xgrq_dt. dnynse, bnyjse and bnybse take the bqynse, bqyjse and
                            // bqybtse amounts.
                            model = new TS_CCS_21401001()
                            {
                                bxh = model_21401001.BXH,
                                lc = i,
                                hphm = hphm,          //号牌号码
                                ccsbh = clpzh,        //车船识别号
                                zspm = zspm,         //征收品目
                                zszm = nsxz,         //征收子目
                                jsdw = jldwdm,        //计量单位
                                jsdwsl = jsyj,        //计税依据
                                dwse = dwse,         //单位税额
                                nynse = bnynse,         //本年应纳税额
                                njmse = jmse,             //减免税额
                                jmxzdm = jldwdm_dt,           //减免性质代码
                                jmzmh = xgrq_dt,           //减免证明号
                                dnynse = bqynse,
                                bnyjse = bqyjse,
                                bnybse = bqybtse
                            };
                            modellist.Add(model);
                        }
                    }
                    // When no line was kept, for instance because every line matched a row marked
                    // "Y", this notice is shown. The handler then returns before writing BDH
                    // 21401001 rows and before LoadCCS21401001_tq, although the header record has
                    // already been created or updated by then.
                    if (i == 0)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("提示", "没有申报数据或者已经申报完毕！");
                        return;
                    }

                    // The vehicle count comes from sbclsl of the first summary row stored under
                    // the vehicle header's BXH. The first section rewrites that row only on a
                    // successful response, so after a failed first request the row may come from
                    // an earlier extraction. With no header or no row, li_clsl stays 0.
                    TS_BB_BSY model_bb_0002 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
                    if (model_bb_0002 != null)
                    {
                        IList<TS_DSSBB_MAIN> clmodelmainlist = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model_bb_0002.BXH);
                        if (clmodelmainlist.Count > 0)
                        {
                            li_clsl = Convert.ToInt32(clmodelmainlist[0].sbclsl.ToString());
                        }
                    }

                    // The vessel count is read the same way, from sbcbsl under the vessel header's
                    // BXH.
                    TS_BB_BSY model_bb_0003 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
                    if (model_bb_0003 != null)
                    {
                        IList<TS_DSSBB_MAIN> cbmodelmainlist = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model_bb_0003.BXH);
                        if (cbmodelmainlist.Count > 0)
                        {
                            li_cbsl = Convert.ToInt32(cbmodelmainlist[0].sbcbsl.ToString());
                        }
                    }
                    List<TS_DSSBB_MAIN> modelmainlist = new List<TS_DSSBB_MAIN>();
                    // Unlike the two summary rows above, this one sets xmdm to "1", leaves lxfs
                    // empty and takes its counts from li_clsl and li_cbsl.
                    TS_DSSBB_MAIN modelmain = new TS_DSSBB_MAIN();
                    // The agent name and ID number and the remark are read from the active sheet,
                    // three rows above its bottom row, in columns 8, 16 and 2. Those cells must
                    // exist on whichever sheet is active.
                    modelmain = new TS_DSSBB_MAIN()
                    {
                        bxh = model_21401001.BXH,
                        lc = 1,
                        bdh = 21401001,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                        xmdm = "1",
                        xmmc = "",
                        sqq = PeriodStart,
                        sqz = PeriodEnd,
                        tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                        nsrlb = PublicInfo.Sys_Comp.NSRLB.ToString(),
                        zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                        hy = PublicInfo.Sys_Comp.HYDM,
                        sfzjlx = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString(),
                        sfzjmc = "",
                        sfzjhm = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString(),
                        lxr = PublicInfo.Sys_Comp.G3_fddbrxm.ToString(),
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
                        sbclsl = li_clsl,
                        sbcbsl = li_cbsl,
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
                        fddbr = "",
                        fddbrlxdh = "",
                        dlr = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 8].Text,
                        dlrsfzh = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 16].Text,
                        dlrdz = "",
                        jbr = "",
                        jbrlxdh = "",
                        dlrgz = "",
                        slr = "",
                        slrq = "",
                        sljg = "",
                        bz = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text,
                    };

                    modelmainlist.Add(modelmain);

                    // The tax-line rows are written first, then the summary row, both under the
                    // BDH 21401001 header's BXH.
                    BLLInstance.CreateTS_CCS_21401001().DeleteAddTran(model_21401001.BXH, modellist);
                    BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_21401001.BXH, modelmainlist);

                    if (mc == string.Empty)
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("提取车船税信息完成。");
                    }
                }
                else
                {
                    // Shown when the second request's Flag is false. LoadCCS21401001_tq still runs
                    // afterwards.
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("提取车船税数据失败。\r\n\r\n请检查网络是否畅通。");
                }
            }
            catch (Exception ex)
            {
                // Any exception in this section, for example from a missing child position in the
                // template or from one of the writes, is logged and shown as a failed extraction.
                Log.Error(ex);
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("提取车船税数据失败。");
                return;
                
            }
            #endregion

            // Reloads the sheet found by its Tag. This is reached after the first section's catch as
            // well, but not after the second section's catch or any of the early returns.
            LoadCCS21401001_tq(sv);
        }
    }
}
