/*
 * Fetches the opening data of a return for the current month or quarter through FxSoap and turns
 * the XML reply into rows for several schedules. Each schedule is saved with DeleteAddTran under
 * the BXH that GetBsy returns for the period and a schedule code. Rows are first created with zero
 * values and fixed LC numbers, and reply values are then written into them by list index, so the
 * later index arithmetic depends on the row counts and order set at creation. The reduction list,
 * list7, is sized from counts taken over the jmxxGrid rows, filled in one or two passes, and saved
 * after each pass. The config entries K024, Y004, Y001 and X05 are written along the way, and a
 * reply containing the duplicate-filing text starts a second pair of service calls whose result
 * goes to ImportVatReturn. Any exception is logged and returned as a failed FxResult.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Xml;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        #region 增值税
        /// <summary>
        /// 下载原始数据
        /// </summary>
        /// <returns></returns>
        private FxResult DownFromDz_ZZ_Yb()
        {
            // Results are saved one schedule at a time: list7, then the main sheet, list2, list3
            // and list4, list6, and list15, with config options written along the way. ssjmxzhzDmCount counts
            // ssjmxzhzDm elements across all jmxxGrid rows. Later loops use it as the number of
            // rows to read, which matches the real row count only when each row holds exactly one
            // such element. Zero also skips the second reduction pass further down.
            int ssjmxzhzDmCount = 0;
            // Everything after the counter declaration runs inside this one try, including the
            // duplicate-filing branch at the end. A throw from any schedule, config call, template
            // load or index step therefore lands in the single catch below.
            try
            {
                // Both branches below replace this instance, so the method always works with, and
                // returns, the GetInitNew reply.
                FxResult result = new FxResult();
                // Holds the period string handed to GetBsy for each schedule key below. Only the
                // list15 schedule is keyed with the month string instead.
                string currentDateStringL = "";//当前月份
                // This instance decides the period here, makes the same period choice again in the
                // duplicate-filing branch, and writes K024. The later Y001 and X05 writes go
                // through new instances.
                OD_SB_Config config = new OD_SB_Config();

                // This period choice sets both the period string used by GetBsy and the dates sent
                // to the service. The filed-return lookup below repeats the same choice.
                if (config.GetValue(EnumOD_SB_Config.B013业务代码) == "30")//季度
                {
                    // Quarter case: GetBsy gets the quarter string, and the service gets the
                    // quarter start and end. Any B013 value other than "30" takes the month
                    // branch.
                    currentDateStringL = OD_SB_Date.SeasonStringL;
                    result = new FxSoap().GetInitNew(FxServiceID.Init_ZZ_YB, OD_SB_Date.SeasonStartString, OD_SB_Date.SeasonEndString);
                }
                else
                {
                    currentDateStringL = OD_SB_Date.MonthStringL;
                    // Month case: the service id is the same as in the quarter branch. Only the
                    // period string and the dates passed differ between the two branches.
                    result = new FxSoap().GetInitNew(FxServiceID.Init_ZZ_YB, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                }
                // K024 is reset before the result is checked, so it ends as N whether or not the
                // service reports success.
                config.SetValue(EnumOD_SB_Config.K024启用销项2行, "N");
                // Flag decides whether any schedule is built or saved. result.Value is parsed as
                // XML only on this path; on the other path it is only logged.
                if (result.Flag)
                {
                    // list is the main sheet. Each list below is created with a fixed number of
                    // zero rows before the reply is read, and reply values are written into those
                    // rows by index rather than appended.
                    List<OD_ZZ_ZB> list = new List<OD_ZZ_ZB>();
                    List<OD_ZZ_FLZL3> list2 = new List<OD_ZZ_FLZL3>();
                    List<OD_ZZ_FLZL4> list3 = new List<OD_ZZ_FLZL4>();
                    List<OD_ZZ_FLZL4_2SEDJQKB> list4 = new List<OD_ZZ_FLZL4_2SEDJQKB>();
                    List<OD_ZZ_GDZCB> list5 = new List<OD_ZZ_GDZCB>();
                    List<OD_ZZ_FLZL5Ygz> list6 = new List<OD_ZZ_FLZL5Ygz>();

                    // Unlike the other lists, list7 starts empty. Its size is decided only after
                    // the jmxxGrid rows have been counted, and it stays empty when no ssjmxzhzDm
                    // element is found.
                    List<OD_ZZ_Com_Jmmxb> list7 = new List<OD_ZZ_Com_Jmmxb>();

                    // The main sheet always gets 0x26 = 38 rows with LC 1 to 38 and zero in all
                    // four columns. Later code reads list[n] as the row with LC n + 1, so this
                    // count and order must not change.
                    OD_BB_BSY bsy = this.GetBsy(currentDateStringL, 100);
                    for (int i = 0; i < 0x26; i++)
                    {
                        OD_ZZ_ZB item = new OD_ZZ_ZB();
                        // Every row carries the BXH from GetBsy with code 100. The main sheet is
                        // later saved under that same key, so the rows and the save key come from
                        // one call.
                        item.BXH = bsy.BXH;
                        // LC is 1-based while the list index is 0-based; for example, the row at
                        // list[12] has LC 13.
                        item.LC = i + 1;
                        // Each amount starts at zero, so a row the reply never reaches is saved as
                        // zero rather than left unset.
                        item.JZJTBNLJ = 0.0M;
                        item.JZJTBYS = 0.0M;
                        item.YBBNLJ = 0.0M;
                        item.YBBYS = 0.0M;
                        list.Add(item);
                    }

                    // Eight rows. Response row numbers are used as list2[index - 1], so a number
                    // outside 1 to 8 throws and ends in the outer catch.
                    OD_BB_BSY bsy2 = this.GetBsy(currentDateStringL, 0x67);
                    // Eight rows match the largest row number list2 can take. The clearing loop
                    // further down also walks positions up to 7.
                    for (int i = 0; i < 8; i++)
                    {
                        OD_ZZ_FLZL3 item = new OD_ZZ_FLZL3();
                        // bsy2 comes from GetBsy with code 0x67, which is 103. list2 is saved
                        // under its BXH after the sbZzsybnsrfbsanqcsxxGrid rows are read.
                        item.BXH = bsy2.BXH;
                        item.LC = i + 1;
                        item.MSXSE = 0.0M;
                        item.QCYE = 0.0M;
                        item.BQFSE = 0.0M;
                        item.BQYKCJE = 0.0M;
                        item.BQSJKCJE = 0.0M;
                        item.QMYE = 0.0M;
                        list2.Add(item);
                    }

                    // bsy3 is shared: these five rows and the three rows of list4 are both saved
                    // under its BXH.
                    OD_BB_BSY bsy3 = this.GetBsy(currentDateStringL, 0x68);
                    for (int i = 0; i < 5; i++)
                    {
                        OD_ZZ_FLZL4 item = new OD_ZZ_FLZL4();
                        // bsy3 comes from code 0x68, 104. These five rows take the reply rows
                        // numbered 1 to 5 as list3[index - 1].
                        item.BXH = bsy3.BXH;
                        item.LC = i + 1;
                        item.QCYE = 0.0M;
                        item.BQFSE = 0.0M;
                        item.BQYDJSE = 0.0M;
                        item.BQSJDJSE = 0.0M;
                        item.QMYE = 0.0M;
                        list3.Add(item);
                    }
                    // Rows numbered 6 to 8 of that schedule's response land here as list4[index -
                    // 6].
                    for (int i = 0; i < 3; i++)
                    {
                        OD_ZZ_FLZL4_2SEDJQKB item = new OD_ZZ_FLZL4_2SEDJQKB();
                        item.BXH = bsy3.BXH;
                        // LC restarts at 1 here, so reply row 6 lands in the row with LC 1, row 7
                        // in LC 2 and row 8 in LC 3.
                        item.LC = i + 1;
                        item.QCYE = 0.0M;
                        item.BQFSE = 0.0M;
                        item.BQTJE = 0.0M;
                        item.BQKDJE = 0.0M;
                        item.QMYE = 0.0M;
                        item.BQYDJSE = 0.0M;
                        // The three text fields start empty and no later step fills them, so list4
                        // is saved with empty text and only QCYE can change.
                        item.HC = "";
                        item.DJXM = "";
                        item.JJDJXM = "";
                        list4.Add(item);
                    }

                    OD_BB_BSY bsy4 = this.GetBsy(currentDateStringL, 0x69);
                    for (int i = 0; i < 2; i++)
                    {
                        OD_ZZ_GDZCB item = new OD_ZZ_GDZCB();
                        // bsy4 is looked up with code 0x69, 105. Both rows carry its BXH with zero
                        // amounts, and nothing read from the reply is written into list5.
                        item.BXH = bsy4.BXH;
                        item.LC = i + 1;
                        item.JXSE = 0.0M;
                        item.JXSELJ = 0.0M;
                        list5.Add(item);
                    }
                    OD_BB_BSY bsy5 = this.GetBsy(currentDateStringL, 0x73);
                    for (int i = 0; i < 1; i++)
                    {
                        OD_ZZ_FLZL5Ygz item = new OD_ZZ_FLZL5Ygz();
                        // bsy5 comes from code 0x73, 115. The single row gets its QCDDK from the
                        // first row of sbZzsybnsrfbwuqcsxxGrid; every other amount stays zero.
                        item.BXH = bsy5.BXH;
                        item.LC = i + 1;
                        item.QCDDK = 0.0M;
                        item.BQJXZJ = 0.0M;
                        item.BQKDK = 0.0M;
                        item.BQZRDDK = 0.0M;
                        item.BQZCDDK = 0.0M;
                        item.QMDDK = 0.0M;
                        list6.Add(item);
                    }
                    XmlNodeList list8 = null;
                    // XmlResolver is cleared so that parsing the service response does not fetch
                    // any external resource it references.
                    XmlDocument document = new XmlDocument { XmlResolver = null, InnerXml = result.Value };
                    byte[] bytes = Encoding.UTF8.GetBytes(document.InnerXml);
                    // bsy6, code 0x72 or 114, is fetched before the jmxxGridlb check. Both saves
                    // of list7 use its BXH.
                    OD_BB_BSY bsy6 = this.GetBsy(currentDateStringL, 0x72);
                    // GetElementsByTagName finds the tag at any depth. The counting below instead
                    // walks the children of the node at the path taxML/jmxxGrid.
                    list8 = document.GetElementsByTagName("jmxxGridlb");
                    // jmxzDM counts individual codes, not rows. One "01" row whose comma-separated
                    // text holds two parts longer than six characters adds two.
                    int jmxzDM = 0;
                    // jmzlx02Count adds one for each row whose jmzlxDm is "02", whatever that
                    // row's code text holds.
                    int jmzlx02Count = 0;
                    // XmlNodeList's indexer returns null past the end, so this only checks that
                    // some jmxxGridlb element exists. Without one, list7 stays empty and is not
                    // saved.
                    if (list8[0] != null)
                    {
                        // The rows of the reduction grid are the child elements of this node. Each
                        // row's fields are read below both by element name and by child position.
                        XmlNode nodeByPath = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                        // count is the number of row elements under the grid. This first loop
                        // visits all of them, while the sizing and placement loops stop at
                        // ssjmxzhzDmCount.
                        int count = nodeByPath.ChildNodes.Count;
                        for (int i = 0; i < count; i++)
                        {
                            // Every child of the row is compared by name, so a row with two
                            // ssjmxzhzDm children adds two to the count and a row with none adds
                            // nothing.
                            int fieldCount = nodeByPath.ChildNodes.Item(i).ChildNodes.Count;
                            for (int j = 0; j < fieldCount; j++)
                            {
                                if (nodeByPath.ChildNodes.Item(i).ChildNodes[j].Name == "ssjmxzhzDm")
                                {
                                    ssjmxzhzDmCount++;
                                }
                            }
                        }
                        if (ssjmxzhzDmCount != 0)
                        {
                            // This pass reads rows 0 to ssjmxzhzDmCount - 1 of the same node. If
                            // the count is larger than the number of rows, Item(i) returns null
                            // and the next access throws to the outer catch.
                            for (int i = 0; i < ssjmxzhzDmCount; i++)
                            {
                                int fieldCount = nodeByPath.ChildNodes.Item(i).ChildNodes.Count;
                                for (int j = 0; j < fieldCount; j++)
                                {
                                    // Only the row's jmzlxDm child decides its type. A row with no
                                    // such child adds to neither count here, even if its
                                    // ssjmxzhzDm was counted.
                                    if (nodeByPath.ChildNodes.Item(i).ChildNodes[j].Name == "jmzlxDm")
                                    {
                                        // str2 is the jmzlxDm text. ToString on a string gives the
                                        // same string, so the checks below are plain ordinal
                                        // string equality.
                                        string str2 = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                        if (str2.ToString().Equals("01"))
                                        {
                                            // Only "01" rows feed jmxzDM and only "02" rows feed
                                            // jmzlx02Count, and together they size list7. Each "01" row is
                                            // split on commas at child 11, and only parts longer
                                            // than six characters count.
                                            string str3 = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(11).InnerText;
                                            // Example: child 11 text "1234567,12" splits into
                                            // "1234567" and "12". Only the first part is longer
                                            // than six characters, so jmxzDM rises by one.
                                            string[] strArray = str3.ToString().Split(new char[] { ',' });
                                            for (int k = 0; k < strArray.Length; k++)
                                            {
                                                if (strArray[k].ToString().Length > 6)
                                                {
                                                    jmxzDM++;
                                                }
                                            }
                                        }
                                        // The "02" check is separate from the "01" check, so a row
                                        // is counted at most once by type. A row with any other
                                        // type value adds to neither count.
                                        if (str2.ToString().Equals("02"))
                                        {
                                            jmzlx02Count++;
                                        }
                                    }
                                }
                            }

                            XmlNode node2 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                            //新增功能
                            if (jmxzDM < 2 && jmzlx02Count < 2)
                            {
                                for (int i = 0; i < 6; i++)
                                {
                                    if (i < 2)
                                    {
                                        OD_ZZ_Com_Jmmxb item = new OD_ZZ_Com_Jmmxb();
                                        item.BXH = bsy6.BXH;
                                        item.LC = i + 1;
                                        item.JmType = 0;
                                        // Code and name start as the text "0". The placement
                                        // passes below overwrite JmxzDM in the slots they reach,
                                        // and JmxzMC stays "0" except at index 0 in the later
                                        // pass.
                                        item.JmxzDM = "0";
                                        item.JmxzMC = "0";
                                        item.QCYE = 0.0M;
                                        item.BQFSE = 0.0M;
                                        item.BQYDJSE = 0.0M;
                                        item.BQSJDJSE = 0.0M;
                                        item.QMYE = 0.0M;
                                        list7.Add(item);
                                    }
                                    else
                                    {
                                        OD_ZZ_Com_Jmmxb item = new OD_ZZ_Com_Jmmxb();
                                        item.BXH = bsy6.BXH;
                                        // i + 4 leaves a gap in LC after the JmType 0 rows, so
                                        // index 2 gets LC 6, not 3. Every sizing case uses the
                                        // same formula.
                                        item.LC = i + 4;
                                        item.JmType = 1;
                                        item.JmxzDM = "0";
                                        item.JmxzMC = "0";
                                        item.QCYE = 0.0M;
                                        item.BQFSE = 0.0M;
                                        item.BQYDJSE = 0.0M;
                                        item.BQSJDJSE = 0.0M;
                                        item.QMYE = 0.0M;
                                        list7.Add(item);
                                    }
                                }
                            }
                            if (jmxzDM >= 2)
                            {
                                if (jmzlx02Count < 2)
                                {
                                    // Each "01" code beyond the first adds one JmType 0 row.
                                    // Example: jmxzDM = 3 gives 8 rows: indices 0 to 3 are JmType
                                    // 0 with LC 1 to 4, and indices 4 to 7 are JmType 1 with LC 8
                                    // to 11.
                                    for (int i = 0; i < 6 + (jmxzDM - 1); i++)
                                    {
                                        // The JmType 0 part is jmxzDM + 1 rows: index 0 plus one
                                        // slot per counted code. The JmType 1 part stays at four
                                        // rows in this case.
                                        if (i < 2 + (jmxzDM - 1))
                                        {
                                            OD_ZZ_Com_Jmmxb item = new OD_ZZ_Com_Jmmxb();
                                            item.BXH = bsy6.BXH;
                                            item.LC = i + 1;
                                            item.JmType = 0;
                                            item.JmxzDM = "0";
                                            item.JmxzMC = "0";
                                            item.QCYE = 0.0M;
                                            item.BQFSE = 0.0M;
                                            item.BQYDJSE = 0.0M;
                                            item.BQSJDJSE = 0.0M;
                                            item.QMYE = 0.0M;
                                            list7.Add(item);
                                        }
                                        else
                                        {
                                            OD_ZZ_Com_Jmmxb item = new OD_ZZ_Com_Jmmxb();
                                            item.BXH = bsy6.BXH;
                                            item.LC = i + 4;
                                            item.JmType = 1;
                                            item.JmxzDM = "0";
                                            item.JmxzMC = "0";
                                            item.QCYE = 0.0M;
                                            item.BQFSE = 0.0M;
                                            item.BQYDJSE = 0.0M;
                                            item.BQSJDJSE = 0.0M;
                                            item.QMYE = 0.0M;
                                            list7.Add(item);
                                        }
                                    }
                                }
                                // This check is nested inside the jmxzDM >= 2 check, so it is the
                                // case where both counts are two or more.
                                if (jmzlx02Count >= 2)
                                {
                                    // Both counts add rows here. Example: jmxzDM = 2 and jmzlx02Count = 3
                                    // give 9 rows, and the first 3 are JmType 0.
                                    for (int i = 0; i < 6 + (jmxzDM - 1) + (jmzlx02Count - 1); i++)
                                    {
                                        // The JmType 0 part is jmxzDM + 1 rows and the JmType 1
                                        // part is jmzlx02Count + 3 rows. In the example of 2 and
                                        // 3, indices 3 to 8 are JmType 1 with LC 7 to 12.
                                        if (i < 2 + (jmxzDM - 1))
                                        {
                                            OD_ZZ_Com_Jmmxb item = new OD_ZZ_Com_Jmmxb();
                                            item.BXH = bsy6.BXH;
                                            item.LC = i + 1;
                                            item.JmType = 0;
                                            item.JmxzDM = "0";
                                            item.JmxzMC = "0";
                                            item.QCYE = 0.0M;
                                            item.BQFSE = 0.0M;
                                            item.BQYDJSE = 0.0M;
                                            item.BQSJDJSE = 0.0M;
                                            item.QMYE = 0.0M;
                                            list7.Add(item);
                                        }
                                        else
                                        {
                                            OD_ZZ_Com_Jmmxb item = new OD_ZZ_Com_Jmmxb();
                                            item.BXH = bsy6.BXH;
                                            item.LC = i + 4;
                                            item.JmType = 1;
                                            item.JmxzDM = "0";
                                            item.JmxzMC = "0";
                                            item.QCYE = 0.0M;
                                            item.BQFSE = 0.0M;
                                            item.BQYDJSE = 0.0M;
                                            item.BQSJDJSE = 0.0M;
                                            item.QMYE = 0.0M;
                                            list7.Add(item);
                                        }
                                    }
                                }
                            }
                            if (jmzlx02Count >= 2)
                            {
                                if (jmxzDM < 2)
                                {
                                    // Only jmzlx02Count grows the list in this case. The JmType 0 part
                                    // stays at two rows: the total slot at index 0 and one code
                                    // slot at index 1.
                                    for (int i = 0; i < 6 + (jmzlx02Count - 1); i++)
                                    {
                                        // Example: jmzlx02Count = 3 gives 8 rows. Indices 0 and 1
                                        // are JmType 0 with LC 1 and 2, and indices 2 to 7 are
                                        // JmType 1 with LC 6 to 11.
                                        if (i < 2)
                                        {
                                            OD_ZZ_Com_Jmmxb item = new OD_ZZ_Com_Jmmxb();
                                            item.BXH = bsy6.BXH;
                                            item.LC = i + 1;
                                            item.JmType = 0;
                                            item.JmxzDM = "0";
                                            item.JmxzMC = "0";
                                            item.QCYE = 0.0M;
                                            item.BQFSE = 0.0M;
                                            item.BQYDJSE = 0.0M;
                                            item.BQSJDJSE = 0.0M;
                                            item.QMYE = 0.0M;
                                            list7.Add(item);
                                        }
                                        else
                                        {
                                            OD_ZZ_Com_Jmmxb item = new OD_ZZ_Com_Jmmxb();
                                            item.BXH = bsy6.BXH;
                                            item.LC = i + 4;
                                            item.JmType = 1;
                                            item.JmxzDM = "0";
                                            item.JmxzMC = "0";
                                            item.QCYE = 0.0M;
                                            item.BQFSE = 0.0M;
                                            item.BQYDJSE = 0.0M;
                                            item.BQSJDJSE = 0.0M;
                                            item.QMYE = 0.0M;
                                            list7.Add(item);
                                        }
                                    }
                                }

                            }
                        }
                        //新增功能
                        int nextJmType0Slot = 1;
                        // First placement pass. It walks the same first ssjmxzhzDmCount rows and
                        // writes codes from "01" rows into JmType 0 slots. It runs before the "02"
                        // pass, and neither pass touches index 0.
                        for (int i = 0; i < ssjmxzhzDmCount; i++)
                        {
                            int fieldCount = nodeByPath.ChildNodes.Item(i).ChildNodes.Count;
                            for (int j = 0; j < fieldCount; j++)
                            {
                                if (nodeByPath.ChildNodes.Item(i).ChildNodes[j].Name == "jmzlxDm")
                                {
                                    string str2 = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                    if (str2.ToString().Equals("01"))
                                    {
                                        // codeFieldCount is the same child count as fieldCount.
                                        // Once the row's type is known, this inner loop scans the
                                        // same row again for the code element.
                                        int codeFieldCount = nodeByPath.ChildNodes.Item(i).ChildNodes.Count;
                                        for (int k = 0; k < codeFieldCount; k++)
                                        {
                                            if (nodeByPath.ChildNodes.Item(i).ChildNodes[k].Name == "ssjmxzhzDm")
                                            {
                                                // jmxzDM here is the total from the sizing step, not
                                                // a count for this row, so every "01" row takes the
                                                // same branch.
                                                if (jmxzDM < 2)
                                                {
                                                    if (jmxzDM == 1)
                                                    {
                                                        // With a single "01" code, the whole ssjmxzhzDm text
                                                        // goes to index 1 without splitting. With none,
                                                        // index 1 keeps its "0" placeholder.
                                                        list7[1].JmxzDM = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(k).InnerText;
                                                        // Index 1 was already created as JmType 0, so this
                                                        // assignment keeps its type unchanged. If several
                                                        // "01" rows reach this branch, each overwrites index
                                                        // 1 and the last row's text is kept.
                                                        list7[1].JmType = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    // When there are two or more "01" codes, each
                                                    // comma-separated part longer than six characters
                                                    // takes the next JmType 0 slot from index 1. jmxzDM
                                                    // was counted from child position 11, but this loop
                                                    // reads the element named ssjmxzhzDm. Slots and
                                                    // counts line up only when that element sits at
                                                    // position 11.
                                                    string str3 = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(k).InnerText;
                                                    string[] strArray = str3.ToString().Split(new char[] { ',' });
                                                    for (int m = 0; m < strArray.Length; m++)
                                                    {
                                                        if (strArray[m].ToString().Length > 6)
                                                        {
                                                            // Example: jmxzDM = 3 made JmType 0 slots at indices
                                                            // 1 to 3. Three long parts fill them in reading
                                                            // order and leave nextJmType0Slot at 4.
                                                            list7[nextJmType0Slot].JmxzDM = strArray[m].ToString();
                                                            nextJmType0Slot++;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        // Second placement pass. The same rows are walked again, this time writing
                        // the ssjmxzhzDm text of "02" rows into JmType 1 slots. Each ssjmxzhzDm
                        // element takes one slot, and its text is not split on commas.
                        int jmType1Placed = 0;
                        for (int i = 0; i < ssjmxzhzDmCount; i++)
                        {
                            int fieldCount = nodeByPath.ChildNodes.Item(i).ChildNodes.Count;
                            for (int j = 0; j < fieldCount; j++)
                            {
                                if (nodeByPath.ChildNodes.Item(i).ChildNodes[j].Name == "jmzlxDm")
                                {
                                    string str2 = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                    if (str2.ToString().Equals("02"))
                                    {
                                        int codeFieldCount = nodeByPath.ChildNodes.Item(i).ChildNodes.Count;
                                        for (int k = 0; k < codeFieldCount; k++)
                                        {
                                            // The branch tests the total jmxzDM, so the starting
                                            // offset of the JmType 1 codes follows the number of
                                            // "01" codes, as the sizing did.
                                            if (jmxzDM < 2)
                                            {
                                                if (nodeByPath.ChildNodes.Item(i).ChildNodes[k].Name == "ssjmxzhzDm")
                                                {
                                                    // For "02" reductions the codes start at index 5,
                                                    // not at the first JmType 1 row at index 2, so
                                                    // indices 2 to 4 keep their "0" placeholders.
                                                    // Example: jmxzDM = 0 and jmzlx02Count = 3 give an 8-row
                                                    // list, and the three codes land at indices 5, 6 and
                                                    // 7, the last three rows.
                                                    list7[jmType1Placed + 5].JmxzDM = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(k).InnerText;
                                                    // Example: in the six-row list of the first sizing
                                                    // case, a single "02" code lands at index 5, the
                                                    // last row, and indices 2 to 4 keep "0".
                                                    list7[jmType1Placed + 5].JmType = 1;
                                                    jmType1Placed++;
                                                }
                                            }
                                            else
                                            {
                                                if (nodeByPath.ChildNodes.Item(i).ChildNodes[k].Name == "ssjmxzhzDm")
                                                {
                                                    // With two or more "01" codes the JmType 1 slots
                                                    // begin jmxzDM - 1 places later. Example: jmxzDM = 3
                                                    // and jmzlx02Count = 2 give 9 rows, and the two "02" codes
                                                    // land at indices 7 and 8.
                                                    list7[jmType1Placed + 5 + (jmxzDM - 1)].JmxzDM = nodeByPath.ChildNodes.Item(i).ChildNodes.Item(k).InnerText;
                                                    list7[jmType1Placed + 5 + (jmxzDM - 1)].JmType = 1;
                                                    jmType1Placed++;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }

                        // When no ssjmxzhzDm was found, the list passed here is empty.
                        BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(bsy6.BXH, list7);
                    }

                    // The main-sheet grid tag must be present: on a missing tag Item(0) gives
                    // null, and the next call throws into the outer catch. When the first grid has
                    // no child element, the second grid name is tried instead.
                    list8 = document.GetElementsByTagName("sbZzsybnsrqcsxxGrid");
                    // Item(0) of a tag list with no match is null, and reading ChildNodes on it
                    // throws. A grid that is present but empty gives a null first child, and the
                    // second tag name is tried.
                    XmlNode node3 = list8.Item(0).ChildNodes.Item(0);
                    if (node3 == null)
                    {
                        list8 = document.GetElementsByTagName("sbZzsybnsrsynqcsxxGrid");//sbZzsybnsrsynqcsxxGrid
                        node3 = list8.Item(0).ChildNodes.Item(0);
                    }
                    // Counted after the fallback, so it refers to the grid actually in use.
                    int count2 = list8.Item(0).ChildNodes.Count;
                    // When neither grid has a row, node3 stays null and the whole loop is skipped.
                    // The main sheet then keeps its zeros except for what sbZzsybnsrqtxxVO
                    // supplies next.
                    if (node3 != null)
                    {
                        // Rows are applied in reply order, so if two rows carry the same type
                        // value, the later row's values overwrite the earlier ones.
                        for (int i = 0; i < count2; i++)
                        {
                            // Child 0 of each grid row is its type, "1" to "4", and each type
                            // fills a different column of the main sheet. Other type values are
                            // ignored.
                            string innerText = list8.Item(0).ChildNodes.Item(i).ChildNodes.Item(0).InnerText;
                            int fieldCount = list8.Item(0).ChildNodes.Item(i).ChildNodes.Count;
                            // A row of exactly 39 children is one type field plus 38 values, so
                            // child k + 1 maps straight to main-sheet row k. Any other length goes
                            // through the fixed maps in the else branch.
                            if (fieldCount == 39)
                            {
                                // Type "1" fills YBBYS of rows 35, 12 and 24 by element name
                                // rather than by position, so it reads the same for either row
                                // length.
                                if (innerText.Equals("1"))
                                {
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    // 0x23 is 35 and 0x18 is 24, so these YBBYS values land in the
                                    // rows with LC 36, 13 and 25. list[12].YBBYS is replaced again
                                    // from sqldsebys when sbZzsybnsrqtxxVO is present.
                                    list[0x23].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(XmlOpr.GetNodeByPath(node3, "qmwjcbse").InnerText));
                                    list[12].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(XmlOpr.GetNodeByPath(node3, "sqldse").InnerText));
                                    list[0x18].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(XmlOpr.GetNodeByPath(node3, "qmwjse").InnerText));
                                }
                                if (innerText.Equals("2"))
                                {
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    // Example: child 13 holds the value for list[12], the row with
                                    // LC 13, and child 38 fills list[37], the last row. The
                                    // 39-child check above is what guarantees that every child
                                    // exists.
                                    for (int k = 0; k < 0x26; k++)
                                    {
                                        string str6 = node3.ChildNodes.Item(k + 1).InnerText;
                                        list[k].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str6));
                                    }
                                }
                                if (innerText.Equals("3"))
                                {
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    // k is not used in this loop body. Every pass writes the same
                                    // two cells from children 32 and 20, so the result equals a
                                    // single pass.
                                    for (int k = 0; k < 0x26; k++)
                                    {
                                        // 0x20 is 32. Child 32 feeds list[24], LC 25, and child 20
                                        // feeds list[12], LC 13.
                                        string str4 = node3.ChildNodes.Item(0x20).InnerText;
                                        list[0x18].JZJTBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(str4));
                                        string str5 = node3.ChildNodes.Item(20).InnerText;
                                        list[12].JZJTBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(str5));
                                    }
                                }
                                if (innerText.Equals("4"))
                                {
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    for (int k = 0; k < 0x26; k++)
                                    {
                                        // Same straight mapping as type "2", but into JZJTBNLJ:
                                        // child k + 1 fills list[k] for all 38 rows.
                                        string str6 = node3.ChildNodes.Item(k + 1).InnerText;
                                        list[k].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str6));
                                    }
                                }
                            }
                            else
                            {
                                // Type "1" reads its three values by element name, so this block
                                // is identical to the one in the 39-child branch.
                                if (innerText.Equals("1"))
                                {
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    list[0x23].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(XmlOpr.GetNodeByPath(node3, "qmwjcbse").InnerText));
                                    list[12].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(XmlOpr.GetNodeByPath(node3, "sqldse").InnerText));
                                    list[0x18].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(XmlOpr.GetNodeByPath(node3, "qmwjse").InnerText));
                                }
                                if (innerText.Equals("2"))
                                {
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    // Fixed map for the short layout. Children 1 to 16 go to rows
                                    // 0 to 15, child 17 to row 17, children 18 to 26 to rows 18 to
                                    // 26, children 27 to 29 to rows 29 to 31, and children 30 to
                                    // 32 to rows 35 to 37. YBBNLJ stays zero in rows 16, 27, 28
                                    // and 32 to 34.
                                    string str7 = node3.ChildNodes.Item(1).InnerText;
                                    list[0].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str7));
                                    string str8 = node3.ChildNodes.Item(2).InnerText;
                                    list[1].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str8));
                                    string str9 = node3.ChildNodes.Item(3).InnerText;
                                    list[2].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str9));
                                    string str10 = node3.ChildNodes.Item(4).InnerText;
                                    list[3].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str10));
                                    string str11 = node3.ChildNodes.Item(5).InnerText;
                                    list[4].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str11));
                                    string str12 = node3.ChildNodes.Item(6).InnerText;
                                    list[5].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str12));
                                    string str13 = node3.ChildNodes.Item(7).InnerText;
                                    list[6].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str13));
                                    string str14 = node3.ChildNodes.Item(8).InnerText;
                                    list[7].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str14));
                                    string str15 = node3.ChildNodes.Item(9).InnerText;
                                    list[8].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str15));
                                    string str16 = node3.ChildNodes.Item(10).InnerText;
                                    list[9].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str16));
                                    string str17 = node3.ChildNodes.Item(11).InnerText;
                                    list[10].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str17));
                                    string str18 = node3.ChildNodes.Item(12).InnerText;
                                    list[11].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str18));
                                    string str19 = node3.ChildNodes.Item(13).InnerText;
                                    list[12].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str19));
                                    string str20 = node3.ChildNodes.Item(14).InnerText;
                                    list[13].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str20));
                                    string str21 = node3.ChildNodes.Item(15).InnerText;
                                    list[14].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str21));
                                    string str22 = node3.ChildNodes.Item(0x10).InnerText;
                                    list[15].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str22));
                                    string str23 = node3.ChildNodes.Item(0x11).InnerText;
                                    // 0x11 is 17, so index 16 is passed over: child 17 fills
                                    // list[17], and list[16].YBBNLJ keeps its zero.
                                    list[0x11].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str23));
                                    string str24 = node3.ChildNodes.Item(0x12).InnerText;
                                    list[0x12].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str24));
                                    string str25 = node3.ChildNodes.Item(0x13).InnerText;
                                    list[0x13].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str25));
                                    string str26 = node3.ChildNodes.Item(20).InnerText;
                                    list[20].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str26));
                                    string str27 = node3.ChildNodes.Item(0x15).InnerText;
                                    list[0x15].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str27));
                                    string str28 = node3.ChildNodes.Item(0x16).InnerText;
                                    list[0x16].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str28));
                                    string str29 = node3.ChildNodes.Item(0x17).InnerText;
                                    list[0x17].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str29));
                                    string str30 = node3.ChildNodes.Item(0x18).InnerText;
                                    list[0x18].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str30));
                                    string str31 = node3.ChildNodes.Item(0x19).InnerText;
                                    list[0x19].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str31));
                                    string str32 = node3.ChildNodes.Item(0x1a).InnerText;
                                    list[0x1a].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str32));
                                    string str33 = node3.ChildNodes.Item(0x1b).InnerText;
                                    // 0x1b is 27 and 0x1d is 29, so from here the child number
                                    // runs two behind the list index.
                                    list[0x1d].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str33));
                                    string str34 = node3.ChildNodes.Item(0x1c).InnerText;
                                    list[30].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str34));
                                    string str43 = node3.ChildNodes.Item(0x1d).InnerText;
                                    list[0x1f].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str43));
                                    string str35 = node3.ChildNodes.Item(30).InnerText;
                                    // Child 30 moves to index 0x23, 35, so indices 32 to 34 are
                                    // skipped and children 30 to 32 fill the last three rows.
                                    list[0x23].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str35));
                                    string str36 = node3.ChildNodes.Item(0x1f).InnerText;
                                    list[0x24].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str36));
                                    string str37 = node3.ChildNodes.Item(0x20).InnerText;
                                    list[0x25].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str37));
                                }
                                if (innerText.Equals("3"))
                                {
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    // list[24] and list[12] are each written twice here, and the
                                    // second write wins. list[12] ends with child 14 and list[24]
                                    // with child 23, so reordering these lines changes what is
                                    // stored.
                                    string str38 = node3.ChildNodes.Item(20).InnerText;
                                    // Child 20 is written to list[24] first and is then replaced
                                    // by child 0x17, 23, three lines down.
                                    list[0x18].JZJTBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(str38));
                                    string str39 = node3.ChildNodes.Item(8).InnerText;
                                    list[12].JZJTBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(str39));
                                    string str40 = node3.ChildNodes.Item(14).InnerText;
                                    list[12].JZJTBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(str40));
                                    string str41 = node3.ChildNodes.Item(0x17).InnerText;
                                    list[0x18].JZJTBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(str41));
                                }
                                if (innerText.Equals("4"))
                                {
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    // Fixed map for JZJTBNLJ. Children 1 to 6 go to rows 0 to 5,
                                    // then children 7 to 20 go to rows 10, 11, 13, 17, 18, 20, 22,
                                    // 23, 24, 26, 29, 30, 31 and 34. All other rows keep zero.
                                    string str7 = node3.ChildNodes.Item(1).InnerText;
                                    list[0].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str7));
                                    string str8 = node3.ChildNodes.Item(2).InnerText;
                                    list[1].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str8));
                                    string str9 = node3.ChildNodes.Item(3).InnerText;
                                    list[2].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str9));
                                    string str10 = node3.ChildNodes.Item(4).InnerText;
                                    list[3].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str10));
                                    string str11 = node3.ChildNodes.Item(5).InnerText;
                                    list[4].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str11));
                                    string str12 = node3.ChildNodes.Item(6).InnerText;
                                    list[5].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str12));
                                    string str17 = node3.ChildNodes.Item(7).InnerText;
                                    list[10].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str17));
                                    string str18 = node3.ChildNodes.Item(8).InnerText;
                                    list[11].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str18));
                                    string str20 = node3.ChildNodes.Item(9).InnerText;
                                    list[13].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str20));
                                    string str23 = node3.ChildNodes.Item(10).InnerText;
                                    list[0x11].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str23));
                                    string str24 = node3.ChildNodes.Item(11).InnerText;
                                    list[0x12].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str24));
                                    string str26 = node3.ChildNodes.Item(12).InnerText;
                                    list[20].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str26));
                                    string str28 = node3.ChildNodes.Item(13).InnerText;
                                    list[0x16].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str28));
                                    string str29 = node3.ChildNodes.Item(14).InnerText;
                                    list[0x17].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str29));
                                    string str30 = node3.ChildNodes.Item(15).InnerText;
                                    list[0x18].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str30));
                                    string str32 = node3.ChildNodes.Item(0x10).InnerText;
                                    list[0x1a].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str32));
                                    string str35 = node3.ChildNodes.Item(0x11).InnerText;
                                    list[0x1d].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str35));
                                    string str36 = node3.ChildNodes.Item(0x12).InnerText;
                                    list[30].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str36));
                                    string str37 = node3.ChildNodes.Item(0x13).InnerText;
                                    list[0x1f].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str37));
                                    string str42 = node3.ChildNodes.Item(20).InnerText;
                                    list[0x22].JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(str42));
                                }
                            }
                        }
                        node3 = list8.Item(0).ChildNodes.Item(1);
                        node3 = list8.Item(0).ChildNodes.Item(2);
                        node3 = list8.Item(0).ChildNodes.Item(3);
                    }

                    // This block runs after the grid and overrides it. sqldsebys replaces the type
                    // "1" value in list[12].YBBYS, and sqldsebnlj replaces the grid value in
                    // list[12].YBBNLJ. It also sets YBBYS of rows 30, 29 and 27. It must stay
                    // after the grid loop and before the save at 673.
                    list8 = document.GetElementsByTagName("sbZzsybnsrqtxxVO");
                    if (list8[0] != null)
                    {
                        node3 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrqtxxVO/bqjnsqynse");
                        XmlNode node4 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrqtxxVO/sqldsebys");
                        // The row with LC 13 takes sqldsebys here, after the grid loop has already
                        // written that cell.
                        list[12].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(node4.InnerText));
                        XmlNode node5 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrqtxxVO/bqjnqjse");
                        // bqjnqjse goes to list[30], LC 31. bqjnsqynse goes to list[29], LC 30,
                        // and fcyjje goes to list[27], LC 28.
                        list[30].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(node5.InnerText));
                        XmlNode node6 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrqtxxVO/bqjnsqynse");
                        list[0x1d].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(node6.InnerText));
                        XmlNode node7 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrqtxxVO/fcyjje");
                        list[0x1b].YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(node7.InnerText));
                        XmlNode node8 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrqtxxVO/sqldsebnlj");
                        // sqldsebnlj lands in YBBNLJ of the same LC 13 row whose YBBYS was set
                        // from sqldsebys above.
                        list[12].YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(node8.InnerText));
                        //#012-312 根据一般纳税人是否有专红票确定是否启用【表2第二行普通发票销项（额）】
                        list8 = document.GetElementsByTagName("yzl");
                        if (list8[0] != null)
                        {
                            // Config Y004 is deleted first and added back only for a positive
                            // count, so a zero, negative or missing yzl leaves it absent.
                            // Convert.ToDecimal throws on empty or non-numeric text. That ends in
                            // the outer catch before the main sheet is saved.
                            decimal yzl = Convert.ToDecimal(list8[0].InnerText.Trim());
                            // Delete is called with the company NSRSBH and the Y004 name before
                            // the value is tested, and Add runs only afterwards.
                            BLLFactory.BLLInstance.CreateOD_SB_Config().Delete(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.Y004启用表2二行普通发票销项.ToString());

                            if (yzl > 0)//存在专红票
                            {
                                // Add gets a new OD_SB_Confg with the company NSRSBH, the Y004
                                // name and the count as text. Example: yzl text " 3 " trims to
                                // "3", converts to 3 and is stored as Value "3".
                                BLLFactory.BLLInstance.CreateOD_SB_Config().Add(new OD_SB_Confg { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, Name = EnumOD_SB_Config.Y004启用表2二行普通发票销项.ToString(), Value = yzl.ToString() });
                            }
                            else
                            {
                                //#197-138 电子税务局取不到专红票时，本期开具的红字专票张数，把无销售折让开票开关归为旧的
                                BLLFactory.BLLInstance.CreateOD_SB_Config().Delete(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.Y004启用表2二行普通发票销项.ToString());

                            }
                        }
                        else//不存在专红票
                        {
                            // With no yzl element, Y004 is removed for the company, the same
                            // outcome as a yzl of zero.
                            BLLFactory.BLLInstance.CreateOD_SB_Config().Delete(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.Y004启用表2二行普通发票销项.ToString());

                        }
                    }
                    // Saved only after both the grid and the sbZzsybnsrqtxxVO overrides, with all
                    // 38 rows, including those left at zero.
                    BLLFactory.BLLInstance.CreateOD_ZZ_ZB().DeleteAddTran(bsy.BXH, list);

                    // Both lookups target the same grid: node9 gives the row count, and list8
                    // gives the rows read below. If the tag is missing, list8[0] is null and the
                    // check below throws into the outer catch.
                    list8 = document.GetElementsByTagName("sbZzsybnsrfbsanqcsxxGrid");
                    XmlNode node9 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrfbsanqcsxxGrid");
                    int fbsanRowCount = node9.ChildNodes.Count;
                    // With no rows in this grid, all eight rows are saved as zeros.
                    if (list8[0].ChildNodes.Item(0) != null)
                    {
                        int missingRowCount = 8 - fbsanRowCount;
                        for (int i = 0; i < fbsanRowCount; i++)
                        {
                            // The tag is looked up again for each row, and list9[0] is the same
                            // grid as list8.Item(0).
                            XmlNodeList list9 = document.GetElementsByTagName("sbZzsybnsrfbsanqcsxxGrid");
                            string str42 = list9[0].ChildNodes.Item(i).ChildNodes.Item(6).InnerText;
                            // Child 0 is the 1-based row number and child 6 is the value kept as
                            // QCYE. Every other column is forced to zero whatever the response
                            // holds.
                            int index = int.Parse(list9[0].ChildNodes.Item(i).ChildNodes.Item(0).InnerText);
                            node3 = list8.Item(0).ChildNodes.Item(i);
                            string str46 = node3.ChildNodes.Item(1).InnerText;//商品和服务
                            list2[index - 1].MSXSE = 0.0M;
                            string str47 = node3.ChildNodes.Item(2).InnerText;
                            // Example: a row whose child 0 is "3" and child 6 is "100" sets
                            // list2[2].QCYE from "100" through GetDecimalFromCellText.
                            list2[index - 1].QCYE = new decimal?(OD_DataConvert.GetDecimalFromCellText(str42));
                            string str48 = node3.ChildNodes.Item(3).InnerText;
                            list2[index - 1].BQFSE = 0.0M;
                            string str49 = node3.ChildNodes.Item(4).InnerText;
                            list2[index - 1].BQYKCJE = 0.0M;
                            string str50 = node3.ChildNodes.Item(5).InnerText;
                            list2[index - 1].BQSJKCJE = 0.0M;
                            list2[index - 1].QMYE = 0.0M;
                        }
                        // Positions from fbsanRowCount up to 7 are cleared by position, not by the row
                        // numbers read above. Example: with three response rows, list2[3] to
                        // list2[7] are zeroed after that loop.
                        for (int i = fbsanRowCount; i < 8; i++)
                        {
                            list2[i].MSXSE = 0.0M;
                            list2[i].QCYE = 0.0M;
                            list2[i].BQFSE = 0.0M;
                            list2[i].BQYKCJE = 0.0M;
                            list2[i].BQSJKCJE = 0.0M;
                            list2[i].QMYE = 0.0M;
                        }
                    }
                    // list2 is saved under bsy2.BXH whether or not the grid had rows.
                    BLLFactory.BLLInstance.CreateOD_ZZ_FLZL3().DeleteAddTran(bsy2.BXH, list2);

                    list8 = document.GetElementsByTagName("sbZzsybnsrfbsiqcsxxGrid");
                    // node10 supplies the row count and each row's number, and list8 supplies the
                    // row whose qmye is read. Both point at the same grid.
                    XmlNode node10 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrfbsiqcsxxGrid");
                    int count3 = node10.ChildNodes.Count;
                    // An empty grid leaves list3 and list4 with their zero QCYE values.
                    if (list8[0].ChildNodes.Item(0) != null)
                    {
                        for (int i = 0; i < count3; i++)
                        {
                            // int.Parse throws on a non-numeric row number. Rows 1 to 5 go to
                            // list3 and every other number to list4[index - 6], where only 6 to 8
                            // fit.
                            int index = int.Parse(node10.ChildNodes.Item(i).ChildNodes.Item(0).InnerText);

                            switch (index)
                            {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    // An empty qmye leaves QCYE at zero instead of being parsed.
                                    if ((XmlOpr.GetNodeByPath(node3, "qmye").InnerText != null) && (XmlOpr.GetNodeByPath(node3, "qmye").InnerText != ""))
                                    {
                                        string str51 = XmlOpr.GetNodeByPath(node3, "qmye").InnerText;
                                        list3[index - 1].QCYE = new decimal?(OD_DataConvert.GetDecimalFromCellText(str51));
                                    }
                                    break;
                                default:
                                    node3 = list8.Item(0).ChildNodes.Item(i);
                                    if ((XmlOpr.GetNodeByPath(node3, "qmye").InnerText != null) && (XmlOpr.GetNodeByPath(node3, "qmye").InnerText != ""))
                                    {
                                        string str51 = XmlOpr.GetNodeByPath(node3, "qmye").InnerText;
                                        // Example: a row numbered 7 writes list4[1], the row with
                                        // LC 2. A row number of 9 or more, or of 0 or less, gives
                                        // an index outside list4's three rows, and the list throws
                                        // into the outer catch.
                                        list4[index - 6].QCYE = OD_DataConvert.GetDecimalFromCellText(str51);
                                    }
                                    break;
                            }
                        }
                    }
                    // list3 and list4 are each saved under bsy3.BXH through their own BLL objects,
                    // list3 first.
                    BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4().DeleteAddTran(bsy3.BXH, list3);
                    BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().DeleteAddTran(bsy3.BXH, list4);

                    list8 = document.GetElementsByTagName("sbZzsybnsrfbwuqcsxxGrid");
                    XmlNode node11 = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrfbwuqcsxxGrid");
                    // If the tag is missing, list8[0] is null and this throws into the outer
                    // catch. A present grid with no rows leaves QCDDK at zero.
                    if (list8[0].ChildNodes.Item(0) != null)
                    {
                        // Only child 5 of the first grid row is read, because list6 holds a single
                        // row.
                        string str52 = list8[0].ChildNodes.Item(0).ChildNodes.Item(5).InnerText;
                        list6[0].QCDDK = OD_DataConvert.GetDecimalFromCellText(str52);
                    }
                    // list6 is saved under bsy5.BXH with its single row.
                    BLLFactory.BLLInstance.CreateOD_ZZ_FLZL5Ygz().DeleteAddTran(bsy5.BXH, list6);

                    list8 = document.GetElementsByTagName("jmxxGridlb");
                    // This second pass on list7 runs only when an ssjmxzhzDm was counted. That is
                    // also the only case in which list7 was given rows, so index 0 exists below.
                    if (ssjmxzhzDmCount != 0)
                    {
                        if (list8[0] != null)
                        {
                            int jmType0Placed = 0;
                            // type01RowCount counts rows, while jmxzDM counts long code parts. It
                            // sets where JmType 1 codes start in this pass, so this offset matches
                            // the earlier one when type01RowCount equals jmxzDM, for example one
                            // "01" row with one long code.
                            int type01RowCount = 0;
                            int type02RowCount = 0;
                            int jmType1Placed = 0;

                            XmlNode node16 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                            int jmxxRowCount = node16.ChildNodes.Count;
                            // Unlike the sizing and placement loops, this count covers every row
                            // of the grid, not just the first ssjmxzhzDmCount.
                            for (int i = 0; i < jmxxRowCount; i++)
                            {
                                // The type code is looked for at child positions 9, 8, 6 and 7, in
                                // that order, and the first two-character value is counted. Rows
                                // with nine or fewer children are skipped.
                                if (node16.ChildNodes.Item(i).ChildNodes.Count > 9)
                                {
                                    // Example: if child 9 holds "01", the row counts as "01". If
                                    // child 9 has, say, three characters and child 8 holds "02",
                                    // it counts as "02". A two-character value other than these
                                    // stops the search at that position and counts nothing.
                                    if ((node16.ChildNodes.Item(i).ChildNodes.Item(9).InnerText.Length == 2) && (node16.ChildNodes.Item(i).ChildNodes.Count > 9))
                                    {
                                        string str87 = node16.ChildNodes.Item(i).ChildNodes.Item(9).InnerText;
                                        if (str87.ToString().Equals("01"))
                                        {
                                            type01RowCount++;
                                        }
                                        if (str87.ToString().Equals("02"))
                                        {
                                            type02RowCount++;
                                        }
                                    }
                                    else if ((node16.ChildNodes.Item(i).ChildNodes.Item(8).InnerText.Length == 2) && (node16.ChildNodes.Item(i).ChildNodes.Count > 9))
                                    {
                                        string str87 = node16.ChildNodes.Item(i).ChildNodes.Item(8).InnerText;
                                        if (str87.ToString().Equals("01"))
                                        {
                                            type01RowCount++;
                                        }
                                        if (str87.ToString().Equals("02"))
                                        {
                                            type02RowCount++;
                                        }
                                    }
                                    else if ((node16.ChildNodes.Item(i).ChildNodes.Item(6).InnerText.Length == 2) && (node16.ChildNodes.Item(i).ChildNodes.Count > 9))
                                    {
                                        string str87 = node16.ChildNodes.Item(i).ChildNodes.Item(6).InnerText;
                                        if (str87.ToString().Equals("01"))
                                        {
                                            type01RowCount++;
                                        }
                                        if (str87.ToString().Equals("02"))
                                        {
                                            type02RowCount++;
                                        }
                                    }
                                    else if ((node16.ChildNodes.Item(i).ChildNodes.Item(7).InnerText.Length == 2) && (node16.ChildNodes.Item(i).ChildNodes.Count > 9))
                                    {
                                        string str87 = node16.ChildNodes.Item(i).ChildNodes.Item(7).InnerText;
                                        if (str87.ToString().Equals("01"))
                                        {
                                            type01RowCount++;
                                        }
                                        if (str87.ToString().Equals("02"))
                                        {
                                            type02RowCount++;
                                        }
                                    }
                                }
                            }
                            XmlNode node17 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid/jmxxGridlb/jmfsDm");

                            // node18 is the first element named jmxxGrid anywhere in the reply,
                            // while the counting used the path taxML/jmxxGrid. They are the same
                            // node when the first jmxxGrid sits under taxML.
                            XmlNode node18 = document.GetElementsByTagName("jmxxGrid")[0];
                            XmlNode node19 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                            int num34 = node19.ChildNodes.Count;
                            // Index 0 becomes the total row. In this pass JmType 0 codes go from
                            // index 1 upward, and JmType 1 codes from 5 + (type01RowCount - 1). Example:
                            // type01RowCount = 2 puts the first "02" code at index 6.
                            list7[0].LC = 1;
                            list7[0].JmType = 0;
                            // Index 0 gets the literal text shown as both code and name. It is the
                            // only row whose JmxzMC changes from "0".
                            list7[0].JmxzDM = "合计";
                            list7[0].JmxzMC = "合计";
                            // jmType0Placed and jmType1Placed start at zero, so the first "01"
                            // code of this pass lands at index 1 and overwrites what the earlier
                            // pass put there.
                            int row = 0;
                            while (row < ssjmxzhzDmCount)
                            {
                                // Any error in one row, such as too few children or an index past
                                // the end of list7, is swallowed by the empty catch. The loop then
                                // goes on with the next row.
                                try
                                {

                                    // str88 is read before the length test. For a row with nine or
                                    // fewer children, Item(9) is null, the read throws, and the
                                    // empty catch drops that row.
                                    string str88 = node18.ChildNodes.Item(row).ChildNodes.Item(9).InnerText;

                                    // Unlike the counting pass, these four checks are not
                                    // exclusive. A row with two-character text at more than one of
                                    // positions 9, 8, 7 and 6 writes once per match, and each
                                    // write takes a new slot.
                                    if ((node18.ChildNodes.Item(row).ChildNodes.Item(9).InnerText.Length == 2) && (node18.ChildNodes.Item(row).ChildNodes.Count > 9))
                                    {

                                        if (str88.ToString().Equals("01"))
                                        {
                                            XmlNode node20 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                                            // For a type at child 9, the code is read from child
                                            // 12, three positions on. The branches for positions 8
                                            // and 6 follow the same rule and read children 11 and
                                            // 9.
                                            string str = node20.ChildNodes.Item(row).ChildNodes.Item(12).InnerText.ToString();
                                            list7[jmType0Placed + 1].JmxzDM = str.ToString();
                                            list7[jmType0Placed + 1].JmType = 0;
                                            jmType0Placed++;
                                        }

                                        if (str88.ToString().Equals("02"))
                                        {
                                            XmlNode node21 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                                            string str = node21.ChildNodes.Item(row).ChildNodes.Item(12).InnerText.ToString();
                                            // Example: type01RowCount = 1 puts the first "02" code
                                            // of this pass at index 5 and the next one at index 6.
                                            list7[5 + (type01RowCount - 1) + jmType1Placed].JmxzDM = str.ToString();
                                            list7[5 + (type01RowCount - 1) + jmType1Placed].JmType = 1;
                                            jmType1Placed++;
                                        }

                                    }
                                    if ((node18.ChildNodes.Item(row).ChildNodes.Item(8).InnerText.Length == 2) && (node18.ChildNodes.Item(row).ChildNodes.Count > 9))
                                    {
                                        str88 = node18.ChildNodes.Item(row).ChildNodes.Item(8).InnerText;

                                        if (str88.ToString().Equals("01"))
                                        {
                                            XmlNode node20 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                                            string str = node20.ChildNodes.Item(row).ChildNodes.Item(11).InnerText.ToString();
                                            list7[jmType0Placed + 1].JmxzDM = str.ToString();
                                            list7[jmType0Placed + 1].JmType = 0;
                                            jmType0Placed++;
                                        }

                                        if (str88.ToString().Equals("02"))
                                        {
                                            XmlNode node21 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                                            string str = node21.ChildNodes.Item(row).ChildNodes.Item(11).InnerText.ToString();
                                            list7[5 + (type01RowCount - 1) + jmType1Placed].JmxzDM = str.ToString();
                                            list7[5 + (type01RowCount - 1) + jmType1Placed].JmType = 1;
                                            jmType1Placed++;
                                        }

                                    }
                                    if ((node18.ChildNodes.Item(row).ChildNodes.Item(7).InnerText.Length == 2) && (node18.ChildNodes.Item(row).ChildNodes.Count > 9))
                                    {
                                        str88 = node18.ChildNodes.Item(row).ChildNodes.Item(7).InnerText;
                                        string str90 = node18.ChildNodes.Item(row).ChildNodes.Item(8).InnerText;
                                        if (str90.ToString().Equals("01"))
                                        {
                                            XmlNode node20 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                                            string str = node20.ChildNodes.Item(row).ChildNodes.Item(10).InnerText.ToString();
                                            list7[jmType0Placed + 1].JmxzDM = str.ToString();
                                            list7[jmType0Placed + 1].JmType = 0;
                                            jmType0Placed++;
                                        }

                                        if (str90.ToString().Equals("02"))
                                        {
                                            XmlNode node21 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                                            string str = node21.ChildNodes.Item(row).ChildNodes.Item(10).InnerText.ToString();
                                            list7[5 + (type01RowCount - 1) + jmType1Placed].JmxzDM = str.ToString();
                                            list7[5 + (type01RowCount - 1) + jmType1Placed].JmType = 1;
                                            jmType1Placed++;
                                        }

                                    }
                                    if ((node18.ChildNodes.Item(row).ChildNodes.Item(6).InnerText.Length == 2) && (node18.ChildNodes.Item(row).ChildNodes.Count > 9))
                                    {
                                        string str90 = node18.ChildNodes.Item(row).ChildNodes.Item(6).InnerText;
                                        if (str90.ToString().Equals("01"))
                                        {
                                            XmlNode node20 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                                            string str = node20.ChildNodes.Item(row).ChildNodes.Item(9).InnerText.ToString();
                                            list7[jmType0Placed + 1].JmxzDM = str.ToString();
                                            list7[jmType0Placed + 1].JmType = 0;
                                            jmType0Placed++;
                                        }

                                        if (str90.ToString().Equals("02"))
                                        {
                                            XmlNode node21 = XmlOpr.GetNodeByPath(document, "taxML/jmxxGrid");
                                            string str = node21.ChildNodes.Item(row).ChildNodes.Item(9).InnerText.ToString();
                                            list7[5 + (type01RowCount - 1) + jmType1Placed].JmxzDM = str.ToString();
                                            list7[5 + (type01RowCount - 1) + jmType1Placed].JmType = 1;
                                            jmType1Placed++;
                                        }

                                    }
                                }
                                catch { }
                                // row advances after the catch, so a failing row is skipped and
                                // the loop does not stall on it.
                                row++;

                            }
                            // This save leaves list7 in its final state for this fetch, under the
                            // same bsy6.BXH as the first save.
                            BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(bsy6.BXH, list7);
                        }
                    }
                    // ygzsfqybbBz is read by path under sbZzsybnsrqtxxVO. The trimmed text is
                    // compared exactly, so a lower-case "y" counts as not set.
                    XmlNode nodeSingle = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrqtxxVO/ygzsfqybbBz");
                    // Only a trimmed "Y" turns on Y001 and builds this schedule. A missing node or
                    // any other value sets Y001 to N.
                    if ((nodeSingle != null) && (nodeSingle.InnerText.Trim() == "Y"))
                    {
                        // Y001 is written before list15 is built, so it stays Y even if building
                        // or saving list15 throws.
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.Y001启用月工资录入发行, "Y");
                        List<OD_ZZ_Ygzsffx> list15 = new List<OD_ZZ_Ygzsffx>();
                        // Keyed to the month period string even when B013 chose the quarter above.
                        OD_BB_BSY bsy10 = this.GetBsy(OD_SB_Date.MonthStringL, 0x75);
                        list8 = document.GetElementsByTagName("sbYgzsffxmxbqcsxxGrid");
                        // node34 gives the row count that sizes list15. Each row's values are then
                        // read through a fresh tag lookup.
                        XmlNode node34 = XmlOpr.GetNodeByPath(document, "taxML/sbYgzsffxmxbqcsxxGrid");
                        int ygzRowCount = node34.ChildNodes.Count;
                        // One row more than the grid: row 0 stays all zero, and response row i - 1
                        // fills row i. Example: three grid rows give four rows with LC 1 to 4.
                        for (int i = 0; i < ygzRowCount + 1; i++)
                        {
                            // Every row starts with an empty code and name and zero amounts. Row 0
                            // is never filled from the reply.
                            OD_ZZ_Ygzsffx item = new OD_ZZ_Ygzsffx();
                            item.BXH = bsy10.BXH;
                            item.LC = i + 1;
                            item.XMDM = "";
                            item.XMMC = "";
                            item.ZzSlOrZsl = 0.0M;
                            item.YysSl = 0.0M;
                            item.ZZ_Bhsxse = 0.0M;
                            item.ZZ_Xxse = 0.0M;
                            item.ZZ_Jshj = 0.0M;
                            item.ZZ_Bqsjkcje = 0.0M;
                            item.ZZ_KchHsxse = 0.0M;
                            item.ZZ_KchXxse = 0.0M;
                            item.ZZ_Ynse = 0.0M;
                            item.YY_Qcye = 0.0M;
                            item.YY_Bqfse = 0.0M;
                            item.YY_Bqykcje = 0.0M;
                            item.YY_Bqsjkcje = 0.0M;
                            item.YY_Qmye = 0.0M;
                            item.YY_Ysyye = 0.0M;
                            item.YY_Ynse = 0.0M;
                            list15.Add(item);
                        }
                        // The rows are filled from the reply only when the tag lookup finds the
                        // grid.
                        if (list8[0] != null)
                        {
                            // The bound matches the sizing loop: i runs up to ygzRowCount, and row
                            // i reads reply row i - 1.
                            for (int i = 0; i < ygzRowCount + 1; i++)
                            {
                                XmlNodeList list18 = document.GetElementsByTagName("sbYgzsffxmxbqcsxxGrid");
                                if (i == 0)
                                {
                                    // Row 0 is rewritten with GetDecimalFromCellText of "0" for
                                    // each amount, and XMMC keeps the empty text it was created
                                    // with.
                                    list15[i].XMDM = "";
                                    list15[i].ZzSlOrZsl = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].YysSl = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].ZZ_Bhsxse = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].ZZ_Xxse = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].ZZ_Jshj = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].ZZ_Bqsjkcje = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].ZZ_KchHsxse = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].ZZ_KchXxse = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].ZZ_Ynse = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].YY_Qcye = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].YY_Bqfse = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].YY_Bqykcje = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].YY_Bqsjkcje = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].YY_Qmye = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].YY_Ysyye = OD_DataConvert.GetDecimalFromCellText("0");
                                    list15[i].YY_Ynse = OD_DataConvert.GetDecimalFromCellText("0");
                                }
                                else
                                {
                                    string str98 = "";
                                    string str99 = "";
                                    // str100 starts empty for every row, so a code with no entry
                                    // in the lookup file gives an empty XMMC.
                                    string str100 = "";
                                    // The lookup file is loaded from the application folder again
                                    // for every row. ChildNodes[1] is taken as its root, so the
                                    // file is read as having one node before the root. Each
                                    // entry's first attribute is compared with XMDM, and its
                                    // second attribute supplies the name.
                                    string filename = Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_DM_ZzSffxSl.xml");

                                    XmlDocument document2 = new XmlDocument();
                                    // Load throws if the file is missing or is not well-formed
                                    // XML. That ends in the outer catch after Y001 has already
                                    // been set to Y.
                                    document2.Load(filename);
                                    // Reply row i - 1 fills list row i. Child 2 becomes XMDM, and
                                    // that value is what the lookup file is searched for.
                                    string str101 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(2).InnerText;
                                    string str102 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(3).InnerText;
                                    string str103 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(4).InnerText;
                                    string str104 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(5).InnerText;
                                    string str105 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(6).InnerText;
                                    string str106 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(7).InnerText;
                                    string str107 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(8).InnerText;
                                    string str108 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(9).InnerText;
                                    string str109 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(10).InnerText;
                                    string str110 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(11).InnerText;
                                    string str111 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(12).InnerText;
                                    string str112 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(13).InnerText;
                                    string str113 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(14).InnerText;
                                    string str114 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(15).InnerText;
                                    string str115 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(0x10).InnerText;
                                    string str116 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(0x11).InnerText;
                                    string str117 = list18[0].ChildNodes.Item(i - 1).ChildNodes.Item(0x12).InnerText;
                                    list15[i].XMDM = str101;
                                    // The loop has no break, so every entry is checked and, if a
                                    // code appears twice in the file, the last match decides the
                                    // name. Example: an entry with attributes "A1" and "Name"
                                    // matching XMDM "A1" gives XMMC "A1 Name".
                                    for (int k = 0; k < document2.ChildNodes[1].ChildNodes.Count; k++)
                                    {
                                        str98 = document2.ChildNodes[1].ChildNodes[k].Attributes[0].InnerText;
                                        str99 = document2.ChildNodes[1].ChildNodes[k].Attributes[1].InnerText;
                                        //#152065
                                        if (str98 == str101)
                                        {
                                            str100 = str98  + " "+  str99;
                                        }
                                    }
                                    list15[i].XMMC = str100;
                                    // From each response row only the code, the name and children
                                    // 3, 4 and 16 are kept; the other values stay zero.
                                    list15[i].ZzSlOrZsl = OD_DataConvert.GetDecimalFromCellText(str102);
                                    list15[i].YysSl = OD_DataConvert.GetDecimalFromCellText(str103);
                                    // str115 comes from child 0x10, 16.
                                    list15[i].YY_Qcye = OD_DataConvert.GetDecimalFromCellText(str115);
                                }
                            }
                        }
                        // list15 is saved under bsy10.BXH, which was looked up with code 0x75,
                        // 117, and the month period string.
                        BLLFactory.BLLInstance.CreateOD_ZZ_Ygzsffx().DeleteAddTran(bsy10.BXH, list15);
                    }
                    else
                    {
                        // Any other ygzsfqybbBz value, or a missing node, writes N and leaves the
                        // list15 schedule untouched.
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.Y001启用月工资录入发行, "N");
                    }
                    //判断是否显示增值税优惠政策应用率问卷
                    XmlNode jmjjdj = XmlOpr.GetNodeByPath(document, "taxML/sbZzsybnsrqtxxVO/jjdjBz");
                    // A missing node or any value other than a trimmed "Y" writes N, so X05 is
                    // rewritten on every successful fetch.
                    if (jmjjdj != null && jmjjdj.InnerText.Trim() == "Y")
                    {
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.X05增值税优惠政策应用率问卷显示, "Y");
                    }
                    else
                    {
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.X05增值税优惠政策应用率问卷显示, "N");
                    }
                }
                else
                {
                    // On failure no schedule is saved and only the response text is logged. The
                    // duplicate-filing check below still runs on that text.
                    Log.Error(result.Value);
                }

                //已申报时取已申报的数据
                if (result.Value.Contains("重复申报"))
                {
                    XmlDocument gzDocument = new XmlDocument { XmlResolver = null };
                    // sssqq and sssqz hold the start and end dates that go into both request
                    // templates.
                    string sssqq = "";
                    string sssqz = "";
                    // Same period choice as at the top, so the lookup and the fetch cover the
                    // dates the init call used.
                    if (config.GetValue(EnumOD_SB_Config.B013业务代码) == "30")
                    {
                        sssqq = OD_SB_Date.SeasonStartString;
                        sssqz = OD_SB_Date.SeasonEndString;
                    }
                    else
                    {
                        sssqq = OD_SB_Date.MonthStartString;
                        sssqz = OD_SB_Date.MonthEndString;
                    }
                    // The lookup request is built from a template file in the application folder.
                    // A missing file makes Load throw into the outer catch.
                    gzDocument.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                    string gzRequest = gzDocument.InnerXml.ToString();
                    // The templates carry ---name--- placeholders filled by plain text
                    // replacement. The same form code goes into both requests.
                    gzRequest = gzRequest.Replace("---sssqq---", sssqq);
                    gzRequest = gzRequest.Replace("---sssqz---", sssqz);
                    gzRequest = gzRequest.Replace("---yzpzzldm---", "BDA0610606");
                    // SB_Sbuuidcx is called with the filled template and GetYJN. On success its
                    // reply must contain taxML/nsrxxVO for the reads below.
                    FxResult uuidResult = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, gzRequest, this.GetYJN());
                    if (uuidResult.Flag)
                    {
                        // The lookup reply replaces gzDocument and is parsed with the resolver
                        // cleared, as the first reply was.
                        gzDocument = new XmlDocument { XmlResolver = null, InnerXml = uuidResult.Value.ToString() };
                        XmlNode nsrxxNode = XmlOpr.GetNodeByPath(gzDocument, "taxML/nsrxxVO");
                        // The first two children of nsrxxVO are read by position as pzxh, then
                        // sbuuid, so their order in the response matters.
                        string pzxh = nsrxxNode.ChildNodes.Item(0).InnerText;
                        string sbuuid = nsrxxNode.ChildNodes.Item(1).InnerText;
                        // Load replaces the whole content of gzDocument, so the lookup response is
                        // gone after this line.
                        gzDocument.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10000Request.xml"));
                        string initRequest = gzDocument.InnerXml.ToString();
                        // djxh comes from the company record in PublicInfo.Sys_Comp, the same
                        // record whose NSRSBH keys Y004.
                        initRequest = initRequest.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh.ToString());
                        initRequest = initRequest.Replace("---skssqq---", sssqq);
                        initRequest = initRequest.Replace("---skssqz---", sssqz);
                        // sbsxDm1 and yzpzzlDm get fixed literals and xzqhszDm becomes empty, so
                        // only the dates, djxh, pzxh and sbuuid vary between calls.
                        initRequest = initRequest.Replace("---sbsxDm1---", "11");
                        initRequest = initRequest.Replace("---yzpzzlDm---", "BDA0610606");
                        initRequest = initRequest.Replace("---pzxh---", pzxh);
                        initRequest = initRequest.Replace("---sbuuid---", sbuuid);
                        initRequest = initRequest.Replace("---xzqhszDm---", "");
                        // This call names its service with a literal string rather than an
                        // FxServiceID member, and passes GetYJN as the lookup call did.
                        FxResult initResult = new FxSoap().RunSbNew("SJJZ.SB.sbInit.GzZzsybnsr", initRequest, this.GetYJN());
                        // Only a successful fetch reaches the import. A failed lookup or fetch
                        // leaves whatever the init path stored.
                        if (initResult.Flag)
                        {
                            // ImportVatReturn gets the raw reply and the literal "zzsyb". Its
                            // outcome is not checked here and does not change the value returned.
                            this.ImportVatReturn(initResult.Value, "zzsyb");
                        }
                    }
                }
                // Returns the first init result, not the outcome of the filed-return import, so a
                // caller sees the same Flag and Value either way.
                return result;
            }
            catch (Exception exception)
            {
                // The exception object goes to the log, and only its Message goes to the caller.
                Log.Error(exception);
                // Every step above ends here on error. This method does not undo saves made before
                // the throw, so a failure part way through can leave some schedules updated and
                // others not.
                return new FxResult { Flag = false, Value = exception.Message };
            }
        }

        #endregion
    }
}
