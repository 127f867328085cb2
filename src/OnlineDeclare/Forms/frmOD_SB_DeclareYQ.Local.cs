/*
 * Defines the enums whose values match stored settings codes, plus the form helpers that pick the
 * VAT period type, hide tab pages, load the reports open for declaration, write a tax type's saved
 * data to an XML file and record a declaration. IFCZ_LoadOD_XMLFileInfo fills XMLList, which IFCZ
 * then searches. PackData and WriteSBGL both read LstReport, and PackData takes its file name from
 * GetPackFileName. These helpers share XMLList, LstReport, temp_path and PublicInfo.Sys_Comp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报方式（Sys_Comp.OD_SB_SBFS）：1 网上申报，2 离线介质
    /// </summary>
    public enum OD_SB_SBFS
    {
        网上申报 = 1,
        离线介质 = 2
    }

    /// <summary>
    /// 网上申报的网络（Sys_Comp.OD_SB_ONLINTYPE）：1 外网版
    /// </summary>
    public enum OD_SB_ONLINTYPE
    {
        外网版 = 1,
        内网版 = 2
    }

    /// <summary>
    /// 是否使用 CA 证书（Sys_Comp.OD_SB_SFCA）
    /// </summary>
    public enum OD_SB_SFCA
    {
        否 = 0,
        是 = 1
    }

    /// <summary>
    /// 申报结果标志（TS_SB_SBXX.SBBZ）：1 申报成功，3 申报处理中
    /// </summary>
    public enum OD_SB_SBBZ
    {
        未申报 = 0,
        申报成功 = 1,
        /// <summary>
        /// No member has the value 2, so casting a stored 2 gives an unnamed enum value rather than
        /// an error.
        /// </summary>
        申报处理中 = 3
    }

    /// <summary>
    /// 区域代码（Sys_Comp.QYDM），按省级行政区划代码
    /// </summary>
    public enum OD_SB_QYDM
    {
        江苏省网 = 32,
        安徽省网 = 34
    }

    /// <summary>
    /// 纳税人类别（Sys_Comp.NSRLB）
    /// </summary>
    public enum OD_SB_NSRLB
    {
        一般纳税人 = 1,
        小规模纳税人 = 2
    }

    /// <summary>
    /// 消费税类别（Sys_Comp.XF_LB），按各自读取的申报表：0 成品油表(210)，1 小汽车(220)，2 酒(250)，
    /// 3 烟(230)，4 其他(280)，5 卷烟批发(240)，7 电池(260)，8 涂料(270)
    /// </summary>
    public enum OD_XFS_XFZLB
    {
        卷烟消费税 = 0,
        小汽车消费税 = 1,
        酒及酒精消费税 = 2,
        成品油消费税 = 3,
        摩托车消费税 = 4,
        化妆品消费税 = 5,
        贵重首饰及珠宝玉石消费税 = 7,
        鞭炮焰火消费税 = 8
    }

    public partial class frmOD_SB_DeclareYQ
    {
        /// <summary>
        /// 已保存（表 806）的重点税源审核结果；ban 判断一条结果是否已在其中（SBBM 与 SBXM 都相同）
        /// </summary>
        private class bllgetList
        {
            public List<OD_SB_ZDSY_SBSHResult> lst;

            public bool ban(OD_SB_ZDSY_SBSHResult item)
            {
                // lst must be assigned before ban is called, because Any throws on a null list. A
                // saved result with SBBM "A" and SBXM "1" makes ban true for every item carrying
                // those two values, whatever its other fields.
                return lst.Any(z => z.SBBM == item.SBBM && z.SBXM == item.SBXM);
            }
        }

        /// <summary>
        /// 增值税的申报期类型：一般纳税人按配置（30 年、20 月），小规模按 ZZ_XGMLX（30 年、20 月），其余按月
        /// </summary>
        private EnumMonthSeasonYear GetYJNzzs()
        {
            // Every NSRLB other than 1, including 0, takes the ZZ_XGMLX branch.
            if (PublicInfo.Sys_Comp.NSRLB == 1)
            {
                string str = new OD_SB_Config().GetValue(EnumOD_SB_Config.YzBs);
                if (str == "30") return EnumMonthSeasonYear.Year;
                if (str == "20") return EnumMonthSeasonYear.Month;
            }
            else
            {
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30) return EnumMonthSeasonYear.Year;
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20) return EnumMonthSeasonYear.Month;
            }
            // A config value other than "30" or "20", or a ZZ_XGMLX such as 10, falls through to
            // Month.
            return EnumMonthSeasonYear.Month;
        }

        /// <summary>
        /// 风险提示页：没有风险指标数据时不显示
        /// </summary>
        private void LoadRA()
        {
            // The risk page is taken off whenever it is present, so this path never leaves it
            // visible.
            if (this.tabControl1.TabPages.Contains(tabPage4))
            {
                this.tabControl1.TabPages.Remove(tabPage4);
            }
        }

        /// <summary>
        /// 重置申报控制显示
        /// </summary>
        private void ResetTab()
        {
            // Contains checks the control's child controls, and a TabControl's children are its
            // pages, so this tests the same thing as TabPages.Contains.
            if (tabControl1.Contains(tabPage2))
                tabControl1.TabPages.Remove(tabPage2);
            if (tabControl1.Contains(tabPage1))
                tabControl1.TabPages.Remove(tabPage1);
            LoadRA();
        }

        /// <summary>
        /// 月、季、年切换：刷新所属期显示、报表列表与申报基础信息
        /// </summary>
        private void rbMonthSeasonYear_CheckedChanged(object sender, EventArgs e)
        {
            // If no button is checked, lblSQ keeps its previous text, but the reports and basic
            // info are still reloaded.
            if (rbMonth.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.MonthSpanString;
            }
            if (rbSeason.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.SeasonSpanString;
            }
            if (rbYear.Checked)
            {
                this.lblSQ.Text = OD_SB_Date.YearSpanString;
            }
            LoadSBReport(cmbShuizhong.Text);
            LoadSBJCXX(cmbShuizhong.Text);
        }

        /// <summary>
        /// 表 bdh 是否在可申报的报表列表（XMLList）中且可见："Y" 或 "N"
        /// </summary>
        private string IFCZ(int bdh)
        {
            string TbRYYear = "N";
            if (XMLList == null) return TbRYYear;
            // The loop does not stop at the first match, so the result is "Y" if any entry
            // matches. For example, BDH 100 present but hidden, with no visible entry, gives "N".
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (bdh == XMLList[i].OD_BB_BXX.BDH && XMLList[i].IsVisible)
                {
                    TbRYYear = "Y";
                }
            }
            return TbRYYear;
        }

        /// <summary>
        /// 加载电子税局可申报的报表列表（本期选中的表）
        /// </summary>
        private void IFCZ_LoadOD_XMLFileInfo(int UISZDM, string strSQ)
        {
            // The list is rebuilt on every call, so visibility flags set earlier are lost and each
            // entry starts visible.
            XMLList = new List<OD_XMLFileInfoEx>();
            List<OD_BB_BXXSel> list = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, UISZDM, strSQ);
            for (int i = 0; i < list.Count; i++)
            {
                // Every selected BDH must have a model here, because bxx is dereferenced straight
                // away.
                OD_BB_BXX bxx = BLLInstance.CreateOD_BB_BXX().GetModel(list[i].BDH);
                OD_XMLFileInfoEx st = new OD_XMLFileInfoEx();
                st.OD_BB_BXX = bxx;
                // With StartupPath "C:\App" and XmlPath "a.xml" this gives
                // "C:\App\OnlineDeclare\BBBY\a.xml". If XmlPath is rooted, Path.Combine returns
                // XmlPath alone.
                st.PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", bxx.XmlPath);
                st.IsMust = (bxx.IsMust == 1 ? true : false);
                st.IsVisible = true;
                XMLList.Add(st);
            }
        }

        /// <summary>
        /// 报表列不绑定属性：每次绑定后按行填入报表的简称与名称（同 frmOD_SB_DeclareEx）
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvBXX.Rows)
            {
                // Each row must be bound to an OD_SB_SBReport, otherwise the cast throws. BJC "X"
                // and BSM "Y" display as "X(Y)".
                OD_BB_BXX bxx = ((OD_SB_SBReport)row.DataBoundItem).OD_BB_BXX;
                row.Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", bxx.BJC, bxx.BSM);
            }
        }

        /// <summary>
        /// 本纳税人表 BDH、所属期 strSQ 的表头；没有时新建一条再读回（同 frmOD_SB_Declare）
        /// </summary>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            return frmOD_SB_Declare.GetBsy(strSQ, BDH);
        }

        /// <summary>
        /// 把税种本期所列报表已保存的数据写成申报文件，返回文件路径
        /// </summary>
        private List<string> PackData(string SZ, string SSSQ)
        {
            List<string> lstPath = new List<string>();
            string reportname = GetPackFileName(SZ);
            // An unmapped tax type returns an empty list before any directory is created.
            if (string.IsNullOrEmpty(reportname))
                return lstPath;
            if (!Directory.Exists(temp_path))
                Directory.CreateDirectory(temp_path);
            // This relies on LoadSBReport leaving LstReport set, since Select below throws on
            // null.
            if (LstReport == null || LstReport.Count == 0)
                LoadSBReport(SZ);
            List<OD_BB_BXX> bxxLst = LstReport.Select(r => r.OD_BB_BXX).ToList();
            System.Data.DataSet ds = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.NSRSBH, bxxLst, SSSQ);
            XmlDocument doc = new XmlDocument();
            // A null DataSet still writes a file with an empty NewDataSet root, so one path is
            // returned whenever a name exists.
            doc.LoadXml(ds == null ? "<NewDataSet />" : ds.GetXml());
            // Save replaces any file of the same name, such as one packed earlier the same day.
            string path = Path.Combine(temp_path, reportname + ".xml");
            doc.Save(path);
            lstPath.Add(path);
            return lstPath;
        }

        /// <summary>
        /// 记录本期申报（每个纳税人、征收项目、所属期只留一条）；qjlsh 为 "1" 时取新的流水号
        /// </summary>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            OD_SB_SBXX sb = frmOD_SB_Declare.NewSBGL(FxOdConvert.GetYzpmdmFromOD(SZ, GetYJN()), qjlsh, sssq);
            // The category comes from the first listed report, or is 0 when the list is empty.
            sb.SZLB = LstReport.Count > 0 ? LstReport[0].OD_BB_BXX.SZLB : 0;
            BLLInstance.CreateOD_SB_SBXX().Add(sb);
        }

        /// <summary>
        /// 小规模纳税人的申报记录：征收项目按 ZZ_XGMLX（30 按季）取；只有增值税记下新的一条
        /// </summary>
        private void WriteSBGLXGM(string SZ, string qjlsh, string sssq)
        {
            // ZZ_XGMLX 30 selects Season, and any other value selects Month.
            EnumMonthSeasonYear enumMonthSeasonYear = PublicInfo.Sys_Comp.ZZ_XGMLX == 30 ? EnumMonthSeasonYear.Season : EnumMonthSeasonYear.Month;
            OD_SB_SBXX sb = frmOD_SB_Declare.NewSBGL(FxOdConvert.GetYzpmdmFromOD(SZ, enumMonthSeasonYear), qjlsh, sssq);
            // For any other tax type the record is built but never saved.
            if (SZ == "增值税")
            {
                sb.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB;
                // NSRLB 1 stores "106", and every other NSRLB stores "280".
                sb.PZZL_DM = PublicInfo.Sys_Comp.NSRLB == 1 ? 106.ToString() : 280.ToString();
                BLLInstance.CreateOD_SB_SBXX().Add(sb);
            }
        }
    }
}
