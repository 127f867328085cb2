using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;


namespace Pelbevio.eTax.OnlineDeclareModule
{
    public partial class ODBootTree2View : UserControl, IODBootTree2View, IOD_SB_DeclareState,
        IFxRfsQingce, IViewState
    {
        private FxResult QueryTaxpayerDeclarations()
        {
            StringBuilder msg = new StringBuilder();
            msg.Append("select * from hx_rd.RD_HZNSQYRDSQ_MXB m,HX_DM_QG.DM_DJ_SBJNFS s where m.yxbz='Y' and M.SBJNFS_DM=S.SBJNFS_DM and M.SBJNFS_DM in ('3','4','0')  and ");            
            msg.Append("BHZRDJXH='" + Convert.ToString(PublicInfo.Sys_Comp.G3_djxh).Replace("'", "''") + "'");
            
            FxResult result = new FxSoap().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(msg.ToString()));
            if (result.Flag)
            {
                return result;
            }
            else
                return result;
        }
       
        private void btnFxZfsb_Click(object sender, EventArgs e)
        {
            List<string> list = this.GetViewShowed();
            if (list.Count > 0)
            {
                MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
            }
            else
            {
                if(new frmOD_SB_ZFSBB().ShowDialog() == DialogResult.OK)
                {//已根据需要重新生成了报表，需要更新欢迎页以及提取页的表样信息
                    new frmODWelcome().ConstructFxQingce();
                    new frmODFxExtract().RefreshQc();
                }
            }
        }
        
        private void btnFxSfjn_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (!VerifyAuth()) return;
                Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx bt = (Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx)sender;
                if (bt != null && bt.Tag != null)
                {
                    Application.DoEvents();
                    this.ShowViewByCmdName(bt.Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(ex.Message);
            }
        }
        private void btneSFXYSZ_Click(object sender, EventArgs e)
        {
            List<string> list = this.GetViewShowed();
            if (list.Count > 0)
            {
                MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
            }
            else
            {
                frmTS_SB_SFXY frm = new frmTS_SB_SFXY();
                frm.ShowDialog();
            }
        }
        private void buttonEx14_Click(object sender, EventArgs e)
        {
            try
            {
                if (!VerifyAuth()) return;
                Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx bt = (Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx)sender;               
                if (bt != null && bt.Tag != null)
                {
                    Application.DoEvents();
                    Pelbevio.eTax.TaxService.Forms.frmTS_SB_GZ frm2 = new TaxService.Forms.frmTS_SB_GZ();
                    frm2.WindowState = FormWindowState.Maximized;
                    frm2.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(ex.Message);
            }
        }
        private void pnlAll_Paint(object sender, PaintEventArgs e)
        {
           
        }
        
       
       
        private void buttonEx21_Click(object sender, EventArgs e)
        {
            try
            {
                string url = "http://www.hljetax.gov.cn/sys/xtgl/Cl/login";
                string url_dl = string.Format("{0}?applicationid={1}&djxh={2}", url, FxParm.ApplicationId,PublicInfo.Sys_Comp.FxDjxh);
                System.Diagnostics.Process.Start("iexplore.exe", string.Format("{0}&swsxdm={1}",url_dl, "0145"));
            }
            catch (Exception Err)
            {
                Pelbevio.eTax.Common.Utility.Log.Error("CGS",Err);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose(); 
            }
            base.Dispose(disposing);
        }               
    }
}
