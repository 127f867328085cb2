/*
 * Sends the company's identity fields to a remote service and turns the reply into lists of check
 * rows, then counts those rows by category. GetBwData_HXZG_DJ_00859 fills an XML template, submits
 * it, and parses two grids of the reply. It keeps only rows whose code is on a fixed list and
 * whose jkjgDm is "2", storing them in TaxCheckItems and FlowItems. TallyCheckCounts then merges
 * FlowItems, TaxCheckItems and ExtraItems into CnRecords and adds to FlowCount, CheckCount and
 * DutyCount by each row's jkxmDm. The counts only reflect a fetch if GetBwData_HXZG_DJ_00859 runs
 * before TallyCheckCounts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxManagement.BLL;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Spire.Xls;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class CancelRegistrationForm : Form
    {
        #region 获取申报表数据
        /// <summary>
        /// 获取申报表数据
        /// </summary>
        public string GetBwData_HXZG_DJ_00859()
        {
            // Counts every row read from both grids, kept or not, so each kept row's xh is its
            // position across both grids. For example, with three rows in the first grid, the
            // second grid's first row gets xh "4".
            int int_w = 0;
            string str_jkxmDm = "";
            string str_jkxmlxDm = "";
            string str_jkxmms = "";
            string str_mxxx = "";
            string str_jkflbz = "";
            string str_gzsxbz = "";
            string str_cnsxbz = "";
            string str_jkjgdm = "";
            // Set only while the first grid is parsed. Second-grid rows copy whatever value it
            // last held, or "" if no first-grid row was kept.
            string str_swjglx = "";
            // Returns "" on success and the service message when the service refuses. An exception
            // that reaches the outer catch returns its message, so it is not taken as success.
            string _retrun = "";
            try
            {
                // Cleared before the request is made, so a failed or refused call leaves both
                // lists empty. ExtraItems is not filled anywhere in this method. TaxCheckItems is
                // reset only after a successful reply, so a failed call leaves its previous
                // contents in place.
                FlowItems = new List<SW_SX_ZXDJ_CNS>();
                ExtraItems = new List<SW_SX_ZXDJ_CNS>();
                #region 引用XML文件，实例XML
                XmlDocument xml = new XmlDocument();
                // With no resolver, loading the template does not fetch any external DTD or entity
                // it may reference.
                xml.XmlResolver = null;
                // The template path is relative to the program's startup folder. If the file is
                // missing, Load throws and the outer catch returns that exception's message.
                string path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_HXZGDJ00859.xml");
                xml.Load(path);
                XmlNode objRoot = SBBW_XmlOpr.GetNodeByPath(xml, "taxML");
                // The first four child elements of taxML are filled by position, not by name. The
                // template's children must therefore stay in this order: djxh, legal
                // representative name, ID type code, ID number.
                objRoot.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                objRoot.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
                objRoot.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString();
                objRoot.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                #endregion
                // The request body is the filled template's XML after it passes through
                // SB_CompressStr.Compress.
                string reqXml = SB_CompressStr.Compress(xml.InnerXml);


                // The first argument names the service operation. The reply's Flag reports
                // acceptance, and its Value carries either the response XML or the refusal text.
                SxResult objResult = new SxSoapClient().Submit_Request("SJJZ.DJ.CXJYZXZG.Commom", reqXml);

                // Only an accepted reply is parsed. A refused one returns its Value as the
                // message, and the item lists stay as cleared above.
                if (objResult.Flag)
                {
                    #region 结果
                    // Both result lists are rebuilt from scratch, so each successful call replaces
                    // the rows from the previous call rather than adding to them.
                    TaxCheckItems = new List<SW_SX_ZXDJ_CNS>();
                    FlowItems = new List<SW_SX_ZXDJ_CNS>();
                    try
                    {
                        // The reply is parsed once for each grid, and each grid has its own try.
                        // An exception ends that grid silently, keeps the rows already added, and
                        // still lets the method report success.
                        xml.LoadXml(objResult.Value);

                        XmlElement objElement = xml.DocumentElement;

                        XmlNodeList lst_gdslxDm = objElement.GetElementsByTagName("DJAljkGridlb");
                        foreach (XmlNode node in lst_gdslxDm)
                        {
                            // GetElementsByTagName searches all descendants of the row, so each
                            // field below is taken from the first matching element found at any
                            // depth.
                            int_w = int_w + 1;
                            //取出子元素 设置
                            var gdslxDm = ((XmlElement)node).GetElementsByTagName("gdslxDm");   //国地税类型代码
                            var jkxmDm = ((XmlElement)node).GetElementsByTagName("jkxmDm");
                            var jkxmlxDm = ((XmlElement)node).GetElementsByTagName("jkxmlxDm");
                            var gyxx = ((XmlElement)node).GetElementsByTagName("gyxx");
                            var mxxx = ((XmlElement)node).GetElementsByTagName("mxxx");
                            var jkflbz = ((XmlElement)node).GetElementsByTagName("jkflbz");
                            var gzsxbz = ((XmlElement)node).GetElementsByTagName("gzsxbz");
                            var cnsxbz = ((XmlElement)node).GetElementsByTagName("cnsxbz");
                            var jkjgDm = ((XmlElement)node).GetElementsByTagName("jkjgDm");
                            // A missing tag makes the indexer return null, and reading InnerText
                            // then throws. Each catch turns that case into "", so a row with
                            // absent fields is still read.
                            try
                            { str_jkxmDm = jkxmDm[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkxmDm = "";
                            }
                            try
                            { str_jkxmlxDm = jkxmlxDm[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkxmlxDm = "";
                            }
                            try
                            { str_jkxmms = gyxx[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkxmms = "";
                            }
                            try
                            { str_mxxx = mxxx[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_mxxx = "";
                            }
                            try
                            { str_jkflbz = jkflbz[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkflbz = "";
                            }
                            try
                            { str_gzsxbz = gzsxbz[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_gzsxbz = "";
                            }
                            try
                            { str_cnsxbz = cnsxbz[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_cnsxbz = "";
                            }
                            try
                            { str_jkjgdm = jkjgDm[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkjgdm = "";
                            }
                            var sw_sx = new SW_SX_ZXDJ_CNS();
                            // A row is kept only when its code is on this list and its jkjgDm text
                            // is exactly "2". The comparison is case-sensitive and untrimmed.
                            if ((str_jkxmDm == "SWZJ.HXZG.DJ.CHECKNSRZTZCQSTY"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKQJSBF"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKQS"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKDZ"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKQJGF"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWZXFWSKZG"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKQTSKZZ"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWJXFP"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKFXYD"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWFXWCL"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKZCAJ"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKNSPG"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWBJTBNSDC"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKDCXC"
                                   || str_jkxmDm == "SWZJ.HXZG.DJ.CHECKQJSBF"
                                )
                                && str_jkjgdm == "2"
                                )
                            {
                                // Unlike the fields above, gdslxDm is read without a guard. A row
                                // lacking it throws here and ends parsing of the whole first grid
                                // at the catch below. The text "1" gives 原国税, and any other value
                                // gives 原地税.
                                if (gdslxDm[0].InnerText == "1")
                                {
                                    str_swjglx = "原国税";
                                }
                                else
                                {
                                    str_swjglx = "原地税";
                                }
                                sw_sx = new SW_SX_ZXDJ_CNS
                                        {
                                            xh = int_w.ToString(),
                                            jkxmDm = str_jkxmDm,
                                            jkxmlxDm = str_jkxmlxDm,
                                            jkxmms = str_jkxmms,
                                            mxxx = str_mxxx,
                                            jkflbz = str_jkflbz,
                                            gzsxbz = str_gzsxbz,
                                            cnsxbz = str_cnsxbz,
                                            jkjgdm = str_jkjgdm,
                                            swjglx = str_swjglx,
                                            bz = "",
                                        };
                                // Kept rows are added in reply order, carrying bz as "".
                                TaxCheckItems.Add(sw_sx);
                            }
                        }

                    }
                    catch (Exception)
                    { }

                    // The same reply text is parsed again, so the second grid is read even when
                    // parsing the first grid stopped early.
                    try
                    {
                        xml.LoadXml(objResult.Value);

                        XmlElement objElement = xml.DocumentElement;

                        // This grid is DJJyzxjbzgGridlb, and its kept rows go to FlowItems instead
                        // of TaxCheckItems.
                        XmlNodeList lst_gdslxDm = objElement.GetElementsByTagName("DJJyzxjbzgGridlb");
                        foreach (XmlNode node in lst_gdslxDm)
                        {
                            // The counter carries on from the first grid, so xh values here
                            // continue the numbering rather than restarting at 1.
                            int_w = int_w + 1;
                            //取出子元素 设置
                            var gdslxDm = ((XmlElement)node).GetElementsByTagName("gdslxDm");
                            var jkxmDm = ((XmlElement)node).GetElementsByTagName("jkxmDm");
                            var jkxmlxDm = ((XmlElement)node).GetElementsByTagName("jkxmlxDm");
                            var gyxx = ((XmlElement)node).GetElementsByTagName("gyxx");
                            var mxxx = ((XmlElement)node).GetElementsByTagName("mxxx");
                            var jkflbz = ((XmlElement)node).GetElementsByTagName("jkflbz");
                            var gzsxbz = ((XmlElement)node).GetElementsByTagName("gzsxbz");
                            var cnsxbz = ((XmlElement)node).GetElementsByTagName("cnsxbz");
                            var jkjgDm = ((XmlElement)node).GetElementsByTagName("jkjgDm");
                            try
                            { str_jkxmDm = jkxmDm[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkxmDm = "";
                            }
                            try
                            { str_jkxmlxDm = jkxmlxDm[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkxmlxDm = "";
                            }
                            try
                            { str_jkxmms = gyxx[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkxmms = "";
                            }
                            try
                            { str_mxxx = mxxx[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_mxxx = "";
                            }
                            try
                            { str_jkflbz = jkflbz[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkflbz = "";
                            }
                            try
                            { str_gzsxbz = gzsxbz[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_gzsxbz = "";
                            }
                            try
                            { str_cnsxbz = cnsxbz[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_cnsxbz = "";
                            }
                            try
                            { str_jkjgdm = jkjgDm[0].InnerText.ToString(); }
                            catch (Exception)
                            {
                                str_jkjgdm = "";
                            }
                            var sw_sx = new SW_SX_ZXDJ_CNS();
                            // A second-grid row is kept only when three things hold: its code is
                            // one of "a" to "e", its jkjgDm is "2", and its gdslxDm text equals
                            // SxParm.flow. A row without gdslxDm throws in that last test and ends
                            // this grid's parsing.
                            if ((
                                   str_jkxmDm == "a"
                                   || str_jkxmDm == "b"
                                   || str_jkxmDm == "c"
                                   || str_jkxmDm == "d"
                                   || str_jkxmDm == "e"
                                )
                                && str_jkjgdm == "2"
                                && (SxParm.flow == gdslxDm[0].InnerText)
                                )
                            {
                                // No swjglx is computed for this grid. Each row copies the
                                // str_swjglx value left over from the first grid's last kept row.
                                sw_sx = new SW_SX_ZXDJ_CNS
                                        {
                                            xh = int_w.ToString(),
                                            jkxmDm = str_jkxmDm,
                                            jkxmlxDm = str_jkxmlxDm,
                                            jkxmms = str_jkxmms,
                                            mxxx = str_mxxx,
                                            jkflbz = str_jkflbz,
                                            gzsxbz = str_gzsxbz,
                                            cnsxbz = str_cnsxbz,
                                            jkjgdm = str_jkjgdm,
                                            swjglx = str_swjglx,
                                            bz = "",
                                        };
                                FlowItems.Add(sw_sx);
                            }
                        }

                    }
                    catch (Exception)
                    { }
                    #endregion
                    // An accepted reply always returns "", even if parsing either grid failed
                    // inside its own try.
                    _retrun = "";
                }
                else
                {

                    // On refusal, the service's Value text becomes the return value, so callers
                    // must treat any non-empty string as failure.
                    _retrun = objResult.Value.ToString();

                }


            }
            catch (Exception ex)
            {
                // Exceptions from loading the template, building the request or calling the
                // service land here. So does a null Value on a refused reply.
                _retrun = ex.Message;
            }
            return _retrun;
        }
        #endregion

        #region 解析表单数据
        /// <summary>
        /// Builds CnRecords as new copies of FlowItems, then TaxCheckItems, then ExtraItems, in
        /// that order. It then adds to FlowCount, CheckCount and DutyCount once for each row whose
        /// trimmed jkxmDm matches one of their codes. The counters are not zeroed here, so each
        /// call adds onto whatever totals they already held.
        /// </summary>
        public void TallyCheckCounts()
        {
            string str_jkxmDm = "";
            #region add
            // Copies go into a new list so that CnRecords does not share entries with the source
            // lists. Each field is copied with ToString, so a source row with a null field throws,
            // and bz is not copied.
            List<SW_SX_ZXDJ_CNS> lst_cns = new List<SW_SX_ZXDJ_CNS>();
            // CommitmentOrgList is replaced with an empty list on every call, and nothing in this
            // method adds to it.
            CommitmentOrgList = new List<SW_SX_ZXDJ_CNS_JG>();
            SW_SX_ZXDJ_CNS sw_sx_jb = new SW_SX_ZXDJ_CNS();
            SW_SX_ZXDJ_CNS sw_sx_jb2 = new SW_SX_ZXDJ_CNS();
            // Each source list is skipped when null, so a list never assigned contributes no rows
            // instead of throwing.
            if (FlowItems != null)
            {
                for (int i = 0; i < FlowItems.Count; i++)
                {
                    SW_SX_ZXDJ_CNS sw_sx = new SW_SX_ZXDJ_CNS();
                    sw_sx = new SW_SX_ZXDJ_CNS
                            {
                                xh = FlowItems[i].xh.ToString(),
                                jkxmDm = FlowItems[i].jkxmDm.ToString(),
                                jkxmlxDm = FlowItems[i].jkxmlxDm.ToString(),
                                jkxmms = FlowItems[i].jkxmms.ToString(),
                                mxxx = FlowItems[i].mxxx.ToString(),
                                jkflbz = FlowItems[i].jkflbz.ToString(),
                                gzsxbz = FlowItems[i].gzsxbz.ToString(),
                                cnsxbz = FlowItems[i].cnsxbz.ToString(),
                                jkjgdm = FlowItems[i].jkjgdm.ToString(),
                                swjglx = FlowItems[i].swjglx.ToString(),
                            };
                    lst_cns.Add(sw_sx);
                }
            }

            if (TaxCheckItems != null)
            {
                CnRecords = TaxCheckItems;

                // Only the ten listed fields are copied. The xh values keep the numbering set when
                // the rows were parsed.
                for (int i = 0; i < TaxCheckItems.Count; i++)
                {
                    sw_sx_jb = new SW_SX_ZXDJ_CNS
                             {
                                 xh = TaxCheckItems[i].xh.ToString(),
                                 jkxmDm = TaxCheckItems[i].jkxmDm.ToString(),
                                 jkxmlxDm = TaxCheckItems[i].jkxmlxDm.ToString(),
                                 jkxmms = TaxCheckItems[i].jkxmms.ToString(),
                                 mxxx = TaxCheckItems[i].mxxx.ToString(),
                                 jkflbz = TaxCheckItems[i].jkflbz.ToString(),
                                 gzsxbz = TaxCheckItems[i].gzsxbz.ToString(),
                                 cnsxbz = TaxCheckItems[i].cnsxbz.ToString(),
                                 jkjgdm = TaxCheckItems[i].jkjgdm.ToString(),
                                 swjglx = TaxCheckItems[i].swjglx.ToString(),
                             };
                    lst_cns.Add(sw_sx_jb);
                }
            }

            // GetBwData_HXZG_DJ_00859 clears ExtraItems and never fills it. After that call, this
            // block adds rows only if ExtraItems was filled in between.
            if (ExtraItems != null)
            {
                for (int i = 0; i < ExtraItems.Count; i++)
                {
                    sw_sx_jb2 = new SW_SX_ZXDJ_CNS
                              {
                                  xh = ExtraItems[i].xh.ToString(),
                                  jkxmDm = ExtraItems[i].jkxmDm.ToString(),
                                  jkxmlxDm = ExtraItems[i].jkxmlxDm.ToString(),
                                  jkxmms = ExtraItems[i].jkxmms.ToString(),
                                  mxxx = ExtraItems[i].mxxx.ToString(),
                                  jkflbz = ExtraItems[i].jkflbz.ToString(),
                                  gzsxbz = ExtraItems[i].gzsxbz.ToString(),
                                  cnsxbz = ExtraItems[i].cnsxbz.ToString(),
                                  jkjgdm = ExtraItems[i].jkjgdm.ToString(),
                                  swjglx = ExtraItems[i].swjglx.ToString(),
                              };
                    lst_cns.Add(sw_sx_jb2);
                }
            }
            // From here on, CnRecords holds the merged copies. For example, 2 FlowItems, 3
            // TaxCheckItems and no ExtraItems give 5 records, with the FlowItems first.
            CnRecords = lst_cns;
            #endregion

            //判断业务流程类型
            if (CnRecords != null)
            {
                // Each record adds to at most one counter, because the code sets tested below do
                // not overlap.
                for (int i = 0; i < CnRecords.Count; i++)
                {
                    // Codes are trimmed before comparison here, while the filters in
                    // GetBwData_HXZG_DJ_00859 compare untrimmed text.
                    str_jkxmDm = CnRecords[i].jkxmDm.Trim();

                    // "a" to "e" are the same codes the second-grid filter keeps, so every
                    // FlowItems row built by that method adds 1 to FlowCount.
                    if (str_jkxmDm == "a")
                    {
                        FlowCount = FlowCount + 1;
                    }
                    if (str_jkxmDm == "b")
                    {
                        FlowCount = FlowCount + 1;
                    }
                    if (str_jkxmDm == "c")
                    {
                        FlowCount = FlowCount + 1;
                    }
                    if (str_jkxmDm == "d")
                    {
                        FlowCount = FlowCount + 1;
                    }

                    if (str_jkxmDm == "e")
                    {
                        FlowCount = FlowCount + 1;
                    }

                    // This set differs from the first-grid filter. CHECKQJSBF, CHECKDZ,
                    // CHECKQTSKZZ, CHECKWJXFP and CHECKZCAJ rows are kept there but not counted
                    // here, and CHECKCNSWYX is counted here but not kept there. For example, rows
                    // a, b, CHECKQS and CHECKDZ add 2 to FlowCount and 1 to CheckCount.
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKNSRZTZCQSTY")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKQS")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKQJGF")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWZXFWSKZG")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKCNSWYX")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKFXYD")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKNSPG")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWBJTBNSDC")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWFXWCL")
                    {
                        CheckCount = CheckCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKDCXC")
                    {
                        CheckCount = CheckCount + 1;
                    }


                    // None of the DutyCount codes are among those GetBwData_HXZG_DJ_00859 keeps,
                    // so DutyCount grows only for such rows placed in the source lists by other
                    // means.
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWBJDBRW")
                    {
                        DutyCount = DutyCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKDJ")
                    {
                        DutyCount = DutyCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKTDZZSQS")
                    {
                        DutyCount = DutyCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKSSPZJB")
                    {
                        DutyCount = DutyCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKQYSDSQSSB")
                    {
                        DutyCount = DutyCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKFYHZSB")
                    {
                        DutyCount = DutyCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWSB")
                    {
                        DutyCount = DutyCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKWZXCKTS")
                    {
                        DutyCount = DutyCount + 1;
                    }
                    if (str_jkxmDm == "SWZJ.HXZG.DJ.CHECKFZJGSFZX")
                    {
                        DutyCount = DutyCount + 1;
                    }
                }

            }
        }
        #endregion

    }
}
