using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 欢迎页：生成申报清册（ConstructFxQingce，写 FxObjTemp.pubFxSbqcxx）。网上申报导航页（ODBootTree2View）
    /// 生成清册时也调用它；生成清册的代码在 053 的 ODBootTree2View.2.cs 里。
    /// </summary>
    public partial class frmODWelcome : Form
    {
        /// <summary>
        /// 欢迎页上的一个命令按钮（Tag 为命令名）。
        /// </summary>
        private ButtonEx CreateBtnEx(string inText, string inCmd)
        {
            ButtonEx btnex = new ButtonEx();
            btnex.Cursor = Cursors.Hand;
            btnex.FlatAppearance.BorderSize = 0;
            btnex.FlatStyle = FlatStyle.Flat;
            btnex.Name = string.Format("btnex{0}", Guid.NewGuid().ToString());
            btnex.Size = new Size(320, 36);
            btnex.Tag = inCmd.Trim();
            btnex.Text = "        " + inText.Trim();
            btnex.ForeColor = Color.FromArgb(51, 51, 51);
            btnex.Font = new Font("微软雅黑", 11);
            btnex.TextAlign = ContentAlignment.MiddleLeft;
            return btnex;
        }

        /// <summary>
        /// 查询本户汇总纳税企业的申报缴纳方式备案（与导航页的同名查询相同）。
        /// </summary>
        private FxResult QueryTaxpayerDeclarations()
        {
            StringBuilder msg = new StringBuilder();
            msg.Append("select * from hx_rd.RD_HZNSQYRDSQ_MXB m,HX_DM_QG.DM_DJ_SBJNFS s where m.yxbz='Y' and M.SBJNFS_DM=S.SBJNFS_DM and M.SBJNFS_DM in ('3','4','0')  and ");
            msg.Append("BHZRDJXH='" + Convert.ToString(PublicInfo.Sys_Comp.G3_djxh).Replace("'", "''") + "'");
            return new FxSoap().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(msg.ToString()));
        }
    }
}
