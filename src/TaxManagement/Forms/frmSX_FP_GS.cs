/*
 * Part of a Windows Forms form that declares a toolbar with save, add-line and delete-line
 * buttons, two FarPoint spread grids with their sheets and a split container, and three public
 * lists of tax model records, and releases its component container on disposal.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_FP_GS : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private SheetView sheetView1;
        private FpSpread fpSpread2;
        private SheetView fpSpread1_Sheet1;
        private FpSpread fpSpread1;
        private SplitContainer splitContainer1;
        public List<SW_SX_FP_GS_MX> lst_fpgs_mx;
        public List<SW_SX_FP_GS_ZB> lst1_fpgs_zb;
        public List<SW_SX_FP_GS> lst1_fpjx;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when called with disposing true and the container
            // exists; a finalizer-path call leaves managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
