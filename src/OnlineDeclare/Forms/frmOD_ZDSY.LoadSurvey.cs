using System.Collections.Generic;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
 public partial class frmOD_ZDSY
 {
  /// <summary>
  /// Fills the survey sheet in four steps: the company header, then quarter-dependent column titles
  /// and a note from today's date, then the 819 record for the month (formula toggle plus saved
  /// values), or else formula on and LoadSQSJ when no record exists.
  /// </summary>
  private void Load_SB_OD_ZDSYQY_2019JQDCWJB(SheetView sv)
  {
   string strMonth = OD_SB_Date.MonthString;
   sv.Cells[1, 0].Text = string.Format("企业名称：{0}", Common.Model.PublicInfo.Sys_Comp.NSRMC);
   sv.Cells[1, 1].Text = string.Format("企业主代码：{0}", Common.Model.PublicInfo.Sys_Comp.NSRSBH);
   try
   {
    // Header titles follow the current month. Months 3, 6 and 9 name the next quarter of this
    // year, with last year as the comparison. Months 11 and 12 name January to March of next year.
    // Months 1, 2, 4, 5, 7, 8 and 10 leave row 37 unchanged.
    if (System.DateTime.Now.Month == 3)
    {
     sv.Cells[37, 1].Text = string.Format("{0}年4-6月预测", System.DateTime.Now.Year);
     sv.Cells[37, 2].Text = string.Format("{0}年4-6月实际完成", System.DateTime.Now.Year - 1);
     sv.Cells[37, 3].Text = string.Format("{0}年全年预测", System.DateTime.Now.Year);
     sv.Cells[37, 4].Text = string.Format("{0}年全年实际", System.DateTime.Now.Year - 1);
    }
    else if (System.DateTime.Now.Month == 6)
    {
     sv.Cells[37, 1].Text = string.Format("{0}年7-9月预测", System.DateTime.Now.Year);
     sv.Cells[37, 2].Text = string.Format("{0}年7-9月实际完成", System.DateTime.Now.Year - 1);
     sv.Cells[37, 3].Text = string.Format("{0}年全年预测", System.DateTime.Now.Year);
     sv.Cells[37, 4].Text = string.Format("{0}年全年实际", System.DateTime.Now.Year - 1);
    }
    else if (System.DateTime.Now.Month == 9)
    {
     sv.Cells[37, 1].Text = string.Format("{0}年10-12月预测", System.DateTime.Now.Year);
     sv.Cells[37, 2].Text = string.Format("{0}年10-12月实际完成", System.DateTime.Now.Year - 1);
     sv.Cells[37, 3].Text = string.Format("{0}年全年预测", System.DateTime.Now.Year);
     sv.Cells[37, 4].Text = string.Format("{0}年全年实际", System.DateTime.Now.Year - 1);
    }
    else if (System.DateTime.Now.Month > 10)
    {
     sv.Cells[37, 1].Text = string.Format("{0}年1-3月预测", System.DateTime.Now.Year + 1);
     sv.Cells[37, 2].Text = string.Format("{0}年1-3月实际完成", System.DateTime.Now.Year);
     sv.Cells[37, 3].Text = string.Format("{0}年全年预测", System.DateTime.Now.Year + 1);
     sv.Cells[37, 4].Text = string.Format("{0}年全年实际", System.DateTime.Now.Year);
    }
    // The note's years move forward after October. In month 11 of year Y the placeholders become Y
    // and Y+1; in earlier months they become Y-1 and Y.
    if (System.DateTime.Now.Month <= 10)
    {
     sv.Cells[46, 0].Text = string.Format(
@"说明：1.请于各选项后的□中打“√”;2.2、5、8月填报{0}年全年预测指标；
                     * 11月填报{1}年全年预测指标。3.本表主要基于企业财务负责人判断按季填报。",
                     System.DateTime.Now.Year - 1, System.DateTime.Now.Year);
    }
    else if (System.DateTime.Now.Month > 10)
    {
     sv.Cells[46, 0].Text = string.Format(
@"说明：1.请于各选项后的□中打“√”;2.2、5、8月填报{0}年全年预测指标；11月填报{1}年全年预测指标。3.本表主要基于企业财务负责人判断按季填报。",
                     System.DateTime.Now.Year, System.DateTime.Now.Year + 1);
    }
   }
   catch (System.Exception ex)
   {
    // The error is logged and thrown again, so the load stops before any saved data is read.
    Common.Utility.Log.Error(ex);
    throw ex;
   }
   OD_BB_BSY bsyModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 819, strMonth);
   if (bsyModel != null)
   {
    if (bsyModel.SFGSJY == 1)
    {
     tsbFormula.Checked = true;
     // The handler is called directly with null sender and arguments, so it must cope with nulls.
     tsbFormula_CheckedChanged(null, null);
    }
    else
    {
     tsbFormula.Checked = false;
     tsbFormula_CheckedChanged(null, null);
    }
    IList<OD_ZDSY_2019JQDCWJB> modelList = BLLFactory.BLLInstance.CreateOD_ZDSY_2019JQDCWJB().GetModelList(string.Format("BXH={0}", bsyModel.BXH));
    // Records are placed by their position in the list, not by a key, so the list order must match
    // the sheet layout.
    for (int i = 0; i < modelList.Count; i++)
    {
     // The first 26 records each fill a single value cell in column 1. The offset grows at each
     // block so that header rows are skipped: records 0-2 go to rows 3-5, 3-5 to rows 8-10, 6-11
     // to 12-17, 12-13 to 19-20, 14-15 to 22-23, 16-19 to 25-28 and 20-25 to 30-35.
     if (i < 26)
     {
      if (i >= 0 && i < 3)
      {
       sv.Cells[i + 3, 1].Value = modelList[i].YYC;
      }
      if (i >= 3 && i < 6)
      {
       sv.Cells[i + 5, 1].Value = modelList[i].YYC;
      }
      if (i >= 6 && i < 12)
      {
       sv.Cells[i + 6, 1].Value = modelList[i].YYC;
      }
      if (i >= 12 && i < 14)
      {
       sv.Cells[i + 7, 1].Value = modelList[i].YYC;
      }
      if (i >= 14 && i < 16)
      {
       sv.Cells[i + 8, 1].Value = modelList[i].YYC;
      }
      if (i >= 16 && i < 20)
      {
       sv.Cells[i + 9, 1].Value = modelList[i].YYC;
      }
      if (i >= 20 && i < 26)
      {
       sv.Cells[i + 10, 1].Value = modelList[i].YYC;
      }
     }
     else
     {
      // From record 26 on, each record fills four columns of the table below the row-37 titles;
      // record 26 lands on row 38.
      sv.Cells[i + 12, 1].Text = modelList[i].YYC.ToString();
      sv.Cells[i + 12, 2].Text = modelList[i].SJWC.ToString();
      sv.Cells[i + 12, 3].Text = modelList[i].QNYC.ToString();
      sv.Cells[i + 12, 4].Text = modelList[i].QNSJ.ToString();
     }
    }
   }
   else
   {
    tsbFormula.Checked = true;
    tsbFormula_CheckedChanged(null, null);
    LoadSQSJ();
   }
  }
  /// <summary>
  /// Loads the review-result sheet from the 821 record. It writes the company header, sets the
  /// formula toggle from SFGSJY, then writes one sheet row per stored result starting at row 3.
  /// </summary>
  private void Load_SB_OD_ZDSYQY_2019SBSHResult(SheetView sv)
  {
   string strMonth = OD_SB_Date.MonthString;
   sv.Cells[1, 0].Text = string.Format("企业名称：{0}", Common.Model.PublicInfo.Sys_Comp.NSRMC);
   sv.Cells[1, 3].Text = string.Format("纳税人识别号：{0}", Common.Model.PublicInfo.Sys_Comp.NSRSBH);
   OD_BB_BSY bsyModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 821, strMonth);
   if (bsyModel != null)
   {
    if (bsyModel.SFGSJY == 1)
    {
     tsbFormula.Checked = true;
     tsbFormula_CheckedChanged(null, null);
    }
    else
    {
     tsbFormula.Checked = false;
     tsbFormula_CheckedChanged(null, null);
    }
    IList<OD_ZDSY_2019SBSHResult> modelList = BLLFactory.BLLInstance.CreateOD_ZDSY_2019SBSHResult().GetModelList(string.Format("BXH={0}", bsyModel.BXH));
    for (int i = 0; i < modelList.Count; i++)
    {
     // Called once per record before that record's row i+3 is written.
     tsbAddLine_ZDSY_SHResult();
     sv.Cells[i + 3, 0].Text = modelList[i].XH.ToString();
     sv.Cells[i + 3, 1].Text = modelList[i].BBMC.ToString();
     // Rule descriptions longer than 500 characters are cut to their first 499 characters.
     if (modelList[i].GZMS.Length > 500)
     {
      sv.Cells[i + 3, 2].Text = modelList[i].GZMS.Substring(0, 499);
     }
     else
     {
      sv.Cells[i + 3, 2].Text = modelList[i].GZMS.ToString();
     }
     sv.Cells[i + 3, 3].Text = modelList[i].WTGSHSM.ToString();
    }
   }
   else
   {
    tsbFormula.Checked = true;
    tsbFormula_CheckedChanged(null, null);
   }
  }
  /// <summary>
  /// 税期数据表表间校验
  /// </summary>
  /// <param name="sv"></param>
  /// <returns></returns>
  private bool Check_DataBJandSQ(SheetView sv)
  {
   // Ends any open cell edit so that the Text values read below include the last entry.
   fpSpread1.StopCellEditing();
   string BS5VALUE = "";
   string BS6VALUE = "";
   string SR8VALUE = "";
   string SR9VALUE = "";
   string SR10VALUE = "";
   string SR11VALUE = "";
   string SR12VALUE = "";
   string SR13VALUE = "";
   string SR14VALUE = "";
   string strMonth = OD_SB_Date.MonthString;
   string strJD = OD_SB_Date.SeasonString;
   OD_BB_BSY jbxxmodel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
815, strMonth);
   OD_BB_BSY swxxmodel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
816, strMonth);
   OD_BB_BSY shtzmodel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
817, strMonth);
   // This lookup uses the season string rather than the month string.
   OD_BB_BSY jdjjmodel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
818, strJD);
   OD_BB_BSY zdsymodel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
819, strMonth);


   List<OD_ZDSY_2019JBXXB> JBXXList = null;
   if (jbxxmodel != null)
   {
    JBXXList = BLLFactory.BLLInstance.CreateOD_ZDSY_2019JBXXB().GetModelList(string.Format("BXH={0}", jbxxmodel.BXH));
   }
   string JBXXZ = "";
   if (JBXXList != null && JBXXList.Count > 0)
   {
    // The filing period comes from the first character of the basic-info row whose LC is 23; "2"
    // marks quarterly filing.
    string zq = JBXXList.Find(t => t.LC == 23).JBXX;
    if (!string.IsNullOrEmpty(zq))
    {
     JBXXZ = zq.Substring(0, 1);
    }
   }
   // The check runs only on the sheet whose Tag is 816; other sheets pass straight to the final
   // true.
   if ((System.Int32)sv.Tag == 816)
   {
    // Row 4 holds the two column titles, which are quoted in the warnings.
    BS5VALUE = sv.Cells[4, 3].Text;
    BS6VALUE = sv.Cells[4, 5].Text;
    //纳税人选择季度申报的企业（即第23行《企业所得税申报周期》选择“2 按季申报”的居民企业纳税人），
    //本期列79-92行仅在税期是3、6、9、12月份时才可填写，其他月份无需填写
    if (JBXXZ == "2" && !GetZDSYNowMonthjb())
    {
     int Y1 = 0;
     int Y2 = 0;
     for (int i = 79; i <= 92; i++)
     {
      if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text) != 0)
      {
       Y1++;
      }
      if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text) != 0)
      {
       Y2++;
      }
     }
     // Column 3 is tested before column 5, so only one warning is shown even when both columns
     // have values.
     if (Y1 != 0)
     {
      MessageEx.ShowWarnMsg("当“基本信息表”第23行“企业所得税申报周期”选择“2 按季申报”时，税收信息表" + BS5VALUE +
        "本期列第79至第92行只有在税期是3，6，9，12月份时才可填写");
      return false;
     }
     if (Y2 != 0)
     {
      MessageEx.ShowWarnMsg("当“基本信息表”第23行“企业所得税申报周期”选择“2 按季申报”时，税收信息表" + BS6VALUE +
      "本期列第79至第92行只有在税期是3，6，9，12月份时才可填写");
      return false;
     }
    }
   }
   return true;
  }
 }
}
