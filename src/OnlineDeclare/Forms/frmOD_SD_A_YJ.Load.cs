/*
 * Builds the list of report tables shown for a monthly or quarterly declaration, then fills a
 * chosen table's spreadsheet sheet from stored records. LoadOD_XMLFileInfo rebuilds the shared
 * pubXMLFileLst from a base table set and narrows it by a config value, the period end, company
 * flags and a server-side selection. Load_SB_Data needs that list, and it needs the entry's
 * IsLoadXML to have been set to true elsewhere. It finds the sheet whose Tag matches the BDH and
 * passes it to one loader. Each loader shown reads a header record by NSRSBH, table key and pubSQ,
 * sets the formula toggle from SFGSJY, and writes detail records into fixed cell positions.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Ionic.Zip;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
  public partial class frmOD_SD_A_YJ:Form, IFormState, IOD_SB_DeclareState,IFinalGetData
    {

      #region 网络报表 企所得税月季度

      /// <summary>
      /// 加载OD_XMLFileInfo
      /// </summary>
      private void LoadOD_XMLFileInfo()
      {

        // The list is shared with Load_SB_Data and other members, so it is cleared first and every
        // call rebuilds it from scratch.
        this.pubXMLFileLst.Clear();
        // Base set keyed by EnumOD_SB_XML.申报表附表1; every later step in this method only adds to or
        // narrows this list.
        var od_BB_BXXLst = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_XML.申报表附表1);

        // strSQQ stays empty when pubSQ matches neither the month string nor the season string,
        // and then the apportionment block below is skipped.
        string strSQQ = "";
        if (pubSQ == OD_SB_Date.MonthString)
        {
          strSQQ = OD_SB_Date.MonthEndString;
        }
        else if (pubSQ == OD_SB_Date.SeasonString)
        {
          strSQQ = OD_SB_Date.SeasonEndString;
        }
        //临时逻辑
        if (!string.IsNullOrEmpty(strSQQ))
        {
          // Apportionment tables are added only when the period end is on or before the fixed
          // cutoff date compared here.
          if (OD_DataConvert.GetDatetimeFromCellText2(strSQQ) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
          {
            // SD_SFFZJG 0 adds nothing. 1 adds the 总机构会计分摊 set and 2 adds the 分支机构会计分摊 set. Any
            // other nonzero value adds the empty list.
            if (PublicInfo.Sys_Comp.SD_SFFZJG != 0)
            {
              var od_BB_BXXLSTemp = new List<OD_BB_BXX>();
              switch (PublicInfo.Sys_Comp.SD_SFFZJG)
              {
                case 1:
                  od_BB_BXXLSTemp = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_XML.总机构会计分摊);
                  break;
                case 2:
                  od_BB_BXXLSTemp = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_XML.分支机构会计分摊);
                  break;
              }

              od_BB_BXXLst.AddRange(od_BB_BXXLSTemp);
            }

          }
        }


        // The config value is read once and drives two filters. Any value other than "1" drops BDH
        // 520, and "2" then keeps only BDH 515 and 516. Example: with "2", 520 is removed first
        // and the list is then cut to 515/516.
        var dynConfigValue = new OD_SB_Config().GetValue(EnumOD_SB_Config.电元审表案);
        var isDYNSBAB = (dynConfigValue == "1") ? true : false;
        if (isDYNSBAB == false)
        {
          for (int i = 0; i < od_BB_BXXLst.Count; i++)
          {
            // Drops entries with BDH 520 while walking the list by index.
            if (od_BB_BXXLst[i].BDH == 520)
            {
              od_BB_BXXLst.Remove(od_BB_BXXLst[i]);
            }
          }
        }

        var isDYNPingSBAB = (dynConfigValue == "2") ? true : false;
        if (isDYNPingSBAB == true)
        {
          var od_BB_BXXLSTemp = new List<OD_BB_BXX>();
          for (int i = 0; i < od_BB_BXXLst.Count; i++)
          {
            if (od_BB_BXXLst[i].BDH == 515 || od_BB_BXXLst[i].BDH == 516)
            {
              od_BB_BXXLSTemp.Add(od_BB_BXXLst[i]);
            }

          }
          od_BB_BXXLst = od_BB_BXXLSTemp;
        }

        // Sorting by OrderNo here fixes the order that pubXMLFileLst keeps, because the later
        // Except and the build loop both preserve sequence order.
        od_BB_BXXLst = od_BB_BXXLst.OrderBy(r => r.OrderNo).ToList();


        //月度\季度 相互屏蔽
        var od_BB_BXX_OtherSQLSTemp = new List<OD_BB_BXX>();
        if (pubSQ == OD_SB_Date.MonthString)
        {
          // If the month end is null, or falls after the cutoff, the else branch runs. It excludes
          // the main table and attachments 1–3 instead of the four detail tables.
          var dateStringValue = OD_SB_Date.MonthEndString;
          if (dateStringValue != null && OD_DataConvert.GetDatetimeFromCellText2(dateStringValue) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
          {
            for (int i = 0; i < od_BB_BXXLst.Count; i++)
            {
              if (od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.固定资产加速折旧优惠明细表) ||
                    od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.减免所得税优惠明细表) ||
                    od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.免税技术所得减免优惠明细表) ||
                    od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.电元纳税申报A类))
              {
                od_BB_BXX_OtherSQLSTemp.Add(od_BB_BXXLst[i]);
              }
            }
          }
          else
          {
            for (int i = 0; i < od_BB_BXXLst.Count; i++)
            {
              if (od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.申报表主表) ||
                    od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.附表1_收入) ||
                    od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.附表2_成本) ||
                    od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.附表3_期间费用))
              {
                od_BB_BXX_OtherSQLSTemp.Add(od_BB_BXXLst[i]);
              }
            }
          }
        }

        if (pubSQ == OD_SB_Date.SeasonString)
        {
          // Same split as the month case, judged by the season end.
          var dateStringValue = OD_SB_Date.SeasonEndString;
          if (dateStringValue != null && OD_DataConvert.GetDatetimeFromCellText2(dateStringValue) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
          {
            for (int i = 0; i < od_BB_BXXLst.Count; i++)
            {
              if (od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.固定资产加速折旧优惠明细表)
                  || od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.减免所得税优惠明细表)
                  || od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.免税技术所得减免优惠明细表) || od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.电元纳税申报A类))
              {
                od_BB_BXX_OtherSQLSTemp.Add(od_BB_BXXLst[i]);
              }
            }
          }
          else
          {
            for (int i = 0; i < od_BB_BXXLst.Count; i++)
            {
              if (od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.申报表主表) ||
                od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.附表1_收入) ||
                od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.附表2_成本) ||
                od_BB_BXXLst[i].BDH == ((int)EnumOD_SB_XML.附表3_期间费用))
              {
                od_BB_BXX_OtherSQLSTemp.Add(od_BB_BXXLst[i]);
              }
            }
          }
        }

        // Except compares with the type's own equality and also yields each element once, so
        // repeated equal entries collapse to one.
        od_BB_BXXLst = od_BB_BXXLst.Except(od_BB_BXX_OtherSQLSTemp).ToList();

        for (int i = 0; i < od_BB_BXXLst.Count; i++)
        {
          // A new entry starts visible only if IsMust is 1. Both load flags start false.
          // PathAbsolute joins the startup folder's OnlineDeclare\BBBY subfolder with XmlPath, and
          // a rooted XmlPath replaces that folder.
          var od_BB_BXXFN = new OD_XMLFileInfoEx
          {
            OD_BB_BXX = od_BB_BXXLst[i],
            PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", od_BB_BXXLst[i].XmlPath),
            IsMust = (od_BB_BXXLst[i].IsMust == 1) ? true : false,
            IsVisible = (od_BB_BXXLst[i].IsMust == 1) ? true : false,
            IsLoadXML = false,
            IsLoadData = false
          };

          this.pubXMLFileLst.Add(od_BB_BXXFN);
        }

        // For QYDM 22, only the first 保险资金使用情况明细表 entry is removed. The break is required because
        // removing from a List inside foreach makes the next iteration throw.
        if (PublicInfo.Sys_Comp.QYDM == 22)
        {
          foreach (var item in pubXMLFileLst)
          {
            if (item.OD_BB_BXX.BDH == ((int)EnumOD_SB_XML.保险资金使用情况明细表))
            {
              pubXMLFileLst.Remove(item);
              break;
            }
          }
        }

        // QYDM 23 gets the same single removal as QYDM 22.
        if (PublicInfo.Sys_Comp.QYDM == 23)
        {
          foreach (var item in pubXMLFileLst)
          {
            if (item.OD_BB_BXX.BDH == ((int)EnumOD_SB_XML.保险资金使用情况明细表))
            {
              pubXMLFileLst.Remove(item);
              break;
            }
          }
        }

        //根据服务器的返回值来控制报表是否显示
        var od_BB_BXXSelLst = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_XML.申报表附表1, pubSQ);

        // The server's selection list for this taxpayer and period gets the same config and period
        // filters. This keeps it from making tables visible that the rules above would exclude.
        if (isDYNSBAB == false)
        {
          for (int i = 0; i < od_BB_BXXSelLst.Count; i++)
          {
            if (od_BB_BXXSelLst[i].BDH == 520)
            {
              od_BB_BXXSelLst.Remove(od_BB_BXXSelLst[i]);
            }
          }
        }

        if (isDYNPingSBAB == true)
        {
          var od_BB_BXXLSTemp = new List<OD_BB_BXXSel>();
          for (int i = 0; i < od_BB_BXXSelLst.Count; i++)
          {
            if (od_BB_BXXSelLst[i].BDH == 515 || od_BB_BXXSelLst[i].BDH == 516)
            {
              od_BB_BXXLSTemp.Add(od_BB_BXXSelLst[i]);
            }

          }
          od_BB_BXXSelLst = od_BB_BXXLSTemp;
        }

        // Same month/season exclusion as above, applied to the selection list's BDH values.
        var od_BB_BXXSelOtherSQLSTemp = new List<OD_BB_BXXSel>();
        if (pubSQ == OD_SB_Date.MonthString)
        {
          var dateStringValue = OD_SB_Date.MonthEndString;
          if (dateStringValue != null && OD_DataConvert.GetDatetimeFromCellText2(dateStringValue) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
          {
            for (int i = 0; i < od_BB_BXXSelLst.Count; i++)
            {
              if (od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.固定资产加速折旧优惠明细表) ||
                    od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.减免所得税优惠明细表) ||
                    od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.免税技术所得减免优惠明细表) ||
                    od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.电元纳税申报A类))
              {
                od_BB_BXXSelOtherSQLSTemp.Add(od_BB_BXXSelLst[i]);
              }
            }
          }
          else
          {
            for (int i = 0; i < od_BB_BXXSelLst.Count; i++)
            {
              if (od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.申报表主表) ||
                    od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.附表1_收入) ||
                    od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.附表2_成本) ||
                    od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.附表3_期间费用))
              {
                od_BB_BXXSelOtherSQLSTemp.Add(od_BB_BXXSelLst[i]);
              }
            }
          }
        }


        if (pubSQ == OD_SB_Date.SeasonString)
        {
          var dateStringValue = OD_SB_Date.SeasonEndString;
          if (dateStringValue != null && OD_DataConvert.GetDatetimeFromCellText2(dateStringValue) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
          {

            for (int i = 0; i < od_BB_BXXSelLst.Count; i++)
            {
              if (od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.固定资产加速折旧优惠明细表)
                  || od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.减免所得税优惠明细表)
                  || od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.免税技术所得减免优惠明细表) || od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.电元纳税申报A类))
              {
                od_BB_BXXSelOtherSQLSTemp.Add(od_BB_BXXSelLst[i]);
              }
            }
          }
          else
          {
            for (int i = 0; i < od_BB_BXXSelLst.Count; i++)
            {
              if (od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.申报表主表) ||
                od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.附表1_收入) ||
                od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.附表2_成本) ||
                od_BB_BXXSelLst[i].BDH == ((int)EnumOD_SB_XML.附表3_期间费用))
              {
                od_BB_BXXSelOtherSQLSTemp.Add(od_BB_BXXSelLst[i]);
              }
            }
          }
        }


        // Selection entries in the excluded group are removed before matching, with the same
        // distinct behaviour of Except.
        od_BB_BXXSelLst = od_BB_BXXSelLst.Except(od_BB_BXXSelOtherSQLSTemp).ToList();


        // Each remaining selected BDH turns on IsVisible for the first pubXMLFileLst entry with
        // that BDH. This step only reveals tables and never hides one. Selections with no matching
        // entry, such as tables removed earlier, have no effect.
        for (int i = 0; i < od_BB_BXXSelLst.Count; i++)
        {
          for (int j = 0; j < pubXMLFileLst.Count; j++)
          {
            if (od_BB_BXXSelLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
            {
              pubXMLFileLst[j].IsVisible = true;
              break;
            }
          }
        }

      }

      /// <summary>
      /// 加载数据
      /// </summary>
      /// <param name="inBDH"></param>
      private void Load_SB_Data(int inBDH)
      {
        // If several sheets carry the Tag, the last match is used. If none does, viewTemp stays a
        // new detached SheetView, and the loader's writes never reach fpSpread1.
        SheetView viewTemp = new SheetView();
        for (int i = 0; i < fpSpread1.Sheets.Count; i++)
        {
          if (((int)fpSpread1.Sheets[i].Tag) == inBDH)
          {
            viewTemp = fpSpread1.Sheets[i];
          }
        }
        // Loading data for a table whose XML has not been marked loaded is refused with an
        // exception. A BDH missing from the list passes this check.
        for (int i = 0; i < pubXMLFileLst.Count; i++)
        {
          if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
          {
            if (pubXMLFileLst[i].IsLoadXML == false)
            {
              throw new Exception("没有有加载XML");
            }
          }
        }
        // IsLoadData makes the load happen once per entry. The flag is set before the loader runs,
        // so a loader that throws still leaves the entry marked and later calls return early.
        for (int i = 0; i < pubXMLFileLst.Count; i++)
        {
          if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
          {
            if (pubXMLFileLst[i].IsLoadData == true)
            {
              return;
            }

            pubXMLFileLst[i].IsLoadData = true;
            break;
          }
        }
      // Separate ifs pick the loader by BDH. A BDH that matches none leaves the sheet as it is,
      // apart from the flag already set.
      if(inBDH == ((int)EnumOD_SB_XML.申报表主表)){
        Load_SDS_SBBA((SheetView)viewTemp);
      }
        if (inBDH == ((int)EnumOD_SB_XML.保险资金使用情况明细表))
        {
          Load_SDS_KJBG((SheetView)viewTemp);
        }
      if(inBDH == ((int)EnumOD_SB_XML.总机构分配表)){
        Load_SDS_ZJG_JGFP((SheetView)viewTemp);
      }
        if (inBDH == ((int)EnumOD_SB_XML.分支机构分配表))
        {
          Load_SDS_FZJG_JGFP((SheetView)viewTemp);
        }
        if (inBDH == ((int)EnumOD_SB_XML.附表1_收入))
        {
          Load_SDS_FB1((SheetView)viewTemp);
        }
        if (inBDH == ((int)EnumOD_SB_XML.附表2_成本))
        {
          Load_SDS_FB2((SheetView)viewTemp);
        }

        if (inBDH == ((int)EnumOD_SB_XML.附表3_期间费用))
        {
          Load_SDS_FB3((SheetView)viewTemp);
        }
        if (inBDH == ((int)EnumOD_SB_XML.电元纳税申报表))
        {
          Load_SDS_DYNSBAB((SheetView)viewTemp);
        }

        if (inBDH == ((int)EnumOD_SB_XML.电元纳税申报A类))
        {
          //显示申报表主表（A适用）数据-1
          LoadOD_SD_YJA_ZB_YJNSSBB((SheetView)viewTemp);
        }
        if (inBDH == ((int)EnumOD_SB_XML.免税技术所得减免优惠明细表))
        {
          LoadOD_SD_YJA_MSJJSDJMYHMXB((SheetView)viewTemp);
        }
        if (inBDH == ((int)EnumOD_SB_XML.减免所得税优惠明细表))
        {
          //显示减免所得税优惠明细表（A适用）数据-3
          LoadOD_SD_YJA_JMSDSYHMXB((SheetView)viewTemp);
        }
        if (inBDH == ((int)EnumOD_SB_XML.固定资产加速折旧优惠明细表))
        {
          //显示固定资产加速折旧（摊销）优惠明细表（A适用）数据-4
          LoadOD_SD_YJA_GDZCJSZJYHMXB((SheetView)viewTemp);
        }

        if (inBDH == ((int)EnumOD_SB_XML.跨省市总分机构企业年度一级分机构企业所得税预分缴比例表))
        {
          //显示A类分支机构分类（一级分机构）企业所得税比例表-19
          LoadOD_SD_YJA_FZJG_HZNSFZJGFPB((SheetView)viewTemp);
        }
      }

      /// <summary>
      /// 分支机构会计分摊表
      /// </summary>
      /// <param name="sv"></param>
      private void Load_SDS_FZJG_JGFP(SheetView sv)
      {

        // Row 1 of the allocation sheet shows the period span text.
        sv.Cells[1, 0].Text = pubSQSpanString;
        var sqq = pubSQ;
        // The header row for this taxpayer, table key and period decides whether saved data
        // exists. Its BXH links to the detail records.
        var od_sb_YJFZJG = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,(int)EnumOD_SB_XML.分支机构分配表,sqq);
        if (od_sb_YJFZJG != null)
        {
          // SFGSJY 1 turns the formula toggle on and any other value turns it off. The handler is
          // called directly with nulls so the toggle's state is applied at once.
          if (od_sb_YJFZJG.SFGSJY == 1)
          {
            tsbFormula.Checked = true;
            tsbFormula_CheckedChanged(null, null);
          }
          else
          {
            tsbFormula.Checked = false;
            tsbFormula_CheckedChanged(null, null);
          }


          // Detail records are fetched with a string filter on the header's BXH.
          var lst = BLLFactory.BLLInstance.CreateOD_SD_FZJG_YJ_FPB().GetModelList("BXH = " + od_sb_YJFZJG.BXH);
          // The sheet grows by Count − 2 lines before writing. Example: 5 records give 3
          // AddLineFPB calls, and the records land in sheet rows 7–11.
          for (int i = 0; i < lst.Count - 2; i++)
          {
            this.AddLineFPB();
          }
          for (int i = 0; i < lst.Count; i++)
          {
            // The last record acts as the totals row. It gets no identifier or name cells, but its
            // amounts are written in its row and its header fields go to rows 2 and 4 below.
            if (i != (lst.Count - 1))
            {
              sv.Cells[i + 7, 1].Text = lst[i].NSRSBH.ToString();
              sv.Cells[i + 7, 2].Text = lst[i].FZJGMC.ToString();
            }
            sv.Cells[i + 7, 4].Text = lst[i].SRZE.ToString();
            sv.Cells[i + 7, 6].Text = lst[i].GZZE.ToString();
            sv.Cells[i + 7, 8].Text = lst[i].ZCZE.ToString();
            sv.Cells[i + 7, 10].Text = lst[i].FPBL.ToString();
            sv.Cells[i + 7, 11].Text = lst[i].FPSE.ToString();
          }
          // An empty detail list makes this index −1 and the access throws.
          sv.Cells[4, 0].Text = lst[lst.Count - 1].ZJGNSRSBH.ToString();
          sv.Cells[2, 1].Text = lst[lst.Count - 1].ZJGNSRMC.ToString();
          sv.Cells[4, 2].Text = lst[lst.Count - 1].YNSSDE.ToString();
          sv.Cells[4, 4].Text = lst[lst.Count - 1].ZJGFTSDSE.ToString();
          sv.Cells[4, 8].Text = lst[lst.Count - 1].ZJGCZJZFPSDSE.ToString();
          sv.Cells[4, 10].Text = lst[lst.Count - 1].FZJGFTSDSE.ToString();
        }
        else
        {
          // With no saved header, the formula toggle is switched on and the template is left
          // unfilled.
          tsbFormula.Checked = true;
          tsbFormula_CheckedChanged(null, null);
        }
      }

      /// <summary>
      /// 预缴申报报告
      /// </summary>
      /// <param name="sv"></param>
      private void Load_SDS_SBBA(SheetView sv)
      {
        // Rows 2–4 carry the period span, taxpayer identifier and taxpayer name, whether or not
        // saved data exists.
        sv.Cells[2, 0].Text = pubSQSpanString;
        sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
        sv.Cells[4, 0].Text = string.Format("纳税人名称：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);

        var sqq = pubSQ;
        // Header lookup for the main table; its BXH keys the detail records read below.
        var od_sb_YJZZS = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_XML.申报表主表, sqq);
        if (od_sb_YJZZS != null)
        {
          if (od_sb_YJZZS.SFGSJY == 1)
          {
            tsbFormula.Checked = true;
            tsbFormula_CheckedChanged(null, null);
          }
          else
          {
            tsbFormula.Checked = false;
            tsbFormula_CheckedChanged(null, null);
          }

          var lst = BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + od_sb_YJZZS.BXH);

          //逻辑控制
          for (int i = 0; i < lst.Count; i++)
          {
            // Positions 0, 17, 24, 26 and 33 in the record list are not written as usual; only
            // position 33 writes its LJJE into column 3 via Value. Other records go to sheet row
            // LC + 5. Example: LC 2 fills row 7, column 3 with BQJE and column 4 with LJJE.
            if (!((i == 0) || (i == 17) || (i == 24) || i == 26 || i == 33))
            {
              // A cell whose template text contains "--" is left untouched, so those cells keep
              // their template text.
              if (!sv.Cells[lst[i].LC + 5, 3].Text.Contains("--"))
              {
                sv.Cells[lst[i].LC + 5, 3].Text = lst[i].BQJE.ToString();
              }
              if (!sv.Cells[lst[i].LC + 5, 4].Text.Contains("--"))
              {
                sv.Cells[lst[i].LC + 5, 4].Text = lst[i].LJJE.ToString();
              }
            }
            else
            {
              if (i == 33)
              {
                sv.Cells[lst[i].LC + 5, 3].Value = lst[i].LJJE.ToString();
              }
            }

          }
        }
        else
        {
          // Without saved data, formulas are switched on and LoadSQSJ is called to fill the sheet
          // instead.
          tsbFormula.Checked = true;
          tsbFormula_CheckedChanged(null, null);
          this.LoadSQSJ();
        }
        //逻辑控制

        if (PublicInfo.Sys_Comp.QYDM == 23)
        {
          // These locks act on fpSpread1.ActiveSheet, not on sv, so they reach whichever sheet is
          // active. Mode 1 passes 24–31, mode 2 passes 7–22 and 31–31, and mode 3 passes 7–29,
          // each with 3, 4. Other modes lock nothing.
          if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1)
          {
            FpSOperater.LockBlock(fpSpread1.ActiveSheet, 24, 31, 3, 4);
          }
          else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
          {
            //第7-22
            FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 22, 3, 4);
            //第31行
            FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 4);
          }
          else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3)
          {
            FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 4);
          }
        }
        else if (PublicInfo.Sys_Comp.QYDM == 22)
        {
          // For QYDM 22, modes 1 and 2 share the 31–31 call and mode 3 passes 7–29.
          if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1 || PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
          {
            //第31行
            FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 4);
          }
          else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3)
          {
            FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 4);
          }
        }
        /*总机构不适用分支机构篮
           分支机构不适用总机构蓝
         */

        //总机构不用
        if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
        {
          // SD_SFFZJG 1 locks 37–38. 2 locks 7–33 and 36. 0 adds no locks. These calls come on top
          // of any QYDM-based locks above.
          FpSOperater.LockBlock(this.fpSpread1.ActiveSheet, 37, 38, 3, 4);
        }
        if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
        {
          //分支机构不用
          FpSOperater.LockBlock(this.fpSpread1.ActiveSheet, 7, 33, 3, 4);
          FpSOperater.LockBlock(this.fpSpread1.ActiveSheet, 36, 36, 3, 4);
        }
      }

      /// <summary>
      /// 跨县市机构报告
      /// </summary>
      /// <param name="sv"></param>
      private void Load_SDS_KJBG(SheetView sv)
      {


        // Rows 1–3 show the period span, withholding agent name and identifier, whether or not
        // saved data exists.
        sv.Cells[1, 0].Text = pubSQSpanString;
        sv.Cells[3, 0].Text = string.Format("扣缴义务人名称：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
        sv.Cells[2, 0].Text = string.Format("扣缴义务人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
        var sqq = pubSQ;
        // Header lookup for the 保险资金使用情况明细表 table; its BXH keys the detail records below.
        var od_sb_KJBG = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_XML.保险资金使用情况明细表, sqq);

        if (od_sb_KJBG != null)
        {
          if (od_sb_KJBG.SFGSJY == 1)
          {
            tsbFormula.Checked = true;
            tsbFormula_CheckedChanged(null, null);
          }
          else
          {
            tsbFormula.Checked = false;
            tsbFormula_CheckedChanged(null, null);
          }


          var lst = BLLFactory.BLLInstance.CreateOD_SD_KJBGB_CZZS().GetModelList("BXH = " + od_sb_KJBG.BXH);

          // The sheet gets Count − 1 extra lines only when there are two or more records. Example:
          // 4 records give 3 AddLine02 calls; 0 or 1 record adds none.
          if (lst.Count > 1)
          {
            for (int i = 0; i < lst.Count - 1; i++)
            {
           
              this.AddLine02();
            }
          }

          // Each record fills sheet row LC + 6, columns 0–16. Any cell whose current text contains
          // "_" is skipped, so those cells keep their template text.
          for (int i = 0; i < lst.Count; i++)
          {
            if (!sv.Cells[lst[i].LC + 6, 0].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 0].Text = lst[i].NSRSBH;
            }
            if (!sv.Cells[lst[i].LC + 6, 1].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 1].Text = lst[i].NSRMC;
            }
            if (!sv.Cells[lst[i].LC + 6, 2].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 2].Text = lst[i].GJMC;
            }
            if (!sv.Cells[lst[i].LC + 6, 3].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 3].Text = lst[i].SDXMMC;
            }
            if (!sv.Cells[lst[i].LC + 6, 4].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 4].Text = lst[i].HTH;
            }
            if (!sv.Cells[lst[i].LC + 6, 5].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 5].Text = lst[i].HTMC;
            }
            if (!sv.Cells[lst[i].LC + 6, 6].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 6].Text = lst[i].QDRQ;
            }
            if (!sv.Cells[lst[i].LC + 6, 7].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 7].Text = lst[i].RMBJE.ToString();
            }
            if (!sv.Cells[lst[i].LC + 6, 8].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 8].Text = lst[i].WBMC;
            }
            if (!sv.Cells[lst[i].LC + 6, 9].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 9].Text = lst[i].WBJE.ToString();
            }
            if (!sv.Cells[lst[i].LC + 6, 10].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 10].Text = lst[i].HL.ToString();
            }
            if (!sv.Cells[lst[i].LC + 6, 11].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 11].Text = lst[i].ZRMB.ToString();
            }
            if (!sv.Cells[lst[i].LC + 6, 12].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 12].Text = lst[i].RMBHJ.ToString();
            }
            if (!sv.Cells[lst[i].LC + 6, 13].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 13].Text = lst[i].KCE.ToString();
            }
            if (!sv.Cells[lst[i].LC + 6, 14].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 14].Text = lst[i].YNSSDE.ToString();
            }
            if (!sv.Cells[lst[i].LC + 6, 15].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 15].Text = lst[i].SL.ToString();
            }
            if (!sv.Cells[lst[i].LC + 6, 16].Text.Contains("_"))
            {
              sv.Cells[lst[i].LC + 6, 16].Text = lst[i].KJSDE.ToString();
            }
            //逻辑控制

            fpSpread1.StopCellEditing();

          }



        }
        else
        {
          // Without a saved header, only the formula toggle is switched on; the rows stay as in
          // the template.
          tsbFormula.Checked = true;
          tsbFormula_CheckedChanged(null, null);

        }
      }


      /// <summary>
      /// Fills the head-office allocation sheet with the same layout as Load_SDS_FZJG_JGFP. It uses
      /// the 总机构分配表 header key and reads its details from the ZJG allocation records.
      /// </summary>
      private void Load_SDS_ZJG_JGFP(SheetView sv)
      {
        sv.Cells[1, 0].Text = pubSQSpanString;

        var sqq = pubSQ;
        // The header for this taxpayer, the 总机构分配表 key and the period; its BXH links the detail
        // records.
        var od_sb_YJZJG = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_XML.总机构分配表, sqq);

        if (od_sb_YJZJG != null)
        {
          // SFGSJY 1 switches the formula toggle on and any other value switches it off, applied
          // at once through the handler.
          if (od_sb_YJZJG.SFGSJY == 1)
          {
            tsbFormula.Checked = true;
            tsbFormula_CheckedChanged(null, null);
          }
          else
          {
            tsbFormula.Checked = false;
            tsbFormula_CheckedChanged(null, null);
          }

          var lst = BLLFactory.BLLInstance.CreateOD_SD_ZJG_YJ_FPB().GetModelList("BXH = " + od_sb_YJZJG.BXH);

          // Count − 2 added lines give room for all records from row 7. Example: 4 records add 2
          // lines and fill rows 7–10.
          for (int i = 0; i < lst.Count - 2; i++)
          {
            this.AddLineFPB();
          }
          for (int i = 0; i < lst.Count; i++)
          {
            // All but the last record write identifier and name; every record writes the five
            // amount columns in its own row.
            if (i != (lst.Count - 1))
            {
              sv.Cells[i + 7, 1].Text = lst[i].NSRSBH.ToString();
              sv.Cells[i + 7, 2].Text = lst[i].FZJGMC.ToString();
            }
            sv.Cells[i + 7, 4].Text = lst[i].SRZE.ToString();
            sv.Cells[i + 7, 6].Text = lst[i].GZZE.ToString();
            sv.Cells[i + 7, 8].Text = lst[i].ZCZE.ToString();
            sv.Cells[i + 7, 10].Text = lst[i].FPBL.ToString();
            sv.Cells[i + 7, 11].Text = lst[i].FPSE.ToString();
          }
          // The last record also supplies the head-office fields in rows 2 and 4. An empty list
          // makes this index −1 and throws.
          sv.Cells[4, 0].Text = lst[lst.Count - 1].ZJGNSRSBH.ToString();
          sv.Cells[2, 1].Text = lst[lst.Count - 1].ZJGNSRMC.ToString();
          sv.Cells[4, 2].Text = lst[lst.Count - 1].YNSSDE.ToString();
          sv.Cells[4, 4].Text = lst[lst.Count - 1].ZJGFTSDSE.ToString();
          sv.Cells[4, 8].Text = lst[lst.Count - 1].ZJGCZJZFPSDSE.ToString();
          sv.Cells[4, 10].Text = lst[lst.Count - 1].FZJGFTSDSE.ToString();

        }
        else
        {
          // With no saved header, formulas are switched on and the sheet stays as the template.
          tsbFormula.Checked = true;
          tsbFormula_CheckedChanged(null, null);
        }
      }

      #endregion
    }
}
