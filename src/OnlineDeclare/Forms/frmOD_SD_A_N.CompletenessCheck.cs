/*
 * Checks that each table the user has made visible in the form's pubXMLFileLst has stored data for
 * the current company and year, as long as its table code is one of the fixed codes tested below.
 * For such a table it first loads an OD_BB_BSY header record keyed by the company's NSRSBH, the
 * table code and OD_SB_Date.YearString. It then uses that header's BDH as a BXH filter to load the
 * table's own rows through the matching BLLInstance factory method. A missing header or a null row
 * list shows an info message naming the table, and all_wz returns false at once, so one call
 * reports at most one problem. Hidden entries, and entries whose code is not tested, are skipped,
 * and true comes back only after the whole list has been walked.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 在线申报 A类申报 申报类Form
    /// </summary>
    public partial class frmOD_SD_A_N : System.Windows.Forms.Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        
        /// <summary>
        /// 选择了那几张表
        /// </summary>
        public bool all_wz()
        {
            // Walks the list front to back and stops at the first failing table. An empty
            // pubXMLFileLst never enters the loop and falls through to the final true. Count is
            // read again on every pass rather than cached.
            for (int i = 0; i < pubXMLFileLst.Count; i++)//逐张表处理
            {

                // Only entries flagged IsVisible are checked. A hidden table is never looked up,
                // so it cannot make the method return false even if it has no data.
                if (pubXMLFileLst[i].IsVisible)
                {
                    //104000表
                    OD_BB_BXX bxx = pubXMLFileLst[i].OD_BB_BXX;
                    // Each code test is a separate if rather than an else-if chain, but one BDH
                    // value can equal only one constant, so at most one block runs per entry. A
                    // code that matches none of the constants leaves the entry unchecked, and the
                    // loop moves on to the next one.
                    if (bxx.BDH == 40104000)
                    {

                        // The header key is the company NSRSBH as a string, the same constant as
                        // the test above, and the year string from OD_SB_Date. The constant is
                        // written out again here rather than read from bxx, so a change to a table
                        // code must be made in both places, and in the message text as well.
                        OD_BB_BSY bsy_200 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40104000, OD_SB_Date.YearString);
                        // A null header means nothing is recorded for this table and year. The
                        // else branch handles that case and gives the same prompt as a null row
                        // list.
                        if (bsy_200 != null)
                        {
                            // The filter is built by string concatenation: a header BDH of
                            // 40104000 would give "BXH=40104000". The value comes from the stored
                            // header, not from bxx, so the rows looked up are those linked to
                            // whatever BDH that record holds.
                            List<OD_SD_A_N_104000> zfxx = BLLInstance.CreateOD_SD_A_N_104000().GetModelList("BXH=" + bsy_200.BDH);
                            // Only null counts as no data here. Any non-null list, including one
                            // with no items, lets this table pass.
                            if (zfxx == null)
                            {
                                // The message is shown before false is returned, so the prompt
                                // appears whether or not the caller acts on the result.
                                MessageEx.ShowInfoMsg("表A104000被选中但是没有填写数据，请填写！！");
                                // Returning here skips every later entry in pubXMLFileLst, so
                                // tables after this one are not checked in this call.
                                return false;
                            }
                        }
                        else
                        {
                            // Reached when GetModel found no header. In that case the row query is
                            // never run.
                            MessageEx.ShowInfoMsg("表A104000被选中但是没有填写数据，请填写！！");
                            return false;
                        }
                    } 
                   //105000表
                    if (bxx.BDH == 40105000)
                   {
                       // This is the same two-step check for 40105000: a header lookup by company,
                       // code and year, then a row lookup by that header's BDH.
                       OD_BB_BSY bsy_201 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105000, OD_SB_Date.YearString);
                       if (bsy_201 != null)
                       {
                           // Rows come from the 105000 BLL. The message drops the 40 prefix and
                           // adds A, so code 40105000 is reported to the user as A105000.
                           List<OD_SD_A_N_105000> zfxx = BLLInstance.CreateOD_SD_A_N_105000().GetModelList("BXH=" + bsy_201.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105000被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105000被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105010表
                    if (bxx.BDH == 40105010)
                   {
                       // If GetModel returns null here, the 105010 row query is skipped and the
                       // else branch reports the table.
                       OD_BB_BSY bsy_202 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105010, OD_SB_Date.YearString);
                       if (bsy_202 != null)
                       {
                           List<OD_SD_A_N_105010> zfxx = BLLInstance.CreateOD_SD_A_N_105010().GetModelList("BXH=" + bsy_202.BDH);
                           if (zfxx == null)
                           {
                               // Both failure paths for a table use the same text, so the message
                               // alone does not tell whether the header or the rows were missing.
                               MessageEx.ShowInfoMsg("表A105010被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105010被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105020表
                   if (bxx.BDH == 40105020)
                   {
                       // Each block calls BLLInstance.CreateOD_BB_BSY() again for its own lookup
                       // instead of sharing one object across blocks.
                       OD_BB_BSY bsy_203 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105020, OD_SB_Date.YearString);
                       if (bsy_203 != null)
                       {
                           // With a header BDH of 40105020 the filter would read BXH=40105020, and
                           // the 105020 BLL is asked for rows matching it.
                           List<OD_SD_A_N_105020> zfxx = BLLInstance.CreateOD_SD_A_N_105020().GetModelList("BXH=" + bsy_203.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105020被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105020被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105030表
                   if (bxx.BDH == 40105030)
                   {
                       // The year part of the key always comes from OD_SB_Date.YearString.
                       // Changing the declaration year therefore changes which header is found for
                       // 40105030.
                       OD_BB_BSY bsy_204 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105030, OD_SB_Date.YearString);
                       if (bsy_204 != null)
                       {
                           List<OD_SD_A_N_105030> zfxx = BLLInstance.CreateOD_SD_A_N_105030().GetModelList("BXH=" + bsy_204.BDH);
                           if (zfxx == null)
                           {
                               // Failing here ends all_wz with false right after the message, and
                               // nothing after this table in the list is examined.
                               MessageEx.ShowInfoMsg("表A105030被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105030被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105040表
                   if (bxx.BDH == 40105040)
                   {
                       // The company part of the key is PublicInfo.Sys_Comp.NSRSBH passed through
                       // ToString. The same value is used by every header lookup in this method.
                       OD_BB_BSY bsy_205 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105040, OD_SB_Date.YearString);
                       if (bsy_205 != null)
                       {
                           List<OD_SD_A_N_105040> zfxx = BLLInstance.CreateOD_SD_A_N_105040().GetModelList("BXH=" + bsy_205.BDH);
                           // A non-null 105040 list passes no matter how many rows it holds.
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105040被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105040被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105050表
                   if (bxx.BDH == 40105050)
                   {
                       // This is the lookup for 40105050. A header must exist before any row query
                       // for this table is attempted.
                       OD_BB_BSY bsy_206 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105050, OD_SB_Date.YearString);
                       if (bsy_206 != null)
                       {
                           List<OD_SD_A_N_105050> zfxx = BLLInstance.CreateOD_SD_A_N_105050().GetModelList("BXH=" + bsy_206.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105050被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           // No header exists for this code and year, so the user gets the same
                           // prompt as for a null row result and the method returns false.
                           MessageEx.ShowInfoMsg("表A105050被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105060表
                   if (bxx.BDH == 40105060)
                   {
                       // This is the header lookup for 40106... no, for 40105060, keyed the same
                       // way as every other block.
                       OD_BB_BSY bsy_207 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105060, OD_SB_Date.YearString);
                       if (bsy_207 != null)
                       {
                           // Rows for 105060 are read through their own factory method and model
                           // type, which matches the code in the test.
                           List<OD_SD_A_N_105060> zfxx = BLLInstance.CreateOD_SD_A_N_105060().GetModelList("BXH=" + bsy_207.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105060被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105060被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105070表
                   if (bxx.BDH == 40105070)
                   {
                       // The check for 40105070 starts here. A visible entry with this BDH needs
                       // both a header and a non-null row list to pass.
                       OD_BB_BSY bsy_208 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105070, OD_SB_Date.YearString);
                       if (bsy_208 != null)
                       {
                           List<OD_SD_A_N_105070> zfxx = BLLInstance.CreateOD_SD_A_N_105070().GetModelList("BXH=" + bsy_208.BDH);
                           if (zfxx == null)
                           {
                               // The text names the table as A105070, taken from 40105070 without
                               // its leading 40.
                               MessageEx.ShowInfoMsg("表A105070被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105070被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105080表
                   if (bxx.BDH == 40105080)
                   {
                       // This is the header lookup for 40105080. Like every block, it runs only
                       // when the entry is visible and its BDH equals this constant.
                       OD_BB_BSY bsy_209 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105080, OD_SB_Date.YearString);
                       if (bsy_209 != null)
                       {
                           // The 105080 rows are filtered by the header's BDH through the BXH
                           // condition string.
                           List<OD_SD_A_N_105080> zfxx = BLLInstance.CreateOD_SD_A_N_105080().GetModelList("BXH=" + bsy_209.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105080被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105080被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105081表
                   if (bxx.BDH == 40105081)
                   {
                       // 40105081 has its own block, separate from 40105080. The two codes differ
                       // only in the last digit, so a typo in either constant would send that
                       // table to the wrong lookup or leave it unchecked.
                       OD_BB_BSY bsy_210 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105081, OD_SB_Date.YearString);
                       if (bsy_210 != null)
                       {
                           List<OD_SD_A_N_105081> zfxx = BLLInstance.CreateOD_SD_A_N_105081().GetModelList("BXH=" + bsy_210.BDH);
                           if (zfxx == null)
                           {
                               // The message reports this table as A105081.
                               MessageEx.ShowInfoMsg("表A105081被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105081被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105090表
                   if (bxx.BDH == 40105090)
                   {
                       // This is the header lookup for 40105090, keyed by company, this code and
                       // the declaration year.
                       OD_BB_BSY bsy_211 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105090, OD_SB_Date.YearString);
                       if (bsy_211 != null)
                       {
                           List<OD_SD_A_N_105090> zfxx = BLLInstance.CreateOD_SD_A_N_105090().GetModelList("BXH=" + bsy_211.BDH);
                           if (zfxx == null)
                           {
                               // A null 105090 row list stops the whole check here with false.
                               MessageEx.ShowInfoMsg("表A105090被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105090被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105091表
                   if (bxx.BDH == 40105091)
                   {
                       // 40105091 is checked separately from 40105090, with its own header lookup
                       // and row model.
                       OD_BB_BSY bsy_212 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105091, OD_SB_Date.YearString);
                       if (bsy_212 != null)
                       {
                           // The 105091 rows are queried only when a header was found, using that
                           // header's BDH in the filter.
                           List<OD_SD_A_N_105091> zfxx = BLLInstance.CreateOD_SD_A_N_105091().GetModelList("BXH=" + bsy_212.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105091被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105091被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105100表
                   if (bxx.BDH == 40105100)
                   {
                       // This is the header lookup for 40105100, and the same key rules apply as
                       // in the earlier blocks.
                       OD_BB_BSY bsy_213 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105100, OD_SB_Date.YearString);
                       if (bsy_213 != null)
                       {
                           // If the header's BDH were 40105100, this would query the 105100 table
                           // with BXH=40105100.
                           List<OD_SD_A_N_105100> zfxx = BLLInstance.CreateOD_SD_A_N_105100().GetModelList("BXH=" + bsy_213.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105100被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105100被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105110表
                   if (bxx.BDH == 40105110)
                   {
                       // The check for 40105110 starts here. A missing header is reported by the
                       // else branch below.
                       OD_BB_BSY bsy_214 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105110, OD_SB_Date.YearString);
                       if (bsy_214 != null)
                       {
                           List<OD_SD_A_N_105110> zfxx = BLLInstance.CreateOD_SD_A_N_105110().GetModelList("BXH=" + bsy_214.BDH);
                           if (zfxx == null)
                           {
                               // A null 105110 row list ends the method with false after showing
                               // the prompt for A105110.
                               MessageEx.ShowInfoMsg("表A105110被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A105110被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //105120表
                   if (bxx.BDH == 40105120)
                   {
                       // This is the header lookup for 40105120, the last code in the 40105 range
                       // tested here.
                       OD_BB_BSY bsy_215 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40105120, OD_SB_Date.YearString);
                       if (bsy_215 != null)
                       {
                           List<OD_SD_A_N_105120> zfxx = BLLInstance.CreateOD_SD_A_N_105120().GetModelList("BXH=" + bsy_215.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A105120被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           // The header for 40105120 is missing for this company and year, so the
                           // table is reported and the method returns false.
                           MessageEx.ShowInfoMsg("表A105120被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //106000表
                    if (bxx.BDH == 40106000)
                   {
                       // The check for 40106000 follows the same header-then-rows pattern.
                       OD_BB_BSY bsy_216 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40106000, OD_SB_Date.YearString);
                       if (bsy_216 != null)
                       {
                           // Rows for 106000 are read through the CreateOD_SD_A_N_106000 factory
                           // method with the BXH filter.
                           List<OD_SD_A_N_106000> zfxx = BLLInstance.CreateOD_SD_A_N_106000().GetModelList("BXH=" + bsy_216.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A106000被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A106000被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107010表
                    if (bxx.BDH == 40107010)
                   {
                       // This is the header lookup for 40107010, the first code in the 40107
                       // range.
                       OD_BB_BSY bsy_217 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107010, OD_SB_Date.YearString);
                       if (bsy_217 != null)
                       {
                           List<OD_SD_A_N_107010> zfxx = BLLInstance.CreateOD_SD_A_N_107010().GetModelList("BXH=" + bsy_217.BDH);
                           if (zfxx == null)
                           {
                               // The prompt names the table as A107010 and the method returns
                               // before any later entry is examined.
                               MessageEx.ShowInfoMsg("表A107010被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107010被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107011表
                   if (bxx.BDH == 40107011)
                   {
                       // This is the header lookup for 40107011. Its BDH is tested separately from
                       // 40107010 and 40107012.
                       OD_BB_BSY bsy_218 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107011, OD_SB_Date.YearString);
                       if (bsy_218 != null)
                       {
                           // A non-null 107011 list, even an empty one, lets this entry pass.
                           List<OD_SD_A_N_107011> zfxx = BLLInstance.CreateOD_SD_A_N_107011().GetModelList("BXH=" + bsy_218.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A107011被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107011被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107012表
                   if (bxx.BDH == 40107012)
                   {
                       // This is the header lookup for 40107012, keyed by company NSRSBH, code and
                       // year string.
                       OD_BB_BSY bsy_219 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107012, OD_SB_Date.YearString);
                       if (bsy_219 != null)
                       {
                           List<OD_SD_A_N_107012> zfxx = BLLInstance.CreateOD_SD_A_N_107012().GetModelList("BXH=" + bsy_219.BDH);
                           if (zfxx == null)
                           {
                               // A null row list for 107012 shows the prompt and stops the check.
                               MessageEx.ShowInfoMsg("表A107012被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107012被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107013表
                   if (bxx.BDH == 40107013)
                   {
                       // This is the header lookup for 40107013. A null result goes straight to
                       // the else branch without querying rows.
                       OD_BB_BSY bsy_220 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107013, OD_SB_Date.YearString);
                       if (bsy_220 != null)
                       {
                           // The 107013 rows are filtered by the header's BDH, not by the table
                           // code in bxx.
                           List<OD_SD_A_N_107013> zfxx = BLLInstance.CreateOD_SD_A_N_107013().GetModelList("BXH=" + bsy_220.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A107013被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107013被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107014表
                   if (bxx.BDH == 40107014)
                   {
                       // This is the header lookup for 40107014, the last of the 4010701x codes
                       // tested here.
                       OD_BB_BSY bsy_221 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107014, OD_SB_Date.YearString);
                       if (bsy_221 != null)
                       {
                           List<OD_SD_A_N_107014> zfxx = BLLInstance.CreateOD_SD_A_N_107014().GetModelList("BXH=" + bsy_221.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A107014被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           // No 107014 header was found for this year, so the table is reported as
                           // missing data.
                           MessageEx.ShowInfoMsg("表A107014被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107020表
                   if (bxx.BDH == 40107020)
                   {
                       // The check for 40107020 has the same two failure paths: no header, or a
                       // null row list.
                       OD_BB_BSY bsy_222 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107020, OD_SB_Date.YearString);
                       if (bsy_222 != null)
                       {
                           // The filter string concatenates BXH= with the header BDH, for example
                           // BXH=40107020 if that is the stored value.
                           List<OD_SD_A_N_107020> zfxx = BLLInstance.CreateOD_SD_A_N_107020().GetModelList("BXH=" + bsy_222.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A107020被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107020被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107030表
                   if (bxx.BDH == 40107030)
                   {
                       // This is the header lookup for 40107030, made only for a visible entry
                       // with this BDH.
                       OD_BB_BSY bsy_223 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107030, OD_SB_Date.YearString);
                       if (bsy_223 != null)
                       {
                           List<OD_SD_A_N_107030> zfxx = BLLInstance.CreateOD_SD_A_N_107030().GetModelList("BXH=" + bsy_223.BDH);
                           if (zfxx == null)
                           {
                               // The prompt names A107030 and the method returns false, skipping
                               // all remaining entries.
                               MessageEx.ShowInfoMsg("表A107030被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107030被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107040表
                   if (bxx.BDH == 40107040)
                   {
                       // This is the header lookup for 40107040. The codes 40107041 and 40107042
                       // that follow have their own blocks.
                       OD_BB_BSY bsy_224 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107040, OD_SB_Date.YearString);
                       if (bsy_224 != null)
                       {
                           // The 107040 rows are loaded through their own BLL with the BXH filter
                           // built from the header.
                           List<OD_SD_A_N_107040> zfxx = BLLInstance.CreateOD_SD_A_N_107040().GetModelList("BXH=" + bsy_224.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A107040被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107040被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107041表
                   if (bxx.BDH == 40107041)
                   {
                       // This is the header lookup for 40107041, keyed the same way as its
                       // neighbouring codes.
                       OD_BB_BSY bsy_225 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107041, OD_SB_Date.YearString);
                       if (bsy_225 != null)
                       {
                           List<OD_SD_A_N_107041> zfxx = BLLInstance.CreateOD_SD_A_N_107041().GetModelList("BXH=" + bsy_225.BDH);
                           if (zfxx == null)
                           {
                               // A null 107041 row list stops the check with false.
                               MessageEx.ShowInfoMsg("表A107041被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107041被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107042表
                   if (bxx.BDH == 40107042)
                   {
                       // This is the header lookup for 40107042. Its constant appears in the test,
                       // in this call and in the message, and all three must stay in step.
                       OD_BB_BSY bsy_226 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107042, OD_SB_Date.YearString);
                       if (bsy_226 != null)
                       {
                           // The 107042 rows are queried only after a header has been found.
                           List<OD_SD_A_N_107042> zfxx = BLLInstance.CreateOD_SD_A_N_107042().GetModelList("BXH=" + bsy_226.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A107042被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A107042被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //107050表
                   if (bxx.BDH == 40107050)
                   {
                       // This is the header lookup for 40107050, the last code in the 40107 range
                       // tested here.
                       OD_BB_BSY bsy_227 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40107050, OD_SB_Date.YearString);
                       if (bsy_227 != null)
                       {
                           List<OD_SD_A_N_107050> zfxx = BLLInstance.CreateOD_SD_A_N_107050().GetModelList("BXH=" + bsy_227.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A107050被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           // No 107050 header exists for this company and year, so the table is
                           // reported and false is returned.
                           MessageEx.ShowInfoMsg("表A107050被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //108000表
                    if (bxx.BDH == 40108000)
                   {
                       // The check for 40108000 follows the same header-then-rows order.
                       OD_BB_BSY bsy_228 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40108000, OD_SB_Date.YearString);
                       if (bsy_228 != null)
                       {
                           // Rows for 108000 come from their own factory method, and only a null
                           // list fails.
                           List<OD_SD_A_N_108000> zfxx = BLLInstance.CreateOD_SD_A_N_108000().GetModelList("BXH=" + bsy_228.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A108000被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A108000被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //108010表
                    if (bxx.BDH == 40108010)
                   {
                       // This is the header lookup for 40108010, made only when a visible entry
                       // carries this BDH.
                       OD_BB_BSY bsy_229 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40108010, OD_SB_Date.YearString);
                       if (bsy_229 != null)
                       {
                           List<OD_SD_A_N_108010> zfxx = BLLInstance.CreateOD_SD_A_N_108010().GetModelList("BXH=" + bsy_229.BDH);
                           if (zfxx == null)
                           {
                               // The prompt reports A108010, which is 40108010 with its leading 40
                               // dropped.
                               MessageEx.ShowInfoMsg("表A108010被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A108010被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //108020表
                   if (bxx.BDH == 40108020)
                   {
                       // This is the header lookup for 40108020. A null result skips the row
                       // query.
                       OD_BB_BSY bsy_230 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40108020, OD_SB_Date.YearString);
                       if (bsy_230 != null)
                       {
                           // The 108020 rows are filtered by BXH equal to the header's BDH.
                           List<OD_SD_A_N_108020> zfxx = BLLInstance.CreateOD_SD_A_N_108020().GetModelList("BXH=" + bsy_230.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A108020被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A108020被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //108030表
                   if (bxx.BDH == 40108030)
                   {
                       // This is the header lookup for 40108030, the last 40108 code tested here.
                       OD_BB_BSY bsy_231 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40108030, OD_SB_Date.YearString);
                       if (bsy_231 != null)
                       {
                           List<OD_SD_A_N_108030> zfxx = BLLInstance.CreateOD_SD_A_N_108030().GetModelList("BXH=" + bsy_231.BDH);
                           if (zfxx == null)
                           {
                               // A null 108030 row list ends the method with false.
                               MessageEx.ShowInfoMsg("表A108030被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A108030被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //109000
                   if (bxx.BDH == 40109000)
                   {
                       // The check for 40109000 uses the same key of company NSRSBH, code and year
                       // string.
                       OD_BB_BSY bsy_232 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40109000, OD_SB_Date.YearString);
                       if (bsy_232 != null)
                       {
                           // The 109000 rows are loaded with the BXH filter, and a non-null list
                           // passes whatever its size.
                           List<OD_SD_A_N_109000> zfxx = BLLInstance.CreateOD_SD_A_N_109000().GetModelList("BXH=" + bsy_232.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A109000被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           MessageEx.ShowInfoMsg("表A109000被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                   //109010
                   if (bxx.BDH == 40109010)
                   {
                       // This is the header lookup for 40109010, the last code tested in the loop.
                       OD_BB_BSY bsy_233 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), 40109010, OD_SB_Date.YearString);
                       if (bsy_233 != null)
                       {
                           // This table's rows use the OD_SD_A_N_109010_1 model and its factory
                           // method, while the other blocks use a model named after their code
                           // alone. The message still reports the table as A109010.
                           List<OD_SD_A_N_109010_1> zfxx = BLLInstance.CreateOD_SD_A_N_109010_1().GetModelList("BXH=" + bsy_233.BDH);
                           if (zfxx == null)
                           {
                               MessageEx.ShowInfoMsg("表A109010被选中但是没有填写数据，请填写！！");
                               return false;
                           }
                       }
                       else
                       {
                           // No 109010 header exists for this company and year, so the table is
                           // reported and the method returns false.
                           MessageEx.ShowInfoMsg("表A109010被选中但是没有填写数据，请填写！！");
                           return false;
                       }
                   }
                }
            }


            // Reached only when no visible entry with a tested code failed. That includes an empty
            // list, and a list whose visible entries all carry codes not tested above.
            return true;

        }
     }
}
