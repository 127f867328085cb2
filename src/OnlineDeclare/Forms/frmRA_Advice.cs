/*
 * A Windows Forms window whose constructor builds its designer-defined layout; once the form
 * loads, its Load handler sets a fixed Chinese title-bar caption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmRA_Advice : Form
    {
        private IContainer components = null;

        public frmRA_Advice()
        {
            InitializeComponent();
        }

        private void frmRA_Advice_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor's InitializeComponent, so this caption replaces any
            // set there.
            this.Text = "风险分析预警建议";
        }
    }
}
