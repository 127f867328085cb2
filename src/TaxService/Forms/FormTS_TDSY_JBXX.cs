/*
 * Loads or creates one land base record, lets the user edit it in a property grid, and saves it
 * whole through DeleteAddTran before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 土地基本信息：lx 为 "add" 时新增一宗土地，为 "mod" 时修改 syuuid 所指的土地；保存后返回 OK
    /// </summary>
    public partial class FormTS_TDSY_JBXX : Form
    {
        private string pubLx = string.Empty;
        private TS_CXS_TDSYXXCJB pubModel = null;

        public FormTS_TDSY_JBXX(string lx, string syuuid)
        {
            InitializeComponent();
            this.pubLx = lx;
            if (lx == "mod")
                pubModel = BLLInstance.CreateTS_CXS_TDSYXXCJB().GetModel(syuuid);
            // A "mod" id that matches no record also lands here, so a new record with a new id is
            // opened instead.
            if (pubModel == null)
            {
                pubModel = new TS_CXS_TDSYXXCJB();
                pubModel.syuuid = Guid.NewGuid().ToString("N");
                pubModel.djxh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;
                pubModel.nsrsbh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
                pubModel.yxbz = "Y";
                pubModel.lrrq = DateTime.Now.ToString("yyyy-MM-dd");
            }
            this.propertyGrid1.SelectedObject = pubModel;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Set on every save; lrrq is set only when the record is created.
                pubModel.xgrq = DateTime.Now.ToString("yyyy-MM-dd");
                // The record goes in as a one-element list with its own syuuid and the key column
                // name.
                BLLInstance.CreateTS_CXS_TDSYXXCJB().DeleteAddTran(pubModel.syuuid, "syuuid", new List<TS_CXS_TDSYXXCJB> { pubModel });
                MessageEx.ShowOkMsg("保存成功！");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open with its edits, so saving can be retried.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
