using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_CCSDKDJ
    {
        #region 加载车船使用税纳税人信息采集表
        private void LoadCCS21401002(FarPoint.Win.Spread.SheetView sv)
        {
            #region 初始化表格
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSBSSQZ = null;
            string strSBSSJZ = string.Empty;
            strSBSSQZ = TS_SB_Date.MonthString;
            strSBSSJZ = TS_SB_Date.YearSpanString;

            FpSOperater.SetComLstCodeNameTSDATA(sv, 3, 3, "zspm_ccs_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 3, 7, "ccs_syxz");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 3, 8, "ccs_rlzl");
            #endregion

            #region 第一行

            string djxh = PublicInfo.Sys_Comp.G3_djxh;
            TS_BB_BSY bsy_ccs1 = BLLInstance.CreateTS_BB_BSY().GetModel(djxh, 21401002, strSBSSQZ);
            if (bsy_ccs1 != null)
            {
                IList<TS_DSSBB_MAIN> siTs_Dssbb_Main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsy_ccs1.BXH);
                //表格部分：
                if (siTs_Dssbb_Main.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[1, 3].Text = siTs_Dssbb_Main[0].sbclsl.ToString();
                }
            }

            #endregion

            #region 后面n行
            TS_BB_BSY bsy1 = BLLInstance.CreateTS_BB_BSY().GetModel(djxh, 21401002, strSBSSQZ);
            if (bsy1 != null)
            {
                if (bsy1.SFGSJY == 1) //公式校验
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CCS_21401002> siTs_Ccs_Main = BLLInstance.CreateTS_CCS_21401002().GetModelList("BXH=" + bsy1.BXH);

                if (siTs_Ccs_Main != null)
                {
                    //要添加n行
                    for (int i = 0; i < (siTs_Ccs_Main.Count - 1); i++)
                    {
                        this.AddLine_TS_CCS21401002();//添加一行,并且自动调整行数和行高
                    }

                    for (int i2 = 0; i2 < siTs_Ccs_Main.Count; i2++)
                    {

                        sv.Cells[i2 + 3, 1].Text = siTs_Ccs_Main[i2].hphm.ToString();
                        sv.Cells[i2 + 3, 2].Text = siTs_Ccs_Main[i2].clsbh.ToString();
                        sv.Cells[i2 + 3, 3].Value = siTs_Ccs_Main[i2].cllx.ToString();
                        sv.Cells[i2 + 3, 4].Text = siTs_Ccs_Main[i2].ppxh.ToString();
                        sv.Cells[i2 + 3, 5].Text = siTs_Ccs_Main[i2].fdjhm.ToString();
                        sv.Cells[i2 + 3, 6].Text = siTs_Ccs_Main[i2].djrq.ToString();
                        sv.Cells[i2 + 3, 7].Value = siTs_Ccs_Main[i2].syxz.ToString();
                        sv.Cells[i2 + 3, 8].Value = siTs_Ccs_Main[i2].rlzl.ToString();
                        sv.Cells[i2 + 3, 9].Text = siTs_Ccs_Main[i2].pql.ToString();
                        sv.Cells[i2 + 3, 10].Text = siTs_Ccs_Main[i2].hdzk.ToString();
                        sv.Cells[i2 + 3, 11].Text = siTs_Ccs_Main[i2].zbzl.ToString();
                    }
                }
            }
            #endregion

            #region 报送零申报
            FpSOperater.DisplayBBZT(fpSpread1, strSBSSQZ);
            #endregion
        }

        #region 加载车船使用税减免税优惠明细表
        private void LoadCCS21401003(FarPoint.Win.Spread.SheetView sv)
        {
            #region 初始化表格
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSBSSQZ = null;
            string strSBSSJZ = string.Empty;
            string strSKSSQZ = TS_SB_Date.MonthString;
            strSBSSJZ = TS_SB_Date.YearSpanString;

            FpSOperater.SetComLstCodeNameTSDATA(sv, 4, 3, "zspm_ccs_xl");

            #endregion

            #region 基本信息
            fpSpread1.ActiveSheet.Cells[1, 10].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();           
            #endregion

            #region 第一行

            string G3_djxh = PublicInfo.Sys_Comp.G3_djxh;
            TS_BB_BSY bsy_ccs21401003_1 = BLLInstance.CreateTS_BB_BSY().GetModel(G3_djxh, 21401003, strSKSSQZ);
            if (bsy_ccs21401003_1 != null)
            {
                if (bsy_ccs21401003_1.SFGSJY == 1) //公式校验
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_DSSBB_MAIN> siTs_Dssbb_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsy_ccs21401003_1.BXH);
                if (siTs_Dssbb_main.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[2, 4].Text = siTs_Dssbb_main[0].sbcbsl.ToString();
                }
            }

            #endregion

            #region 后面n行

            TS_BB_BSY bsy_ccs21401003 = BLLInstance.CreateTS_BB_BSY().GetModel(G3_djxh, 21401003, strSKSSQZ);
            if (bsy_ccs21401003 != null)
            {
                if (bsy_ccs21401003.SFGSJY == 1) //公式校验
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CCS_21401003> si_Ccs21401003m = BLLInstance.CreateTS_CCS_21401003().GetModelList("BXH=" + bsy_ccs21401003.BXH);

                if (si_Ccs21401003m != null)
                {
                    //要添加n行
                    for (int i = 0; i < (si_Ccs21401003m.Count - 1); i++)
                    {
                        this.AddLine_TS_CCS21401003();//添加一行,并且自动调整行数和行高
                    }

                    for (int i2 = 0; i2 < si_Ccs21401003m.Count; i2++)
                    {
                        sv.Cells[i2 + 4, 1].Text = si_Ccs21401003m[i2].cbdjh.ToString();
                        sv.Cells[i2 + 4, 2].Text = si_Ccs21401003m[i2].cbsbh.ToString();
                        sv.Cells[i2 + 4, 3].Value = si_Ccs21401003m[i2].cbzl.ToString();
                        sv.Cells[i2 + 4, 4].Text = si_Ccs21401003m[i2].zwcm.ToString();
                        sv.Cells[i2 + 4, 5].Text = si_Ccs21401003m[i2].ccdjhm.ToString();
                        sv.Cells[i2 + 4, 6].Text = si_Ccs21401003m[i2].cjg.ToString();
                        sv.Cells[i2 + 4, 7].Text = si_Ccs21401003m[i2].fzrq.ToString();
                        sv.Cells[i2 + 4, 8].Text = si_Ccs21401003m[i2].qdrq.ToString();
                        sv.Cells[i2 + 4, 9].Text = si_Ccs21401003m[i2].jcrq.ToString();
                        sv.Cells[i2 + 4, 10].Text = si_Ccs21401003m[i2].zjzl.ToString();
                        sv.Cells[i2 + 4, 11].Text = si_Ccs21401003m[i2].jdw.ToString();
                        sv.Cells[i2 + 4, 12].Text = si_Ccs21401003m[i2].zjgl.ToString();
                        sv.Cells[i2 + 4, 13].Text = si_Ccs21401003m[i2].cscd.ToString();
                    }


                }

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            #endregion

            FpSOperater.DisplayBBZT(fpSpread1, strSKSSQZ);
        }
        #endregion

        #endregion


    }
}
