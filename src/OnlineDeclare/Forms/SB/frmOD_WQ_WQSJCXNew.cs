/*
 * Declares part of a Windows Forms form class that also implements IMessageFilter, holding control
 * fields, three public string fields and an int property that wraps a private field without any
 * checks.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.Model.WQSJCX;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Ionic.Zip;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// These are public fields rather than properties, so any code holding the form can read or
        /// set them directly; each is null until something assigns it.
        /// </summary>
        public String WQMonthString;
        public String WQSeasonString;
        public String WQYearString;

        /// <summary>
        /// Control references for the toolbar, panels, radio buttons, date pickers and combo boxes;
        /// like any reference field they are null until assigned, so code using them must run after
        /// that assignment.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radJdcx;
        private System.Windows.Forms.RadioButton rabBdcx;
        private System.Windows.Forms.Panel pnlFPSpread;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label labChoiceSZ;
        private System.Windows.Forms.ComboBox cmbShuizhong;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Radio buttons that share a parent container are mutually exclusive in Windows Forms, so
        /// checking one clears the others in that container.
        /// </summary>
        private System.Windows.Forms.RadioButton rbLB7;
        private System.Windows.Forms.RadioButton rbLB2;
        private System.Windows.Forms.RadioButton rbLB6;
        private System.Windows.Forms.RadioButton rbLB5;
        private System.Windows.Forms.RadioButton rbLB4;
        private System.Windows.Forms.RadioButton rbLB1;
        private System.Windows.Forms.RadioButton rbLB3;
        private System.Windows.Forms.RadioButton rbLB0;
        private System.Windows.Forms.Label labDJXH;
        private System.Windows.Forms.Button btnXuanzheDJXH;
        private System.Windows.Forms.ComboBox cmbSZLB;
        private System.Windows.Forms.Label ChoiceSZLB;

        /// <summary>
        /// Backing store for activeSheetBDH; as an int field it starts at 0.
        /// </summary>
        private int _activeSheetBDH;

        /// <summary>
        /// Get and set pass the value through unchanged, so negative or out-of-range numbers are
        /// stored exactly as given.
        /// </summary>
        public int activeSheetBDH
        {
            get { return _activeSheetBDH; }
            set { _activeSheetBDH = value; }
        }
    }
}
