/*
 * Picks and opens the declaration form that matches a form-type code. The incoming code is
 * compared with a series of literal codes, and a match builds a new form instance and hands it to
 * ShowForm.ShowInPanelFrom. For some codes, the form chosen or the period it is set to also
 * depends on the shared company record PublicInfo.Sys_Comp (its QYSDSYJBZ and CW_LB fields) or on
 * the levy code passed in. The tests are separate if statements rather than one else-if chain, so
 * control always runs through every test. Because the literals are distinct and the two BDA0610100
 * cases split on ZsxmDm, at most one form opens per call, and ConstructFxQingce runs afterwards
 * every time.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    public partial class ODBootTree2View : System.Windows.Forms.UserControl, IODBootTree2View, IOD_SB_DeclareState, IFxRfsQingce, IViewState
    {
        /// <summary>
        /// inYzpzzldm selects the form and ZsxmDm matters only for BDA0610100. Comparisons use C#
        /// string equality, which is ordinal and case-sensitive, so a code with different casing or
        /// stray spaces matches nothing. A null inYzpzzldm matches no test without throwing, and
        /// then only ConstructFxQingce runs. A new form is created on every call, even when the
        /// same code is passed twice.
        /// </summary>
        public void UpdateStategd(string inYzpzzldm, string gdbz,string ZsxmDm)
        {
            // Each block below is a plain if, not an else-if, so later tests still run after a
            // match. Adding a new code only needs another independent block with a literal that no
            // other block uses.
            if (inYzpzzldm == "BDA0610780")
            {
                frmOD_SDS_KJQYSDS frm = new frmOD_SDS_KJQYSDS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            // Like the other single-form blocks, this one creates the form with its parameterless
            // constructor. It passes the same instance as both arguments of ShowInPanelFrom.
            if (inYzpzzldm == "BDA0610606")
            {
                frmOD_ZZS_YB frm = new frmOD_ZZS_YB();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610611")
            {
                frmOD_ZZS_XGM frm = new frmOD_ZZS_XGM();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610865")
            {
                frmOD_ZZS_YJ frm = new frmOD_ZZS_YJ();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            // Here the period is fixed when the form is constructed, not set through a property as
            // the BDA0611038 block does.
            if (inYzpzzldm == "BDA0611033")
            {
                       
                // Only QYSDSYJBZ == 1 gives monthly mode. Every other value, such as 0, 2 or 3,
                // falls to the else branch and opens the form in seasonal mode. For example, a
                // company with QYSDSYJBZ = 3 gets _Season here but _year under BDA0611038.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    frmOD_SD_A_YJ frm = new frmOD_SD_A_YJ(EnumMonthSeasonYear._Month);
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else
                {
                    frmOD_SD_A_YJ frm = new frmOD_SD_A_YJ(EnumMonthSeasonYear._Season);
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
            }
            if (inYzpzzldm == "BDA0610994")
            {
                frmOD_SD_A_N frm = new frmOD_SD_A_N();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610922")
            {
                frmOD_GL frm = new frmOD_GL();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            // frm is declared first and assigned in every branch of the if/else chain below. That
            // complete assignment lets the single ShowInPanelFrom call after the chain compile and
            // always receive a form.
            if (inYzpzzldm == "BDA0611038")
            {
                frmOD_SD_B_YJN frm;
                // QYSDSYJBZ maps to the form's MonthSeasonYear as follows: 1 gives _Month, 2 gives
                // _Season and 3 gives _year. Any other value, such as 0 or 5, takes the final else
                // and also gets _Season. The period is set after construction and before the form
                // is shown.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                     frm =new frmOD_SD_B_YJN();
                    frm.MonthSeasonYear  = EnumMonthSeasonYear._Month;

                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                     frm = new frmOD_SD_B_YJN();
                    frm.MonthSeasonYear = EnumMonthSeasonYear._Season;

                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 3)
                {
                    frm = new frmOD_SD_B_YJN();
                    frm.MonthSeasonYear = EnumMonthSeasonYear._year;

                }
                else
                {
                     frm = new frmOD_SD_B_YJN();
                    frm.MonthSeasonYear = EnumMonthSeasonYear._Season;
                }
                    // The one show call covers all four branches above, so the form appears with
                    // its MonthSeasonYear already set.
                    ShowForm.ShowInPanelFrom(frm, frm);
            }   
            // This opens the same form class as BDA0611038 but always sets the yearly period,
            // whatever QYSDSYJBZ holds.
            if (inYzpzzldm == "BDA0610779")
            {
                frmOD_SD_B_YJN frm = new frmOD_SD_B_YJN();
                frm.MonthSeasonYear = EnumMonthSeasonYear._year;
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            // From here to BDA0610017, each code opens its own frmOD_Xfs_* form with no extra
            // settings.
            if (inYzpzzldm == "BDA0610090")
            {
                frmOD_Xfs_Yl frm = new frmOD_Xfs_Yl();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            //消费税成品油 
            if (inYzpzzldm == "BDA0610738")
            {
                frmOD_Xfs_Cpy frm = new frmOD_Xfs_Cpy();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610109")//其它
            {
                frmOD_Xfs_Qt frm = new frmOD_Xfs_Qt();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610091")//小汽车
            {
                frmOD_Xfs_Xqc frm = new frmOD_Xfs_Xqc();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610744")
            {
                frmOD_Xfs_Jjjj frm = new frmOD_Xfs_Jjjj();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            
            if (inYzpzzldm == "BDA0610732")//电池
            {
                frmOD_Xfs_DC frm = new frmOD_Xfs_DC();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610735")//涂料
            {
                frmOD_Xfs_TL frm = new frmOD_Xfs_TL();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610017")
            {
                frmOD_Xfs_Jy frm = new frmOD_Xfs_Jy();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610334")
            {
                frmOD_WHSY frm = new frmOD_WHSY();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            // This branch requires both the code and ZsxmDm to be exactly "9999". The same code
            // with any other ZsxmDm, null included, skips it and reaches the shared block further
            // down. The branch then reads CW_LB from PublicInfo.Sys_Comp on each test to choose
            // the form.
            if (inYzpzzldm == "BDA0610100" && ZsxmDm=="9999")
            {
                // CW_LB values 0 through 8 open frmOD_CW_* forms here. For example, CW_LB = 4
                // opens frmOD_CW_BX, while the BDA0610999 block opens frmTS_CW_BX for the same
                // value. This chain has no final else, so a CW_LB outside the values tested below
                // opens no form, for example 36 or -1.
                if  (PublicInfo.Sys_Comp.CW_LB ==0)
                {
                    frmOD_CW_YBQY frm = new frmOD_CW_YBQY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }

                else if (PublicInfo.Sys_Comp.CW_LB == 1)
                {
                    // Within this chain the else-if order does not affect the result, because each
                    // test is an exact equality on a different integer.
                    frmOD_CW_XQY frm = new frmOD_CW_XQY();
                    ShowForm.ShowInPanelFrom(frm, frm);

                }
                else if (PublicInfo.Sys_Comp.CW_LB == 2)
                {

                }
                else if (PublicInfo.Sys_Comp.CW_LB == 3)
                {
                    frmOD_CW_YH frm = new frmOD_CW_YH();
                    ShowForm.ShowInPanelFrom(frm, frm);

                }
                else if (PublicInfo.Sys_Comp.CW_LB == 4)
                {
                    frmOD_CW_BX frm = new frmOD_CW_BX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 5)
                {
                    frmOD_CW_ZQ frm = new frmOD_CW_ZQ();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 6)
                {
                    frmOD_CW_DB frm = new frmOD_CW_DB();
                    ShowForm.ShowInPanelFrom(frm, frm);

                }
                else if (PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    // With CW_LB = 7 this branch opens frmOD_CW_FZ. The BDA0610999 block instead
                    // maps 7 to frmTS_CW_XQY, so the two codes diverge for that value.
                    frmOD_CW_FZ frm = new frmOD_CW_FZ();
                    ShowForm.ShowInPanelFrom(frm, frm);

                }
                else if (PublicInfo.Sys_Comp.CW_LB == 8)
                {
                    frmOD_CW_SY frm = new frmOD_CW_SY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 99)
                {
                    // The value 99 sits between 8 and 9 in the chain, but its position has no
                    // effect because the tests are distinct equalities.
                    frmOD_CW_JTQY frm = new frmOD_CW_JTQY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 9)
                {
                    // From CW_LB 9 through 35 this chain opens the same frmTS_CW_* classes as the
                    // BDA0610999 block for the same values. Changing the form for one of these
                    // values therefore means editing both chains to keep them in step.
                    frmTS_CW_GT frm = new frmTS_CW_GT();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 10)
                {
                    frmTS_CW_NMHZS frm = new frmTS_CW_NMHZS();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 11)
                {
                    frmTS_CW_QYKJZD frm = new frmTS_CW_QYKJZD();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 12)
                {
                    frmTS_CW_KJZZ_SY frm = new frmTS_CW_KJZZ_SY();
                    ShowForm.ShowInPanelFrom(frm,frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 13)
                {
                    frmTS_CW_KJZZ_ZQ frm = new frmTS_CW_KJZZ_ZQ();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 14)
                {
                    frmTS_CW_KJZZ_BX frm = new frmTS_CW_KJZZ_BX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 15)
                {
                    frmTS_CW_KJZZ_DD frm = new frmTS_CW_KJZZ_DD();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 16)
                {
                    frmTS_CW_KJZZ_DB frm = new frmTS_CW_KJZZ_DB();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 17)
                {
                    frmTS_CW_QYKJZD_MH frm = new frmTS_CW_QYKJZD_MH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 18)
                {
                    frmTS_CW_QYKJZD_BX frm = new frmTS_CW_QYKJZD_BX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB ==19)
                {
                    frmTS_CW_HYKJZD_YS frm = new frmTS_CW_HYKJZD_YS() ;
                    ShowForm.ShowInPanelFrom(frm, frm);
                }

                else if (PublicInfo.Sys_Comp.CW_LB == 20)
                {
                    frmTS_CW_QYKJZD_KC frm = new frmTS_CW_QYKJZD_KC();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 21)
                {
                    frmTS_CW_KJZZ_MJFYL frm = new frmTS_CW_KJZZ_MJFYL();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 22)
                {
                    frmTS_CW_KJZZ_ZXXX frm = new frmTS_CW_KJZZ_ZXXX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 23)
                {
                    frmTS_CW_KJZZ_GDXX frm = new frmTS_CW_KJZZ_GDXX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 24)
                {
                    frmTS_CW_KJZD_YY frm = new frmTS_CW_KJZD_YY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 25)
                {
                    frmTS_CW_SYDWKJZD_KX frm = new frmTS_CW_SYDWKJZD_KX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 26)
                { 
                    frmTS_CW_SYDWKJZD_CH frm = new frmTS_CW_SYDWKJZD_CH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 27)
                {
                    frmTS_CW_SYDWKJZD_WH frm = new frmTS_CW_SYDWKJZD_WH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 28)
                {
                    frmTS_CW_SYDWKJZD_GB frm = new frmTS_CW_SYDWKJZD_GB();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 29)
                {
                    frmTS_CW_SYDWKJZD_TY frm = new frmTS_CW_SYDWKJZD_TY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 30)
                {
                    frmTS_CW_SYDWKJZD_WW frm = new frmTS_CW_SYDWKJZD_WW();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 31)
                {
                    frmTS_CW_SYDWKJZD_RKJH frm = new frmTS_CW_SYDWKJZD_RKJH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 32)
                {
                    frmTS_CW_KJZD_NCJT frm = new frmTS_CW_KJZD_NCJT();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (PublicInfo.Sys_Comp.CW_LB == 33)
                {
                    // Values 33 to 35 are the highest tested. Any larger CW_LB ends the chain
                    // without opening a form.
                    frmTS_CW_JRQYKJ_ZCGL frm = new frmTS_CW_JRQYKJ_ZCGL();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else  if (PublicInfo.Sys_Comp.CW_LB == 34)
                 {
                     frmTS_CW_JRQYKJ_KGJT frm = new frmTS_CW_JRQYKJ_KGJT();
                     ShowForm.ShowInPanelFrom(frm, frm);
                 }
                  else if (PublicInfo.Sys_Comp.CW_LB == 35)
                 {
                     frmTS_CW_KJZD_CPJG frm = new frmTS_CW_KJZD_CPJG ();
                     ShowForm.ShowInPanelFrom(frm, frm);
                 }
            }
            if (inYzpzzldm == "BDA0611039")
            {
                // This is a single-form code with no dependence on company settings or levy code.
                frmOD_SDS_NB_FZJG frm = new frmOD_SDS_NB_FZJG();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            //代扣代缴
            if (inYzpzzldm == "BDA0610136")
            {
                // This block and the ones that follow up to BDA0610088 each map one code to one
                // frmTS_* form. There is one exception: three codes share frmTS_TDZZS.
                frmTS_DKDJ frm = new frmTS_DKDJ();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610887")
            {
               
                frmTS_ZYS frm = new frmTS_ZYS() ;
                ShowForm.ShowInPanelFrom(frm, frm);
            }

            if (inYzpzzldm == "BDA0610678")
            {
                frmTS_CJS frm = new frmTS_CJS();
                ShowForm.ShowInPanelFrom(frm, frm);

            }
            //房产税
            if (inYzpzzldm == "BDA0610791")
            {
                frmTS_FCS frm = new frmTS_FCS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            //印花税
            if (inYzpzzldm == "BDA0610794")
            {
                frmTS_YHS frm = new frmTS_YHS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610790")
            {
                frmTS_TDSYS frm = new frmTS_TDSYS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            // BDA0610099, BDA0610286 and BDA0610683 all open frmTS_TDZZS. Each call builds a
            // separate instance, and nothing here tells the form which of the three codes chose
            // it.
            if (inYzpzzldm == "BDA0610099")
            {
                frmTS_TDZZS frm = new frmTS_TDZZS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610286")
            {
                frmTS_TDZZS frm = new frmTS_TDZZS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610683")
            {
                frmTS_TDZZS frm = new frmTS_TDZZS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610750")
            {
                frmTS_CCS frm = new frmTS_CCS();
                ShowForm.ShowInPanelFrom(frm, frm);

            }
            //车船税代扣代缴
            if (inYzpzzldm == "BDA0610133")
            {
                // This code has its own form class, separate from frmTS_CCS, which the BDA0610750
                // block opens.
                frmTS_CCSDKDJ frm = new frmTS_CCSDKDJ();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610007")
            {
                frmTS_GDZYS frm = new frmTS_GDZYS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0610088")
            {
                frmTS_YANYS frm = new frmTS_YANYS();
                ShowForm.ShowInPanelFrom(frm, frm);
            }

            //taxservice 通用申报
            if (inYzpzzldm == "BDA0610100"&&ZsxmDm!="9999" || inYzpzzldm == "BDA0610297"
                || inYzpzzldm == ((int)TaxService.ClassLib.EnumTS_SB_PZZLDM.TYSB).ToString())
            {
                // This is reached for BDA0610100 whenever ZsxmDm is not "9999", null included,
                // because null != "9999" is true, for the filing list's 通用申报表（基金规费）
                // BDA0610297, and for a declared 通用申报 (its local record's form code and levy, which
                // dishuiQC lists). A ZsxmDm other than "30218" opens frmTS_TYSB.
                if (ZsxmDm == "30218")
                {
                    // The enclosing condition groups as (BDA0610100 and ZsxmDm not "9999") or
                    // BDA0610297 or the enum code, because && binds tighter than ||. As a result,
                    // the ZsxmDm test applies only to BDA0610100. The enum code is the decimal
                    // string of an integer, so it never equals a BDA literal. The "30218" check is
                    // an exact ordinal comparison on ZsxmDm.
                    frmTS_TYSB_CBJ frm = new frmTS_TYSB_CBJ();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else
                {
                    frmTS_TYSB frm = new frmTS_TYSB();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }

            }
            //环保税
            if (inYzpzzldm == "BDA0610980")
            {
                // This block and the next three each map one code to one frmTS_* form, with no
                // settings consulted.
                frmTS_HBS_SBB frm = new frmTS_HBS_SBB();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0611054")
            {
                frmTS_FSSRSB frm = new frmTS_FSSRSB();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            if (inYzpzzldm == "BDA0611055")
            {
                frmTS_FSSRSB_SY frm = new frmTS_FSSRSB_SY();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            //环境保护税纳税申报表（B类）
            if (inYzpzzldm == "BDA0610986")
            {
                frmTS_HBS_SBB_B frm = new frmTS_HBS_SBB_B();
                ShowForm.ShowInPanelFrom(frm, frm);
            }
            // Unlike the "9999" branch, this block copies PublicInfo.Sys_Comp once into tmpComp
            // and tests that copy. Every comparison below therefore reads CW_LB from the same
            // object. The chain ends with an else, so this code always opens some form.
            if (inYzpzzldm == "BDA0610999")
            {
                //财务报表
                Sys_Comp tmpComp = PublicInfo.Sys_Comp;
                // CW_LB 1 and 7 both open frmTS_CW_XQY in this chain. CW_LB 0 and 2 are not tested
                // and reach the final else.
                if (tmpComp.CW_LB == 1)
                {
                    //小企业
                    frmTS_CW_XQY frm = new frmTS_CW_XQY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }

                else if (tmpComp.CW_LB == 3)
                {
                    //小企业银行版
                    frmTS_CW_YH frm = new frmTS_CW_YH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 4)
                {
                    //小企业保险版
                    frmTS_CW_BX frm = new frmTS_CW_BX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 5)
                {
                    //小企业证券版
                    frmTS_CW_ZQ frm = new frmTS_CW_ZQ();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 6)
                {
                    // From CW_LB 6 onward, apart from 7, each value opens the frmTS_CW_* class
                    // that the "9999" branch opens for the same value.
                    frmTS_CW_DB frm = new frmTS_CW_DB();
                    ShowForm.ShowInPanelFrom(frm, frm);

                }
                else if (tmpComp.CW_LB == 7)
                {
                    frmTS_CW_XQY frm = new frmTS_CW_XQY();
                    ShowForm.ShowInPanelFrom(frm, frm);

                }
                else if (tmpComp.CW_LB == 8)
                {
                    frmTS_CW_SY frm = new frmTS_CW_SY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 9)
                {
                    // Values 9 to 35 follow one to one. For example, CW_LB = 24 opens
                    // frmTS_CW_KJZD_YY here and in the "9999" branch.
                    frmTS_CW_GT frm = new frmTS_CW_GT();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 10)
                {
                    //农民合作社
                    frmTS_CW_NMHZS frm = new frmTS_CW_NMHZS();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 11)
                {
                    //企业会计制度
                    frmTS_CW_QYKJZD frm = new frmTS_CW_QYKJZD();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 12)
                {
                    frmTS_CW_KJZZ_SY frm = new frmTS_CW_KJZZ_SY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 13)
                {
                    frmTS_CW_KJZZ_ZQ frm = new frmTS_CW_KJZZ_ZQ();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 14)
                {
                    frmTS_CW_KJZZ_BX frm = new frmTS_CW_KJZZ_BX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 15)
                {
                    frmTS_CW_KJZZ_DD frm = new frmTS_CW_KJZZ_DD();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 16)
                {
                    frmTS_CW_KJZZ_DB frm = new frmTS_CW_KJZZ_DB();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 17)
                {
                    //企业会计制度民航
                    frmTS_CW_QYKJZD_MH frm = new frmTS_CW_QYKJZD_MH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 18)
                {
                    //企业会计制度保险
                    frmTS_CW_QYKJZD_BX frm = new frmTS_CW_QYKJZD_BX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB==19)
                {
                    frmTS_CW_HYKJZD_YS frm = new frmTS_CW_HYKJZD_YS() ;
                    ShowForm.ShowInPanelFrom(frm, frm);
                }

                else if (tmpComp.CW_LB == 20)
                {
                    //企业会计制度-矿产
                    frmTS_CW_QYKJZD_KC frm = new frmTS_CW_QYKJZD_KC();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB ==21 )
                {
                    frmTS_CW_KJZZ_MJFYL frm = new frmTS_CW_KJZZ_MJFYL();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 22)
                {
                    frmTS_CW_KJZZ_ZXXX frm = new frmTS_CW_KJZZ_ZXXX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 23)
                {
                    frmTS_CW_KJZZ_GDXX frm = new frmTS_CW_KJZZ_GDXX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 24)
                {
                    //会计制度-远洋
                    frmTS_CW_KJZD_YY frm = new frmTS_CW_KJZD_YY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 25)
                {
                    //事业单位会计制度-科学
                    frmTS_CW_SYDWKJZD_KX frm = new frmTS_CW_SYDWKJZD_KX();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB ==26  )
                {
                    //事业单位会计制度-测绘
                    frmTS_CW_SYDWKJZD_CH frm = new frmTS_CW_SYDWKJZD_CH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB ==27 )
                {

                    frmTS_CW_SYDWKJZD_WH frm = new frmTS_CW_SYDWKJZD_WH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 28)
                {
                    frmTS_CW_SYDWKJZD_GB frm = new frmTS_CW_SYDWKJZD_GB();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 29)
                {
                    //事业单位会计制度-体育
                    frmTS_CW_SYDWKJZD_TY frm = new frmTS_CW_SYDWKJZD_TY();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 30)
                {
                    //事业单位会计制度-文物
                    frmTS_CW_SYDWKJZD_WW frm = new frmTS_CW_SYDWKJZD_WW();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 31)
                {
                    //事业单位会计制度-人口计生
                    frmTS_CW_SYDWKJZD_RKJH frm = new frmTS_CW_SYDWKJZD_RKJH();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 32)
                {
                    //农村集体会计制度
                    frmTS_CW_KJZD_NCJT frm = new frmTS_CW_KJZD_NCJT();
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 33)
                {
                    frmTS_CW_JRQYKJ_ZCGL frm = new frmTS_CW_JRQYKJ_ZCGL();
                     ShowForm.ShowInPanelFrom(frm, frm);

                }
                else if (tmpComp.CW_LB == 34)
                {
                    frmTS_CW_JRQYKJ_KGJT frm = new frmTS_CW_JRQYKJ_KGJT();
                     ShowForm.ShowInPanelFrom(frm, frm);
                }
                else if (tmpComp.CW_LB == 35)
                {
                    // CW_LB 35 is the highest value tested. A value of 36 or more, or a negative
                    // value, falls through to the else below.
                    frmTS_CW_KJZD_CPJG frm = new frmTS_CW_KJZD_CPJG();
                     ShowForm.ShowInPanelFrom(frm, frm);
                }

                else
                {
                    // This catch-all covers CW_LB 0, 2 and any value not listed above, including
                    // 99. For example, CW_LB = 99 opens frmTS_CW_YBQY here but frmOD_CW_JTQY in
                    // the "9999" branch.
                    frmTS_CW_YBQY frm = new frmTS_CW_YBQY(); 
                    ShowForm.ShowInPanelFrom(frm, frm);
                }
            }

            // This call sits outside every if, so it runs after the form selection on every call.
            // That includes calls where no code matched and no form was opened.
            ConstructFxQingce();
        }

    }
}
