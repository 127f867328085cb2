using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms {
    public partial class frmOD_Xfs_Cpy : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState {
        private FpSpread fpSpread1;

        private string Pd(string xml) {
            double js = 0;
            try {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument { InnerXml = xml };
                System.Xml.XmlNodeList list = xmlDocument.GetElementsByTagName("sbsjxxForm4");
                string cpsf = list[0].ChildNodes.Item(4).InnerText.ToString();
                js = Convert.ToDouble(cpsf);
            } catch (Exception ex) {
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
            }
            return js.ToString();
        }

        private static string SqlText(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        private void WriteSBGL(string SZ, string qjlsh, string sssq) {
            EnumMonthSeasonYear yjn = GetYJN();
            string pmdm = FxOdConvert.GetYzpmdmFromOD(SZ, yjn);
            List<OD_SB_SBXX> sbxxs =
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(pmdm), SqlText(sssq)));
            foreach (OD_SB_SBXX item in sbxxs) {
                OD_SB_SBXX item1 = item;
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(item1.BXH);
            }
            string qjxz = "0";
            if (qjlsh == "1") {
                qjxz = "1";
                IList<OD_SB_SBXX> lstSble = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (lstSble != null && lstSble.Count > 0) {
                    lstSble = lstSble.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(lstSble[lstSble.Count - 1].QJLSH) + 1).ToString();
                }
            }
            OD_SB_SBXX model = new OD_SB_SBXX {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = pmdm,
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
                KKJE = 0,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = qjxz,
                YZPZXH = 0,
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
                JMZT = string.Empty,
            };

            if (SZ == "消费税") {
                OD_BB_BXX bb_bxx =
                    BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(214);
                model.SZLB = bb_bxx.SZLB;
                model.PZZL_DM = 294.ToString();
                List<OD_SB_SBXX> sbxxs1 =
                    BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(model.PZZL_DM), SqlText(sssq)));
                foreach (OD_SB_SBXX item in sbxxs1) {
                    OD_SB_SBXX item1 = item;
                    BLLFactory.BLLInstance.CreateOD_SB_SBXX().Delete(item1.BXH);
                }
                BLLFactory.BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
        }

        public void changeEventTrigger(int row, int col) {
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }

        private void AddLineFormula() {
            FarPoint.Win.Spread.SheetView shView = fpSpread1.ActiveSheet;
            if ((Int32) shView.Tag == 2101) {
                int RowCount = shView.RowCount;
                if (RowCount == 6) {
                    shView.Cells[4, 14].Formula = "J5-M5-N5";
                } else {
                    for (int i = 4; i < shView.RowCount - 1; i++) {
                        shView.Cells[i, 14].Formula = "J" + (i + 1) + "-M" + (i + 1) + "-N" + (i + 1);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
