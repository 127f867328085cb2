/*
 * Builds a stacked menu: each top-docked panel holds a header label whose Tag holds a section
 * number, plus buttons whose Tag holds a command name, mostly handled by BTN_COM_Click.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxServiceModule;
using Microsoft.Practices.CompositeUI;
using System.ComponentModel;
using System.Drawing;
using System.Xml.XPath;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    public partial class ODBootTree2View : UserControl, IODBootTree2View, IOD_SB_DeclareState, IFxRfsQingce, IViewState
    {
        /// <summary>
        /// pnlAll adds its panels in reverse order because Top docking places the last-added child
        /// highest, so pnl2 sits at y=0 and sectionSeventeenPanel, added first, sits lowest at
        /// y=592.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ODBootTree2View));
            imageList1 = new System.Windows.Forms.ImageList(components);
            timer1 = new System.Windows.Forms.Timer(components);
            pnlAll = new System.Windows.Forms.Panel();
            sectionFourteenPanel = new System.Windows.Forms.Panel();
            pnl7 = new System.Windows.Forms.Panel();
            pnlCXCKLXSD = new System.Windows.Forms.Panel();
            pnlSSQYDC = new System.Windows.Forms.Panel();
            pnlJMQYQSSDS = new System.Windows.Forms.Panel();
            pnlFJMQYSDS = new System.Windows.Forms.Panel();
            pnl8 = new System.Windows.Forms.Panel();
            pnl6 = new System.Windows.Forms.Panel();
            pnl4 = new System.Windows.Forms.Panel();
            sectionFifteenPanel = new System.Windows.Forms.Panel();
            pnl2 = new System.Windows.Forms.Panel();
            sectionSeventeenPanel = new System.Windows.Forms.Panel();
            buttonEx21 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            lblGp17 = new System.Windows.Forms.Label();
            buttonEx9 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx13 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx12 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx11 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx10 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx2 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            lblGp14 = new System.Windows.Forms.Label();
            buttonEx3 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            lblGp7 = new System.Windows.Forms.Label();
            buttonEx4 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx5 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx6 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx8 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            labCXCKLXSD = new System.Windows.Forms.Label();
            btnEX_CXCKLXSD = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx7 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            labSSQYDC = new System.Windows.Forms.Label();
            btnEX_SSQYDC = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx1 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            labJMQYQSSDS = new System.Windows.Forms.Label();
            btnEX_JMQYQSSDS = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnEX_FJM_KJQYSDS = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnEX_FJM_HDZS_NB = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnEX_FJM_HDZS_YJB = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnEX_FJM_JSSB_NB = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            labFJMQYSDS = new System.Windows.Forms.Label();
            btnEX_FJM_JSSB_YJB = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            lblGp8 = new System.Windows.Forms.Label();
            btnSQSZT = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            QT_ReqApplyCmd = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            lblGp6 = new System.Windows.Forms.Label();
            lblGp4 = new System.Windows.Forms.Label();
            btnHG_ShangChuan = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnHG_ChaXun = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnHG_QueRen = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx15 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            lblGp15 = new System.Windows.Forms.Label();
            btnEX_WQSJCX = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnFxSfjn = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnFxZfsb = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnJCSJExtract = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnResetSBZT = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            lblGp2 = new System.Windows.Forms.Label();
            btnSBResult = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            btnJCSJWrite = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            buttonEx14 = new Pelbevio.eTax.OnlineDeclare.CtrlLib.ButtonEx();
            pnlAll.SuspendLayout();
            sectionFourteenPanel.SuspendLayout();
            pnl7.SuspendLayout();
            pnlCXCKLXSD.SuspendLayout();
            pnlSSQYDC.SuspendLayout();
            pnlJMQYQSSDS.SuspendLayout();
            pnlFJMQYSDS.SuspendLayout();
            pnl8.SuspendLayout();
            pnl6.SuspendLayout();
            pnl4.SuspendLayout();
            sectionFifteenPanel.SuspendLayout();
            pnl2.SuspendLayout();
            sectionSeventeenPanel.SuspendLayout();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "NodeParentImg1.png");
            imageList1.Images.SetKeyName(1, "NodeChildImg1.png");
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // pnlAll
            // 
            pnlAll.Controls.Add(sectionSeventeenPanel);
            pnlAll.Controls.Add(sectionFourteenPanel);
            pnlAll.Controls.Add(pnl7);
            pnlAll.Controls.Add(pnlCXCKLXSD);
            pnlAll.Controls.Add(pnlSSQYDC);
            pnlAll.Controls.Add(pnlJMQYQSSDS);
            pnlAll.Controls.Add(pnlFJMQYSDS);
            pnlAll.Controls.Add(pnl8);
            pnlAll.Controls.Add(pnl6);
            pnlAll.Controls.Add(pnl4);
            pnlAll.Controls.Add(sectionFifteenPanel);
            pnlAll.Controls.Add(pnl2);
            pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlAll.Location = new System.Drawing.Point(0, 0);
            pnlAll.Margin = new System.Windows.Forms.Padding(4);
            pnlAll.Name = "pnlAll";
            pnlAll.Size = new System.Drawing.Size(480, 867);
            pnlAll.TabIndex = 13;
            pnlAll.Paint += pnlAll_Paint;
            // 
            // sectionFourteenPanel
            // 
            sectionFourteenPanel.Controls.Add(buttonEx9);
            sectionFourteenPanel.Controls.Add(buttonEx13);
            sectionFourteenPanel.Controls.Add(buttonEx12);
            sectionFourteenPanel.Controls.Add(buttonEx11);
            sectionFourteenPanel.Controls.Add(buttonEx10);
            sectionFourteenPanel.Controls.Add(buttonEx2);
            sectionFourteenPanel.Controls.Add(lblGp14);
            sectionFourteenPanel.Dock = System.Windows.Forms.DockStyle.Top;
            sectionFourteenPanel.Location = new System.Drawing.Point(0, 538);
            sectionFourteenPanel.Margin = new System.Windows.Forms.Padding(4);
            sectionFourteenPanel.Name = "pnl14";
            sectionFourteenPanel.Size = new System.Drawing.Size(480, 54);
            sectionFourteenPanel.TabIndex = 25;
            // 
            // pnl7
            // 
            pnl7.Controls.Add(buttonEx3);
            pnl7.Controls.Add(lblGp7);
            pnl7.Controls.Add(buttonEx4);
            pnl7.Controls.Add(buttonEx5);
            pnl7.Controls.Add(buttonEx6);
            pnl7.Dock = System.Windows.Forms.DockStyle.Top;
            pnl7.Location = new System.Drawing.Point(0, 484);
            pnl7.Margin = new System.Windows.Forms.Padding(4);
            pnl7.Name = "pnl7";
            pnl7.Size = new System.Drawing.Size(480, 54);
            pnl7.TabIndex = 24;
            // 
            // pnlCXCKLXSD
            // 
            pnlCXCKLXSD.Controls.Add(buttonEx8);
            pnlCXCKLXSD.Controls.Add(labCXCKLXSD);
            pnlCXCKLXSD.Controls.Add(btnEX_CXCKLXSD);
            pnlCXCKLXSD.Dock = System.Windows.Forms.DockStyle.Top;
            pnlCXCKLXSD.Location = new System.Drawing.Point(0, 432);
            pnlCXCKLXSD.Margin = new System.Windows.Forms.Padding(4);
            pnlCXCKLXSD.Name = "pnlCXCKLXSD";
            pnlCXCKLXSD.Size = new System.Drawing.Size(480, 52);
            pnlCXCKLXSD.TabIndex = 23;
            // 
            // pnlSSQYDC
            // 
            pnlSSQYDC.Controls.Add(buttonEx7);
            pnlSSQYDC.Controls.Add(labSSQYDC);
            pnlSSQYDC.Controls.Add(btnEX_SSQYDC);
            pnlSSQYDC.Dock = System.Windows.Forms.DockStyle.Top;
            pnlSSQYDC.Location = new System.Drawing.Point(0, 378);
            pnlSSQYDC.Margin = new System.Windows.Forms.Padding(4);
            pnlSSQYDC.Name = "pnlSSQYDC";
            pnlSSQYDC.Size = new System.Drawing.Size(480, 54);
            pnlSSQYDC.TabIndex = 22;
            // 
            // pnlJMQYQSSDS
            // 
            pnlJMQYQSSDS.Controls.Add(buttonEx1);
            pnlJMQYQSSDS.Controls.Add(labJMQYQSSDS);
            pnlJMQYQSSDS.Controls.Add(btnEX_JMQYQSSDS);
            pnlJMQYQSSDS.Dock = System.Windows.Forms.DockStyle.Top;
            pnlJMQYQSSDS.Location = new System.Drawing.Point(0, 324);
            pnlJMQYQSSDS.Margin = new System.Windows.Forms.Padding(4);
            pnlJMQYQSSDS.Name = "pnlJMQYQSSDS";
            pnlJMQYQSSDS.Size = new System.Drawing.Size(480, 54);
            pnlJMQYQSSDS.TabIndex = 21;
            // 
            // pnlFJMQYSDS
            // 
            pnlFJMQYSDS.Controls.Add(btnEX_FJM_KJQYSDS);
            pnlFJMQYSDS.Controls.Add(btnEX_FJM_HDZS_NB);
            pnlFJMQYSDS.Controls.Add(btnEX_FJM_HDZS_YJB);
            pnlFJMQYSDS.Controls.Add(btnEX_FJM_JSSB_NB);
            pnlFJMQYSDS.Controls.Add(labFJMQYSDS);
            pnlFJMQYSDS.Controls.Add(btnEX_FJM_JSSB_YJB);
            pnlFJMQYSDS.Dock = System.Windows.Forms.DockStyle.Top;
            pnlFJMQYSDS.Location = new System.Drawing.Point(0, 270);
            pnlFJMQYSDS.Margin = new System.Windows.Forms.Padding(4);
            pnlFJMQYSDS.Name = "pnlFJMQYSDS";
            pnlFJMQYSDS.Size = new System.Drawing.Size(480, 54);
            pnlFJMQYSDS.TabIndex = 20;
            // 
            // pnl8
            // 
            pnl8.Controls.Add(lblGp8);
            pnl8.Controls.Add(btnSQSZT);
            pnl8.Dock = System.Windows.Forms.DockStyle.Top;
            pnl8.Location = new System.Drawing.Point(0, 216);
            pnl8.Margin = new System.Windows.Forms.Padding(4);
            pnl8.Name = "pnl8";
            pnl8.Size = new System.Drawing.Size(480, 54);
            pnl8.TabIndex = 19;
            // 
            // pnl6
            // 
            pnl6.Controls.Add(QT_ReqApplyCmd);
            pnl6.Controls.Add(lblGp6);
            pnl6.Dock = System.Windows.Forms.DockStyle.Top;
            pnl6.Location = new System.Drawing.Point(0, 162);
            pnl6.Margin = new System.Windows.Forms.Padding(4);
            pnl6.Name = "pnl6";
            pnl6.Size = new System.Drawing.Size(480, 54);
            pnl6.TabIndex = 18;
            // 
            // pnl4
            // 
            pnl4.Controls.Add(lblGp4);
            pnl4.Controls.Add(btnHG_ShangChuan);
            pnl4.Controls.Add(btnHG_ChaXun);
            pnl4.Controls.Add(btnHG_QueRen);
            pnl4.Dock = System.Windows.Forms.DockStyle.Top;
            pnl4.Location = new System.Drawing.Point(0, 108);
            pnl4.Margin = new System.Windows.Forms.Padding(4);
            pnl4.Name = "pnl4";
            pnl4.Size = new System.Drawing.Size(480, 54);
            pnl4.TabIndex = 17;
            // 
            // sectionFifteenPanel
            // 
            sectionFifteenPanel.Controls.Add(buttonEx15);
            sectionFifteenPanel.Controls.Add(lblGp15);
            sectionFifteenPanel.Dock = System.Windows.Forms.DockStyle.Top;
            sectionFifteenPanel.Location = new System.Drawing.Point(0, 54);
            sectionFifteenPanel.Margin = new System.Windows.Forms.Padding(4);
            sectionFifteenPanel.Name = "pnl15";
            sectionFifteenPanel.Size = new System.Drawing.Size(480, 54);
            sectionFifteenPanel.TabIndex = 2;
            // 
            // pnl2
            // 
            pnl2.Controls.Add(buttonEx14);
            pnl2.Controls.Add(btnEX_WQSJCX);
            pnl2.Controls.Add(btnFxSfjn);
            pnl2.Controls.Add(btnFxZfsb);
            pnl2.Controls.Add(btnJCSJExtract);
            pnl2.Controls.Add(btnResetSBZT);
            pnl2.Controls.Add(lblGp2);
            pnl2.Controls.Add(btnSBResult);
            pnl2.Controls.Add(btnJCSJWrite);
            pnl2.Dock = System.Windows.Forms.DockStyle.Top;
            pnl2.Location = new System.Drawing.Point(0, 0);
            pnl2.Margin = new System.Windows.Forms.Padding(4);
            pnl2.Name = "pnl2";
            pnl2.Size = new System.Drawing.Size(480, 54);
            pnl2.TabIndex = 1;
            // 
            // sectionSeventeenPanel
            // 
            sectionSeventeenPanel.Controls.Add(buttonEx21);
            sectionSeventeenPanel.Controls.Add(lblGp17);
            sectionSeventeenPanel.Dock = System.Windows.Forms.DockStyle.Top;
            sectionSeventeenPanel.Location = new System.Drawing.Point(0, 592);
            sectionSeventeenPanel.Margin = new System.Windows.Forms.Padding(4);
            sectionSeventeenPanel.Name = "pnl17";
            sectionSeventeenPanel.Size = new System.Drawing.Size(480, 62);
            sectionSeventeenPanel.TabIndex = 26;
            // 
            // buttonEx21
            // 
            buttonEx21.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonEx21.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx21.Dock = System.Windows.Forms.DockStyle.Top;
            buttonEx21.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx21.FlatAppearance.BorderSize = 0;
            buttonEx21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx21.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx21.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx21.Location = new System.Drawing.Point(0, 54);
            buttonEx21.Margin = new System.Windows.Forms.Padding(4);
            buttonEx21.Name = "buttonEx21";
            buttonEx21.Size = new System.Drawing.Size(480, 54);
            buttonEx21.TabIndex = 17;
            buttonEx21.Tag = "TS_SBSBCmd";
            buttonEx21.Text = "        车购税申报";
            buttonEx21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx21.UseVisualStyleBackColor = true;
            buttonEx21.Click += buttonEx21_Click;
            // 
            // lblGp17
            // 
            lblGp17.Cursor = System.Windows.Forms.Cursors.Hand;
            lblGp17.Dock = System.Windows.Forms.DockStyle.Top;
            lblGp17.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblGp17.ForeColor = System.Drawing.Color.White;
            lblGp17.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.cgs_;
            lblGp17.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp17.Location = new System.Drawing.Point(0, 0);
            lblGp17.Margin = new System.Windows.Forms.Padding(0);
            lblGp17.Name = "lblGp17";
            lblGp17.Size = new System.Drawing.Size(480, 54);
            lblGp17.TabIndex = 0;
            lblGp17.Tag = "17";
            lblGp17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp17.Click += lblGp_Click;
            // 
            // buttonEx9
            // 
            buttonEx9.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonEx9.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx9.Dock = System.Windows.Forms.DockStyle.Top;
            buttonEx9.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx9.FlatAppearance.BorderSize = 0;
            buttonEx9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx9.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx9.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx9.Location = new System.Drawing.Point(0, 300);
            buttonEx9.Margin = new System.Windows.Forms.Padding(4);
            buttonEx9.Name = "buttonEx9";
            buttonEx9.Size = new System.Drawing.Size(480, 48);
            buttonEx9.TabIndex = 29;
            buttonEx9.Tag = "";
            buttonEx9.Text = "        三方协议设置";
            buttonEx9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx9.UseVisualStyleBackColor = true;
            buttonEx9.Click += btneSFXYSZ_Click;
            // 
            // buttonEx13
            // 
            buttonEx13.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonEx13.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx13.Dock = System.Windows.Forms.DockStyle.Top;
            buttonEx13.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx13.FlatAppearance.BorderSize = 0;
            buttonEx13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx13.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx13.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx13.Location = new System.Drawing.Point(0, 252);
            buttonEx13.Margin = new System.Windows.Forms.Padding(4);
            buttonEx13.Name = "buttonEx13";
            buttonEx13.Size = new System.Drawing.Size(480, 48);
            buttonEx13.TabIndex = 28;
            buttonEx13.Tag = "TS_QFSBCmd";
            buttonEx13.Text = "        养老保险欠费申报表";
            buttonEx13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx13.UseVisualStyleBackColor = true;
            buttonEx13.Click += BTN_COM_Click;
            // 
            // buttonEx12
            // 
            buttonEx12.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonEx12.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx12.Dock = System.Windows.Forms.DockStyle.Top;
            buttonEx12.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx12.FlatAppearance.BorderSize = 0;
            buttonEx12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx12.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx12.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx12.Location = new System.Drawing.Point(0, 204);
            buttonEx12.Margin = new System.Windows.Forms.Padding(4);
            buttonEx12.Name = "buttonEx12";
            buttonEx12.Size = new System.Drawing.Size(480, 48);
            buttonEx12.TabIndex = 27;
            buttonEx12.Tag = "TS_QTSBSBCmd";
            buttonEx12.Text = "        其他保险申报";
            buttonEx12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx12.UseVisualStyleBackColor = true;
            buttonEx12.Click += BTN_COM_Click;
            // 
            // buttonEx11
            // 
            buttonEx11.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonEx11.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx11.Dock = System.Windows.Forms.DockStyle.Top;
            buttonEx11.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx11.FlatAppearance.BorderSize = 0;
            buttonEx11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx11.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx11.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx11.Location = new System.Drawing.Point(0, 156);
            buttonEx11.Margin = new System.Windows.Forms.Padding(4);
            buttonEx11.Name = "buttonEx11";
            buttonEx11.Size = new System.Drawing.Size(480, 48);
            buttonEx11.TabIndex = 26;
            buttonEx11.Tag = "TS_SBJDCXCmd";
            buttonEx11.Text = "        局端社保计划查询";
            buttonEx11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx11.UseVisualStyleBackColor = true;
            buttonEx11.Click += BTN_COM_Click;
            // 
            // buttonEx10
            // 
            buttonEx10.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonEx10.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx10.Dock = System.Windows.Forms.DockStyle.Top;
            buttonEx10.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx10.FlatAppearance.BorderSize = 0;
            buttonEx10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx10.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx10.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx10.Location = new System.Drawing.Point(0, 108);
            buttonEx10.Margin = new System.Windows.Forms.Padding(4);
            buttonEx10.Name = "buttonEx10";
            buttonEx10.Size = new System.Drawing.Size(480, 48);
            buttonEx10.TabIndex = 25;
            buttonEx10.Tag = "TS_SBJHCXCmd";
            buttonEx10.Text = "        本月社保计划查询";
            buttonEx10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx10.UseVisualStyleBackColor = true;
            buttonEx10.Click += BTN_COM_Click;
            // 
            // buttonEx2
            // 
            buttonEx2.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonEx2.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx2.Dock = System.Windows.Forms.DockStyle.Top;
            buttonEx2.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx2.FlatAppearance.BorderSize = 0;
            buttonEx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx2.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx2.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx2.Location = new System.Drawing.Point(0, 54);
            buttonEx2.Margin = new System.Windows.Forms.Padding(4);
            buttonEx2.Name = "buttonEx2";
            buttonEx2.Size = new System.Drawing.Size(480, 54);
            buttonEx2.TabIndex = 17;
            buttonEx2.Tag = "TS_SBSBCmd";
            buttonEx2.Text = "        企业基本养老保险费";
            buttonEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx2.UseVisualStyleBackColor = true;
            buttonEx2.Click += BTN_COM_Click;
            // 
            // lblGp14
            // 
            lblGp14.Cursor = System.Windows.Forms.Cursors.Hand;
            lblGp14.Dock = System.Windows.Forms.DockStyle.Top;
            lblGp14.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblGp14.ForeColor = System.Drawing.Color.White;
            lblGp14.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.按钮背景_;
            lblGp14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp14.Location = new System.Drawing.Point(0, 0);
            lblGp14.Margin = new System.Windows.Forms.Padding(0);
            lblGp14.Name = "lblGp14";
            lblGp14.Size = new System.Drawing.Size(480, 54);
            lblGp14.TabIndex = 0;
            lblGp14.Tag = "14";
            lblGp14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp14.Click += lblGp_Click;
            // 
            // buttonEx3
            // 
            buttonEx3.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx3.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx3.FlatAppearance.BorderSize = 0;
            buttonEx3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx3.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx3.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx3.Location = new System.Drawing.Point(3, 174);
            buttonEx3.Margin = new System.Windows.Forms.Padding(0);
            buttonEx3.Name = "buttonEx3";
            buttonEx3.Size = new System.Drawing.Size(474, 54);
            buttonEx3.TabIndex = 2;
            buttonEx3.Tag = "QT_ReqApplyCmd";
            buttonEx3.Text = "         需求申请";
            buttonEx3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx3.UseVisualStyleBackColor = true;
            buttonEx3.Click += BTN_COM_Click;
            // 
            // lblGp7
            // 
            lblGp7.Cursor = System.Windows.Forms.Cursors.Hand;
            lblGp7.Dock = System.Windows.Forms.DockStyle.Top;
            lblGp7.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r6_c4_s1;
            lblGp7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp7.Location = new System.Drawing.Point(0, 0);
            lblGp7.Margin = new System.Windows.Forms.Padding(0);
            lblGp7.Name = "lblGp7";
            lblGp7.Size = new System.Drawing.Size(480, 54);
            lblGp7.TabIndex = 0;
            lblGp7.Tag = "7";
            lblGp7.Click += lblGp_Click;
            // 
            // buttonEx4
            // 
            buttonEx4.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonEx4.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx4.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx4.FlatAppearance.BorderSize = 0;
            buttonEx4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx4.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx4.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx4.Location = new System.Drawing.Point(3, 232);
            buttonEx4.Margin = new System.Windows.Forms.Padding(0);
            buttonEx4.Name = "buttonEx4";
            buttonEx4.Size = new System.Drawing.Size(474, 54);
            buttonEx4.TabIndex = 1;
            buttonEx4.Tag = "QT_ReqApplyCmd";
            buttonEx4.Text = "        税种税期设置";
            buttonEx4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx4.UseVisualStyleBackColor = true;
            buttonEx4.Visible = false;
            buttonEx4.Click += btnSQSZT_Click;
            // 
            // buttonEx5
            // 
            buttonEx5.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg2;
            buttonEx5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonEx5.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx5.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx5.FlatAppearance.BorderSize = 0;
            buttonEx5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx5.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx5.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx5.Location = new System.Drawing.Point(3, 57);
            buttonEx5.Margin = new System.Windows.Forms.Padding(0);
            buttonEx5.Name = "buttonEx5";
            buttonEx5.Size = new System.Drawing.Size(474, 54);
            buttonEx5.TabIndex = 1;
            buttonEx5.Tag = "QT_ReqApplyCmd";
            buttonEx5.Text = "        申报方式设置";
            buttonEx5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx5.UseVisualStyleBackColor = true;
            buttonEx5.Click += btnSBFS_Click;
            // 
            // buttonEx6
            // 
            buttonEx6.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonEx6.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx6.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx6.FlatAppearance.BorderSize = 0;
            buttonEx6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx6.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx6.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx6.Location = new System.Drawing.Point(3, 116);
            buttonEx6.Margin = new System.Windows.Forms.Padding(0);
            buttonEx6.Name = "buttonEx6";
            buttonEx6.Size = new System.Drawing.Size(474, 54);
            buttonEx6.TabIndex = 1;
            buttonEx6.Tag = "QT_ReqApplyCmd";
            buttonEx6.Text = "        辅助信息设置";
            buttonEx6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx6.UseVisualStyleBackColor = true;
            buttonEx6.Click += btnFZXX_Click;
            // 
            // buttonEx8
            // 
            buttonEx8.BackgroundImage = (Image)resources.GetObject("buttonEx8.BackgroundImage");
            buttonEx8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonEx8.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx8.EnterImage = (Image)resources.GetObject("buttonEx8.EnterImage");
            buttonEx8.FlatAppearance.BorderSize = 0;
            buttonEx8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx8.LeaveImage = (Image)resources.GetObject("buttonEx8.LeaveImage");
            buttonEx8.Location = new System.Drawing.Point(0, 196);
            buttonEx8.Margin = new System.Windows.Forms.Padding(0);
            buttonEx8.Name = "buttonEx8";
            buttonEx8.Size = new System.Drawing.Size(266, 48);
            buttonEx8.TabIndex = 2;
            buttonEx8.Tag = "QT_ReqApplyCmd";
            buttonEx8.Text = "  需求申请";
            buttonEx8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx8.UseVisualStyleBackColor = true;
            // 
            // labCXCKLXSD
            // 
            labCXCKLXSD.Cursor = System.Windows.Forms.Cursors.Hand;
            labCXCKLXSD.Dock = System.Windows.Forms.DockStyle.Top;
            labCXCKLXSD.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.cxcklxsd_s1;
            labCXCKLXSD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labCXCKLXSD.Location = new System.Drawing.Point(0, 0);
            labCXCKLXSD.Margin = new System.Windows.Forms.Padding(0);
            labCXCKLXSD.Name = "labCXCKLXSD";
            labCXCKLXSD.Size = new System.Drawing.Size(480, 57);
            labCXCKLXSD.TabIndex = 0;
            labCXCKLXSD.Tag = "13";
            labCXCKLXSD.Click += lblGp_Click;
            // 
            // btnEX_CXCKLXSD
            // 
            btnEX_CXCKLXSD.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_CXCKLXSD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_CXCKLXSD.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_CXCKLXSD.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_CXCKLXSD.FlatAppearance.BorderSize = 0;
            btnEX_CXCKLXSD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_CXCKLXSD.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_CXCKLXSD.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_CXCKLXSD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_CXCKLXSD.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_CXCKLXSD.Location = new System.Drawing.Point(3, 57);
            btnEX_CXCKLXSD.Margin = new System.Windows.Forms.Padding(0);
            btnEX_CXCKLXSD.Name = "btnEX_CXCKLXSD";
            btnEX_CXCKLXSD.Size = new System.Drawing.Size(480, 54);
            btnEX_CXCKLXSD.TabIndex = 1;
            btnEX_CXCKLXSD.Tag = "OD_CXCKLXSDCmd";
            btnEX_CXCKLXSD.Text = "储蓄存款利息所得申报";
            btnEX_CXCKLXSD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_CXCKLXSD.UseVisualStyleBackColor = true;
            btnEX_CXCKLXSD.Click += BTN_COM_Click;
            // 
            // buttonEx7
            // 
            buttonEx7.BackgroundImage = (Image)resources.GetObject("buttonEx7.BackgroundImage");
            buttonEx7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonEx7.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx7.EnterImage = (Image)resources.GetObject("buttonEx7.EnterImage");
            buttonEx7.FlatAppearance.BorderSize = 0;
            buttonEx7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx7.LeaveImage = (Image)resources.GetObject("buttonEx7.LeaveImage");
            buttonEx7.Location = new System.Drawing.Point(0, 196);
            buttonEx7.Margin = new System.Windows.Forms.Padding(0);
            buttonEx7.Name = "buttonEx7";
            buttonEx7.Size = new System.Drawing.Size(266, 48);
            buttonEx7.TabIndex = 2;
            buttonEx7.Tag = "QT_ReqApplyCmd";
            buttonEx7.Text = "  需求申请";
            buttonEx7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx7.UseVisualStyleBackColor = true;
            // 
            // labSSQYDC
            // 
            labSSQYDC.Cursor = System.Windows.Forms.Cursors.Hand;
            labSSQYDC.Dock = System.Windows.Forms.DockStyle.Top;
            labSSQYDC.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.ssqydcsb_s1;
            labSSQYDC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labSSQYDC.Location = new System.Drawing.Point(0, 0);
            labSSQYDC.Margin = new System.Windows.Forms.Padding(0);
            labSSQYDC.Name = "labSSQYDC";
            labSSQYDC.Size = new System.Drawing.Size(480, 54);
            labSSQYDC.TabIndex = 0;
            labSSQYDC.Tag = "12";
            labSSQYDC.Click += lblGp_Click;
            // 
            // btnEX_SSQYDC
            // 
            btnEX_SSQYDC.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_SSQYDC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_SSQYDC.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_SSQYDC.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_SSQYDC.FlatAppearance.BorderSize = 0;
            btnEX_SSQYDC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_SSQYDC.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_SSQYDC.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_SSQYDC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_SSQYDC.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_SSQYDC.Location = new System.Drawing.Point(3, 57);
            btnEX_SSQYDC.Margin = new System.Windows.Forms.Padding(0);
            btnEX_SSQYDC.Name = "btnEX_SSQYDC";
            btnEX_SSQYDC.Size = new System.Drawing.Size(480, 54);
            btnEX_SSQYDC.TabIndex = 1;
            btnEX_SSQYDC.Tag = "OD_SSQYDCCmd";
            btnEX_SSQYDC.Text = "         税收企业调查";
            btnEX_SSQYDC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_SSQYDC.UseVisualStyleBackColor = true;
            btnEX_SSQYDC.Click += BTN_COM_Click;
            // 
            // buttonEx1
            // 
            buttonEx1.BackgroundImage = (Image)resources.GetObject("buttonEx1.BackgroundImage");
            buttonEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx1.EnterImage = (Image)resources.GetObject("buttonEx1.EnterImage");
            buttonEx1.FlatAppearance.BorderSize = 0;
            buttonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx1.LeaveImage = (Image)resources.GetObject("buttonEx1.LeaveImage");
            buttonEx1.Location = new System.Drawing.Point(0, 196);
            buttonEx1.Margin = new System.Windows.Forms.Padding(0);
            buttonEx1.Name = "buttonEx1";
            buttonEx1.Size = new System.Drawing.Size(266, 48);
            buttonEx1.TabIndex = 2;
            buttonEx1.Tag = "QT_ReqApplyCmd";
            buttonEx1.Text = "  需求申请";
            buttonEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx1.UseVisualStyleBackColor = true;
            // 
            // labJMQYQSSDS
            // 
            labJMQYQSSDS.Cursor = System.Windows.Forms.Cursors.Hand;
            labJMQYQSSDS.Dock = System.Windows.Forms.DockStyle.Top;
            labJMQYQSSDS.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.jmqyqssdssb_s1;
            labJMQYQSSDS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labJMQYQSSDS.Location = new System.Drawing.Point(0, 0);
            labJMQYQSSDS.Margin = new System.Windows.Forms.Padding(0);
            labJMQYQSSDS.Name = "labJMQYQSSDS";
            labJMQYQSSDS.Size = new System.Drawing.Size(480, 54);
            labJMQYQSSDS.TabIndex = 0;
            labJMQYQSSDS.Tag = "11";
            labJMQYQSSDS.Click += lblGp_Click;
            // 
            // btnEX_JMQYQSSDS
            // 
            btnEX_JMQYQSSDS.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_JMQYQSSDS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_JMQYQSSDS.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_JMQYQSSDS.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_JMQYQSSDS.FlatAppearance.BorderSize = 0;
            btnEX_JMQYQSSDS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_JMQYQSSDS.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_JMQYQSSDS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_JMQYQSSDS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_JMQYQSSDS.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_JMQYQSSDS.Location = new System.Drawing.Point(3, 56);
            btnEX_JMQYQSSDS.Margin = new System.Windows.Forms.Padding(0);
            btnEX_JMQYQSSDS.Name = "btnEX_JMQYQSSDS";
            btnEX_JMQYQSSDS.Size = new System.Drawing.Size(480, 54);
            btnEX_JMQYQSSDS.TabIndex = 1;
            btnEX_JMQYQSSDS.Tag = "OD_JMQYSQSDSCmd";
            btnEX_JMQYQSSDS.Text = "        居民企业清算所得税";
            btnEX_JMQYQSSDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_JMQYQSSDS.UseVisualStyleBackColor = true;
            btnEX_JMQYQSSDS.Click += BTN_COM_Click;
            // 
            // btnEX_FJM_KJQYSDS
            // 
            btnEX_FJM_KJQYSDS.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_KJQYSDS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_FJM_KJQYSDS.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_FJM_KJQYSDS.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_KJQYSDS.FlatAppearance.BorderSize = 0;
            btnEX_FJM_KJQYSDS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_FJM_KJQYSDS.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_FJM_KJQYSDS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_FJM_KJQYSDS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_KJQYSDS.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_KJQYSDS.Location = new System.Drawing.Point(3, 291);
            btnEX_FJM_KJQYSDS.Margin = new System.Windows.Forms.Padding(0);
            btnEX_FJM_KJQYSDS.Name = "btnEX_FJM_KJQYSDS";
            btnEX_FJM_KJQYSDS.Size = new System.Drawing.Size(474, 54);
            btnEX_FJM_KJQYSDS.TabIndex = 5;
            btnEX_FJM_KJQYSDS.Tag = "OD_FJMQYSDS_KJQYSDSCmd";
            btnEX_FJM_KJQYSDS.Text = "        非居民税自行申报";
            btnEX_FJM_KJQYSDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_KJQYSDS.UseVisualStyleBackColor = true;
            btnEX_FJM_KJQYSDS.Click += BTN_COM_Click;
            // 
            // btnEX_FJM_HDZS_NB
            // 
            btnEX_FJM_HDZS_NB.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_HDZS_NB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_FJM_HDZS_NB.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_FJM_HDZS_NB.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_HDZS_NB.FlatAppearance.BorderSize = 0;
            btnEX_FJM_HDZS_NB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_FJM_HDZS_NB.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_FJM_HDZS_NB.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_FJM_HDZS_NB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_HDZS_NB.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_HDZS_NB.Location = new System.Drawing.Point(3, 232);
            btnEX_FJM_HDZS_NB.Margin = new System.Windows.Forms.Padding(0);
            btnEX_FJM_HDZS_NB.Name = "btnEX_FJM_HDZS_NB";
            btnEX_FJM_HDZS_NB.Size = new System.Drawing.Size(474, 54);
            btnEX_FJM_HDZS_NB.TabIndex = 4;
            btnEX_FJM_HDZS_NB.Tag = "OD_FJMQYSDS_HDZS_NBCmd";
            btnEX_FJM_HDZS_NB.Text = "        非居民（核定征收）年报";
            btnEX_FJM_HDZS_NB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_HDZS_NB.UseVisualStyleBackColor = true;
            btnEX_FJM_HDZS_NB.Click += BTN_COM_Click;
            // 
            // btnEX_FJM_HDZS_YJB
            // 
            btnEX_FJM_HDZS_YJB.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_HDZS_YJB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_FJM_HDZS_YJB.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_FJM_HDZS_YJB.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_HDZS_YJB.FlatAppearance.BorderSize = 0;
            btnEX_FJM_HDZS_YJB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_FJM_HDZS_YJB.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_FJM_HDZS_YJB.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_FJM_HDZS_YJB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_HDZS_YJB.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_HDZS_YJB.Location = new System.Drawing.Point(3, 174);
            btnEX_FJM_HDZS_YJB.Margin = new System.Windows.Forms.Padding(0);
            btnEX_FJM_HDZS_YJB.Name = "btnEX_FJM_HDZS_YJB";
            btnEX_FJM_HDZS_YJB.Size = new System.Drawing.Size(474, 54);
            btnEX_FJM_HDZS_YJB.TabIndex = 3;
            btnEX_FJM_HDZS_YJB.Tag = "OD_FJMQYSDS_HDZS_YJBCmd";
            btnEX_FJM_HDZS_YJB.Text = "        非居民（核定征收）季报";
            btnEX_FJM_HDZS_YJB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_HDZS_YJB.UseVisualStyleBackColor = true;
            btnEX_FJM_HDZS_YJB.Click += BTN_COM_Click;
            // 
            // btnEX_FJM_JSSB_NB
            // 
            btnEX_FJM_JSSB_NB.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_JSSB_NB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_FJM_JSSB_NB.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_FJM_JSSB_NB.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_JSSB_NB.FlatAppearance.BorderSize = 0;
            btnEX_FJM_JSSB_NB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_FJM_JSSB_NB.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_FJM_JSSB_NB.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_FJM_JSSB_NB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_JSSB_NB.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_JSSB_NB.Location = new System.Drawing.Point(2, 116);
            btnEX_FJM_JSSB_NB.Margin = new System.Windows.Forms.Padding(0);
            btnEX_FJM_JSSB_NB.Name = "btnEX_FJM_JSSB_NB";
            btnEX_FJM_JSSB_NB.Size = new System.Drawing.Size(474, 54);
            btnEX_FJM_JSSB_NB.TabIndex = 2;
            btnEX_FJM_JSSB_NB.Tag = "OD_FJMQYSDS_JSSB_NBCmd";
            btnEX_FJM_JSSB_NB.Text = "        非居民（据实申报）年报";
            btnEX_FJM_JSSB_NB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_JSSB_NB.UseVisualStyleBackColor = true;
            btnEX_FJM_JSSB_NB.Click += BTN_COM_Click;
            // 
            // labFJMQYSDS
            // 
            labFJMQYSDS.Cursor = System.Windows.Forms.Cursors.Hand;
            labFJMQYSDS.Dock = System.Windows.Forms.DockStyle.Top;
            labFJMQYSDS.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.fjmqysdssb_s1;
            labFJMQYSDS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labFJMQYSDS.Location = new System.Drawing.Point(0, 0);
            labFJMQYSDS.Margin = new System.Windows.Forms.Padding(0);
            labFJMQYSDS.Name = "labFJMQYSDS";
            labFJMQYSDS.Size = new System.Drawing.Size(480, 54);
            labFJMQYSDS.TabIndex = 0;
            labFJMQYSDS.Tag = "10";
            labFJMQYSDS.Click += lblGp_Click;
            // 
            // btnEX_FJM_JSSB_YJB
            // 
            btnEX_FJM_JSSB_YJB.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_JSSB_YJB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_FJM_JSSB_YJB.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_FJM_JSSB_YJB.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_JSSB_YJB.FlatAppearance.BorderSize = 0;
            btnEX_FJM_JSSB_YJB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_FJM_JSSB_YJB.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_FJM_JSSB_YJB.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_FJM_JSSB_YJB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_JSSB_YJB.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_FJM_JSSB_YJB.Location = new System.Drawing.Point(3, 57);
            btnEX_FJM_JSSB_YJB.Margin = new System.Windows.Forms.Padding(0);
            btnEX_FJM_JSSB_YJB.Name = "btnEX_FJM_JSSB_YJB";
            btnEX_FJM_JSSB_YJB.Size = new System.Drawing.Size(474, 54);
            btnEX_FJM_JSSB_YJB.TabIndex = 1;
            btnEX_FJM_JSSB_YJB.Tag = "OD_FJMQYSDS_JSSB_YJBCmd";
            btnEX_FJM_JSSB_YJB.Text = "        非居民（据实申报）季报";
            btnEX_FJM_JSSB_YJB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_FJM_JSSB_YJB.UseVisualStyleBackColor = true;
            btnEX_FJM_JSSB_YJB.Click += BTN_COM_Click;
            // 
            // lblGp8
            // 
            lblGp8.Cursor = System.Windows.Forms.Cursors.Hand;
            lblGp8.Dock = System.Windows.Forms.DockStyle.Top;
            lblGp8.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r7_c4_s1;
            lblGp8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp8.Location = new System.Drawing.Point(0, 0);
            lblGp8.Margin = new System.Windows.Forms.Padding(0);
            lblGp8.Name = "lblGp8";
            lblGp8.Size = new System.Drawing.Size(480, 54);
            lblGp8.TabIndex = 0;
            lblGp8.Tag = "8";
            lblGp8.Click += lblGp_Click;
            // 
            // btnSQSZT
            // 
            btnSQSZT.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnSQSZT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSQSZT.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSQSZT.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnSQSZT.FlatAppearance.BorderSize = 0;
            btnSQSZT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSQSZT.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnSQSZT.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnSQSZT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSQSZT.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnSQSZT.Location = new System.Drawing.Point(2, 57);
            btnSQSZT.Margin = new System.Windows.Forms.Padding(0);
            btnSQSZT.Name = "btnSQSZT";
            btnSQSZT.Size = new System.Drawing.Size(474, 54);
            btnSQSZT.TabIndex = 1;
            btnSQSZT.Tag = "KT_WTDZCmd";
            btnSQSZT.Text = "        委托代征申报";
            btnSQSZT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSQSZT.UseVisualStyleBackColor = true;
            btnSQSZT.Click += BTN_COM_Click;
            // 
            // QT_ReqApplyCmd
            // 
            QT_ReqApplyCmd.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            QT_ReqApplyCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            QT_ReqApplyCmd.Cursor = System.Windows.Forms.Cursors.Hand;
            QT_ReqApplyCmd.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            QT_ReqApplyCmd.FlatAppearance.BorderSize = 0;
            QT_ReqApplyCmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            QT_ReqApplyCmd.Font = new System.Drawing.Font("微软雅黑", 11F);
            QT_ReqApplyCmd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            QT_ReqApplyCmd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            QT_ReqApplyCmd.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            QT_ReqApplyCmd.Location = new System.Drawing.Point(4, 57);
            QT_ReqApplyCmd.Margin = new System.Windows.Forms.Padding(0);
            QT_ReqApplyCmd.Name = "QT_ReqApplyCmd";
            QT_ReqApplyCmd.Size = new System.Drawing.Size(480, 54);
            QT_ReqApplyCmd.TabIndex = 4;
            QT_ReqApplyCmd.Tag = "KT_ZDSYCmd";
            QT_ReqApplyCmd.Text = "        重点税源申报";
            QT_ReqApplyCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            QT_ReqApplyCmd.UseVisualStyleBackColor = true;
            QT_ReqApplyCmd.Click += BTN_COM_Click;
            // 
            // lblGp6
            // 
            lblGp6.Cursor = System.Windows.Forms.Cursors.Hand;
            lblGp6.Dock = System.Windows.Forms.DockStyle.Top;
            lblGp6.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r5_c4_s1;
            lblGp6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp6.Location = new System.Drawing.Point(0, 0);
            lblGp6.Margin = new System.Windows.Forms.Padding(0);
            lblGp6.Name = "lblGp6";
            lblGp6.Size = new System.Drawing.Size(480, 54);
            lblGp6.TabIndex = 0;
            lblGp6.Tag = "6";
            lblGp6.Click += lblGp_Click;
            // 
            // lblGp4
            // 
            lblGp4.Cursor = System.Windows.Forms.Cursors.Hand;
            lblGp4.Dock = System.Windows.Forms.DockStyle.Top;
            lblGp4.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r4_c4_s1;
            lblGp4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp4.Location = new System.Drawing.Point(0, 0);
            lblGp4.Margin = new System.Windows.Forms.Padding(0);
            lblGp4.Name = "lblGp4";
            lblGp4.Size = new System.Drawing.Size(480, 54);
            lblGp4.TabIndex = 0;
            lblGp4.Tag = "4";
            lblGp4.Click += lblGp_Click;
            // 
            // btnHG_ShangChuan
            // 
            btnHG_ShangChuan.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_ShangChuan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnHG_ShangChuan.Cursor = System.Windows.Forms.Cursors.Hand;
            btnHG_ShangChuan.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_ShangChuan.FlatAppearance.BorderSize = 0;
            btnHG_ShangChuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHG_ShangChuan.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnHG_ShangChuan.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnHG_ShangChuan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnHG_ShangChuan.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_ShangChuan.Location = new System.Drawing.Point(3, 57);
            btnHG_ShangChuan.Margin = new System.Windows.Forms.Padding(0);
            btnHG_ShangChuan.Name = "btnHG_ShangChuan";
            btnHG_ShangChuan.Size = new System.Drawing.Size(474, 54);
            btnHG_ShangChuan.TabIndex = 1;
            btnHG_ShangChuan.Tag = "OD_HG23_DKQDCmd";
            btnHG_ShangChuan.Text = "        海关缴款书上传";
            btnHG_ShangChuan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnHG_ShangChuan.UseVisualStyleBackColor = true;
            btnHG_ShangChuan.Click += BTN_COM_Click;
            // 
            // btnHG_ChaXun
            // 
            btnHG_ChaXun.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnHG_ChaXun.Cursor = System.Windows.Forms.Cursors.Hand;
            btnHG_ChaXun.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_ChaXun.FlatAppearance.BorderSize = 0;
            btnHG_ChaXun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHG_ChaXun.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnHG_ChaXun.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnHG_ChaXun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnHG_ChaXun.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_ChaXun.Location = new System.Drawing.Point(3, 117);
            btnHG_ChaXun.Margin = new System.Windows.Forms.Padding(0);
            btnHG_ChaXun.Name = "btnHG_ChaXun";
            btnHG_ChaXun.Size = new System.Drawing.Size(474, 54);
            btnHG_ChaXun.TabIndex = 1;
            btnHG_ChaXun.Tag = "OD_HG23_JHXZCmd";
            btnHG_ChaXun.Text = "        海关缴款明细查询";
            btnHG_ChaXun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnHG_ChaXun.UseVisualStyleBackColor = true;
            btnHG_ChaXun.Click += BTN_COM_Click;
            // 
            // btnHG_QueRen
            // 
            btnHG_QueRen.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_QueRen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnHG_QueRen.Cursor = System.Windows.Forms.Cursors.Hand;
            btnHG_QueRen.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_QueRen.FlatAppearance.BorderSize = 0;
            btnHG_QueRen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHG_QueRen.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnHG_QueRen.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnHG_QueRen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnHG_QueRen.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnHG_QueRen.Location = new System.Drawing.Point(3, 177);
            btnHG_QueRen.Margin = new System.Windows.Forms.Padding(0);
            btnHG_QueRen.Name = "btnHG_QueRen";
            btnHG_QueRen.Size = new System.Drawing.Size(474, 54);
            btnHG_QueRen.TabIndex = 1;
            btnHG_QueRen.Tag = "OD_HG23_TZSQRCmd";
            btnHG_QueRen.Text = "        稽核结果通知书确认";
            btnHG_QueRen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnHG_QueRen.UseVisualStyleBackColor = true;
            btnHG_QueRen.Click += BTN_COM_Click;
            // 
            // buttonEx15
            // 
            buttonEx15.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            buttonEx15.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx15.Dock = System.Windows.Forms.DockStyle.Top;
            buttonEx15.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx15.FlatAppearance.BorderSize = 0;
            buttonEx15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx15.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx15.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx15.Location = new System.Drawing.Point(0, 54);
            buttonEx15.Margin = new System.Windows.Forms.Padding(4);
            buttonEx15.Name = "buttonEx15";
            buttonEx15.Size = new System.Drawing.Size(480, 54);
            buttonEx15.TabIndex = 18;
            buttonEx15.Tag = "TS_YQSB_YQSBmd";
            buttonEx15.Text = "        逾期申报";
            buttonEx15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx15.UseVisualStyleBackColor = true;
            buttonEx15.Click += BTN_COM_Click;
            // 
            // lblGp15
            // 
            lblGp15.Dock = System.Windows.Forms.DockStyle.Top;
            lblGp15.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.逾期申报_;
            lblGp15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp15.Location = new System.Drawing.Point(0, 0);
            lblGp15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblGp15.Name = "lblGp15";
            lblGp15.Size = new System.Drawing.Size(480, 54);
            lblGp15.TabIndex = 0;
            lblGp15.Tag = "15";
            lblGp15.Click += lblGp_Click;
            // 
            // btnEX_WQSJCX
            // 
            btnEX_WQSJCX.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_WQSJCX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnEX_WQSJCX.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEX_WQSJCX.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_WQSJCX.FlatAppearance.BorderSize = 0;
            btnEX_WQSJCX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEX_WQSJCX.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnEX_WQSJCX.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnEX_WQSJCX.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_WQSJCX.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnEX_WQSJCX.Location = new System.Drawing.Point(0, 418);
            btnEX_WQSJCX.Margin = new System.Windows.Forms.Padding(0);
            btnEX_WQSJCX.Name = "btnEX_WQSJCX";
            btnEX_WQSJCX.Size = new System.Drawing.Size(480, 54);
            btnEX_WQSJCX.TabIndex = 8;
            btnEX_WQSJCX.Tag = "OD_WQ_WQSJCXCmd";
            btnEX_WQSJCX.Text = "        历史数据查询";
            btnEX_WQSJCX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEX_WQSJCX.UseVisualStyleBackColor = true;
            btnEX_WQSJCX.Click += BTN_COM_Click;
            // 
            // btnFxSfjn
            // 
            btnFxSfjn.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnFxSfjn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnFxSfjn.Cursor = System.Windows.Forms.Cursors.Hand;
            btnFxSfjn.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnFxSfjn.FlatAppearance.BorderSize = 0;
            btnFxSfjn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFxSfjn.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnFxSfjn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnFxSfjn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFxSfjn.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnFxSfjn.Location = new System.Drawing.Point(0, 358);
            btnFxSfjn.Margin = new System.Windows.Forms.Padding(0);
            btnFxSfjn.Name = "btnFxSfjn";
            btnFxSfjn.Size = new System.Drawing.Size(480, 54);
            btnFxSfjn.TabIndex = 7;
            btnFxSfjn.Tag = "OD_JK_JkqqCmd";
            btnFxSfjn.Text = "        税费缴纳";
            btnFxSfjn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFxSfjn.UseVisualStyleBackColor = true;
            btnFxSfjn.Click += btnFxSfjn_Click_1;
            // 
            // btnFxZfsb
            // 
            btnFxZfsb.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnFxZfsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnFxZfsb.Cursor = System.Windows.Forms.Cursors.Hand;
            btnFxZfsb.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnFxZfsb.FlatAppearance.BorderSize = 0;
            btnFxZfsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFxZfsb.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnFxZfsb.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnFxZfsb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFxZfsb.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnFxZfsb.Location = new System.Drawing.Point(0, 298);
            btnFxZfsb.Margin = new System.Windows.Forms.Padding(0);
            btnFxZfsb.Name = "btnFxZfsb";
            btnFxZfsb.Size = new System.Drawing.Size(480, 54);
            btnFxZfsb.TabIndex = 6;
            btnFxZfsb.Tag = "OD_SB_ResultCmd";
            btnFxZfsb.Text = "        作废申报";
            btnFxZfsb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFxZfsb.UseVisualStyleBackColor = true;
            btnFxZfsb.Click += btnFxZfsb_Click;
            // 
            // btnJCSJExtract
            // 
            btnJCSJExtract.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnJCSJExtract.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnJCSJExtract.Cursor = System.Windows.Forms.Cursors.Hand;
            btnJCSJExtract.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnJCSJExtract.FlatAppearance.BorderSize = 0;
            btnJCSJExtract.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnJCSJExtract.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnJCSJExtract.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnJCSJExtract.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnJCSJExtract.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnJCSJExtract.Location = new System.Drawing.Point(0, 58);
            btnJCSJExtract.Margin = new System.Windows.Forms.Padding(0);
            btnJCSJExtract.Name = "btnJCSJExtract";
            btnJCSJExtract.Size = new System.Drawing.Size(480, 54);
            btnJCSJExtract.TabIndex = 4;
            btnJCSJExtract.Tag = "OD_SB_ResultCmd";
            btnJCSJExtract.Text = "        提取基础数据";
            btnJCSJExtract.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnJCSJExtract.UseVisualStyleBackColor = true;
            btnJCSJExtract.Click += btnJCSJExtract_Click;
            // 
            // btnResetSBZT
            // 
            btnResetSBZT.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnResetSBZT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnResetSBZT.Cursor = System.Windows.Forms.Cursors.Hand;
            btnResetSBZT.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnResetSBZT.FlatAppearance.BorderSize = 0;
            btnResetSBZT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnResetSBZT.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnResetSBZT.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnResetSBZT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnResetSBZT.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnResetSBZT.Location = new System.Drawing.Point(0, 238);
            btnResetSBZT.Margin = new System.Windows.Forms.Padding(0);
            btnResetSBZT.Name = "btnResetSBZT";
            btnResetSBZT.Size = new System.Drawing.Size(480, 54);
            btnResetSBZT.TabIndex = 2;
            btnResetSBZT.Tag = "OD_SB_ResultCmd";
            btnResetSBZT.Text = "        重置申报状态";
            btnResetSBZT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnResetSBZT.UseVisualStyleBackColor = true;
            btnResetSBZT.Click += btnResetSBZT_Click;
            // 
            // lblGp2
            // 
            lblGp2.Cursor = System.Windows.Forms.Cursors.Hand;
            lblGp2.Dock = System.Windows.Forms.DockStyle.Top;
            lblGp2.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r3_c4_s1;
            lblGp2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblGp2.Location = new System.Drawing.Point(0, 0);
            lblGp2.Margin = new System.Windows.Forms.Padding(0);
            lblGp2.Name = "lblGp2";
            lblGp2.Size = new System.Drawing.Size(480, 54);
            lblGp2.TabIndex = 0;
            lblGp2.Tag = "2";
            lblGp2.Click += lblGp_Click;
            // 
            // btnSBResult
            // 
            btnSBResult.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnSBResult.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSBResult.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSBResult.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnSBResult.FlatAppearance.BorderSize = 0;
            btnSBResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSBResult.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnSBResult.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnSBResult.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSBResult.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnSBResult.Location = new System.Drawing.Point(0, 178);
            btnSBResult.Margin = new System.Windows.Forms.Padding(0);
            btnSBResult.Name = "btnSBResult";
            btnSBResult.Size = new System.Drawing.Size(480, 54);
            btnSBResult.TabIndex = 1;
            btnSBResult.Tag = "OD_SB_ResultCmd";
            btnSBResult.Text = "        申报结果查询";
            btnSBResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSBResult.UseVisualStyleBackColor = true;
            btnSBResult.Click += BTN_COM_Click;
            // 
            // btnJCSJWrite
            // 
            btnJCSJWrite.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnJCSJWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnJCSJWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            btnJCSJWrite.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnJCSJWrite.FlatAppearance.BorderSize = 0;
            btnJCSJWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnJCSJWrite.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnJCSJWrite.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnJCSJWrite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnJCSJWrite.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            btnJCSJWrite.Location = new System.Drawing.Point(0, 118);
            btnJCSJWrite.Margin = new System.Windows.Forms.Padding(0);
            btnJCSJWrite.Name = "btnJCSJWrite";
            btnJCSJWrite.Size = new System.Drawing.Size(480, 54);
            btnJCSJWrite.TabIndex = 3;
            btnJCSJWrite.Tag = "OD_SB_ResultCmd";
            btnJCSJWrite.Text = "        填写基础数据";
            btnJCSJWrite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnJCSJWrite.UseVisualStyleBackColor = true;
            btnJCSJWrite.Click += btnJCSJWrite_Click;
            // 
            // buttonEx14
            // 
            buttonEx14.BackgroundImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonEx14.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonEx14.EnterImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx14.FlatAppearance.BorderSize = 0;
            buttonEx14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEx14.Font = new System.Drawing.Font("微软雅黑", 11F);
            buttonEx14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonEx14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx14.LeaveImage = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp0CommonBg1;
            buttonEx14.Location = new System.Drawing.Point(0, 478);
            buttonEx14.Margin = new System.Windows.Forms.Padding(0);
            buttonEx14.Name = "buttonEx14";
            buttonEx14.Size = new System.Drawing.Size(480, 54);
            buttonEx14.TabIndex = 9;
            buttonEx14.Tag = "TS_SB_GZCmd";
            buttonEx14.Text = "        城建、附加更正申报";
            buttonEx14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonEx14.UseVisualStyleBackColor = true;
            buttonEx14.Click += buttonEx14_Click;
            // 
            // ODBootTree2View
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(pnlAll);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "ODBootTree2View";
            Size = new System.Drawing.Size(480, 867);
            Load += ODBootTree2View_Load;
            pnlAll.ResumeLayout(false);
            sectionFourteenPanel.ResumeLayout(false);
            pnl7.ResumeLayout(false);
            pnlCXCKLXSD.ResumeLayout(false);
            pnlSSQYDC.ResumeLayout(false);
            pnlJMQYQSSDS.ResumeLayout(false);
            pnlFJMQYSDS.ResumeLayout(false);
            pnl8.ResumeLayout(false);
            pnl6.ResumeLayout(false);
            pnl4.ResumeLayout(false);
            sectionFifteenPanel.ResumeLayout(false);
            pnl2.ResumeLayout(false);
            sectionSeventeenPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
