using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using FarPoint.Win;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Qt : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 生成消费税申报信息
        /// </summary>
        /// <param name="SZ">税种</param>
        /// <param name="qjlsh">期间流水号</param>
        /// <param name="sssq">所属时期</param>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            EnumMonthSeasonYear c_YJN = GetYJN();
            string pzzl_dm = FxOdConvert.GetYzpmdmFromOD(SZ, c_YJN);
            List<OD_SB_SBXX> SBList = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(pzzl_dm), EscapeSql(sssq)));
            foreach (OD_SB_SBXX item in SBList)
            {
                OD_SB_SBXX curSBXX = item;
                BLLInstance.CreateOD_SB_SBXX().Delete(curSBXX.BXH);
            }
            string clycdm = "0";
            if (qjlsh== "1")
            {
                clycdm = "1";
                //取流水号
                IList<OD_SB_SBXX> SBXXList = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (SBXXList != null && SBXXList.Count > 0)
                {
                    SBXXList = SBXXList.OrderBy(o => Convert.ToInt64(o.QJLSH)).ToList();
                    qjlsh = (Convert.ToInt64(SBXXList[SBXXList.Count - 1].QJLSH) + 1).ToString();
                }
            }
            OD_SB_SBXX sbxx = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = pzzl_dm,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                MSXSE = 0,
                CKMSXSE = 0,
                CKMDTXSE = 0,
                QMLDS = 0,
                QBXSSR = 0,
                YSXSSR = 0,
                YNSE = 0,
                YJSE = 0,
                YBTSE = 0,
                JMSR = 0,
                JMSE = 0,
                DJZCLX_DM = "",
                HY_DM = "",
                SBFS_DM = "34",
                YXBZ = "",
                KKBZ = "",
                CSBZ = "",
                FKBZ = "",
                FKNOTE = "",
                ZGSWRY_DM = "",
                SWJG_DM = "",
                LRRQ = OD_SB_Date.MonthDate,
                XGRQ = OD_SB_Date.MonthDate,
                KKJE = 0.0M,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = clycdm,
                YZPZXH = new decimal(0),
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR = string.Empty,
                BDQK = string.Empty,
                CSQK = string.Empty,
                FKSJ = string.Empty,
                JMZT=string.Empty


            };
            if (SZ == "消费税")
            {
                sbxx.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;
                sbxx.PZZL_DM = "301";
                List<OD_SB_SBXX> ListXfs = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(sbxx.PZZL_DM), EscapeSql(sbxx.SSSQ)));
                //删除原数据
                foreach (OD_SB_SBXX item in ListXfs)
                {
                    OD_SB_SBXX curSBXX = item;
                    BLLInstance.CreateOD_SB_SBXX().Delete(curSBXX.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(sbxx);
            }      
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void changeEventTrigger(int row, int col)
        {
            ChangeEventArgs ea = new ChangeEventArgs(null, row, col); 
            fpSpread1_Change(null, ea);
        }

        private void AddLineFormula() {
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if ((int)sheet.Tag == 2801)
            {
                int count = sheet.RowCount;
                if (count == 6)
                {
                    sheet.Cells[4, 14].Formula = "J5-M5-N5";
                    return;
                }

                for (int i = 4; i < sheet.RowCount - 1; i++)
                {
                    sheet.Cells[i, 14].Formula = "J" + (i + 1).ToString() + "-M" + (i + 1).ToString() + "-N" + (i + 1).ToString();
                }
            }
        }
    }
}
